/*
 * Stores one builder per level name in Engine.scenes. A builder runs at the end of the frame that
 * asked for its level and makes scene objects with blank one-pixel sprites, box colliders and the
 * game's scripts. Positions are world units around the origin, and the stub camera maps screen (x,
 * y) to world (x - 512, y - 384). Creature kinds, the Dace egg and the Otter are built as prefabs
 * outside the scene and handed to Player, which copies them with Instantiate.
 */
using System;
using UnityEngine;

// The host's part: builds the game's three scenes in code, as the editor's scenes hold them. Art is blank.
public static class Scenes
{
    public static void Register()
    {
        Add("Splash", Splash);
        Add("Menu", MenuScene);
        Add("Fishes", Fishes);
    }

    static void Add(string name, Action build)
    {
        // A second Add under the same name replaces the builder.
        Engine.scenes[name] = () => { Console.WriteLine("scene " + name); build(); };
    }

    static Sprite Blank()
    {
        return Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), 0.5f * Vector2.one, 1f);
    }

    static GameObject Make(string name, string tag, float x, float y)
    {
        GameObject g = new GameObject(name);
        g.tag = tag;
        g.transform.position = new Vector3(x, y, 0);
        return g;
    }

    static SpriteRenderer Art(GameObject g)
    {
        SpriteRenderer renderer = g.AddComponent<SpriteRenderer>();
        renderer.sprite = Blank();
        return renderer;
    }

    static Collider2D Box(GameObject g, float width, float height)
    {
        Collider2D box = g.AddComponent<Collider2D>();
        // OverlapPoint takes half the size on each side of the position. For example, a 200x80 box
        // at (0, 100) covers x -100..100 and y 60..140.
        box.size = new Vector2(width, height);
        return box;
    }

    static void Splash()
    {
        GameObject logo = Make("Logo", "Untagged", 0, 0);
        Art(logo).color = new Color(1, 1, 1, 0);
        Fade fade = logo.AddComponent<Fade>();
        fade.curve = AnimationCurve.Linear(0, 0, 1, 1);
        fade.time = 2;
        fade.delay = 0.5f;
        logo.AddComponent<JumpToMenu>();
    }

    static Collider2D Button(string name, float y)
    {
        GameObject button = Make(name, "Untagged", 0, y);
        Art(button);
        // Buttons stand 100 apart and are 80 high, leaving 20 between boxes, so a click hits at
        // most one button.
        return Box(button, 200, 80);
    }

    static void MenuScene()
    {
        Make("Background", "Untagged", 0, 0).AddComponent<SolidColor>();
        Menu menu = Make("Menu", "Untagged", 0, 0).AddComponent<Menu>();
        menu.playButton = Button("Play", 100);
        menu.tutorialButton = Button("Tutorial", 0);
        menu.creditsButton = Button("Credits", -100);
        menu.exitButton = Button("Exit", -200);
        menu.exitButton.gameObject.AddComponent<StandaloneOnly>();
        menu.credits = Make("CreditsText", "Untagged", 0, 250);
        menu.credits.AddComponent<Credits>();
        menu.credits.SetActive(false);
    }

    static GameObject Animated(GameObject g)
    {
        Art(g);
        g.AddComponent<Animation>();
        return g;
    }

    static void House(string kind, float x, float y)
    {
        // Name and tag are both kind + "House", e.g. "DaceHouse", which is the tag Player.Click
        // hits.
        GameObject house = Animated(Make(kind + "House", kind + "House", x, y));
        Box(house, 120, 120);
        house.AddComponent<House>().m_Kind = kind;
    }

    static GameObject Prefab(string tag)
    {
        // Kept out of Engine.scene, so tag searches such as FindGameObjectsWithTag("Dace") count
        // only the copies made by Instantiate.
        GameObject prefab = new GameObject(tag, true);
        prefab.tag = tag;
        return Animated(prefab);
    }

    static GameObject Kind<T>(string tag, int energy, int consumeLevel, int maxAge) where T : Creature
    {
        GameObject prefab = Prefab(tag);
        // T picks the kind's script, while the numbers go into fields that every kind inherits
        // from Creature.
        T creature = prefab.AddComponent<T>();
        creature.m_Energy = energy;
        creature.m_EnergyConsumeLevel = consumeLevel;
        creature.m_MaxAge = maxAge;
        return prefab;
    }

    static void Fishes()
    {
        // Tagged "Player" because Creature.Start finds its Player by that tag.
        GameObject playerObject = Make("Player", "Player", 0, 0);
        Player player = playerObject.AddComponent<Player>();
        Initialize initialize = playerObject.AddComponent<Initialize>();
        initialize.DaceNumber = 3;
        initialize.PerchNumber = 2;
        initialize.PikeNumber = 2;
        initialize.ClamNumber = 3;
        initialize.CrayfishNumber = 2;
        playerObject.AddComponent<TutorialScript>().text = Make("TutorialText", "Untagged", 0, 300).AddComponent<TextMesh>();

        Season season = Make("Season", "Untagged", 0, 0).AddComponent<Season>();
        season.m_SpringTexture = Art(season.gameObject).sprite;
        season.blendRenderer = Art(Make("SeasonBlend", "Untagged", 0, 0));
        season.m_SummerTexture = Blank();
        season.m_AutumnTexture = Blank();
        season.m_WinterTexture = Blank();
        GameObject ice = Make("Ice", "Untagged", 0, 200);
        Art(ice).color = new Color(1, 1, 1, 0);
        player.m_Ice = ice.AddComponent<Ice>();
        player.m_Season = season;
        // The lake spans x -450..450 and y -330..230; Creature.UpdateNode draws its random targets
        // from it.
        player.m_Lake = new Rect(-450, -330, 900, 560);
        // This is the same point as the DaceHouse built below.
        player.m_DaceNode = Creature.NodeAt(new Vector3(0, -250, 0));

        House("Dace", 0, -250);
        House("Perch", -400, -50);
        House("Pike", 400, -50);
        House("Clam", 300, -300);
        House("Crayfish", -300, -300);
        // Named "Reed" but tagged "OtterHouse", which is the tag Player.Click looks up.
        GameObject reed = Animated(Make("Reed", "OtterHouse", -420, 300));
        Box(reed, 100, 150);
        reed.AddComponent<OtterHouse>();
        Make("Algae", "Algae", 200, 50).AddComponent<Algae>().m_AlgaeNode = Creature.NodeAt(new Vector3(200, 50, 0));

        Potency potency = Make("Potency", "Untagged", 480, -300).AddComponent<Potency>();
        potency.gameObject.AddComponent<SpriteRenderer>();
        potency.m_Potency = Blank();
        potency.m_Impotency = Blank();
        GameObject quit = Make("Quit", "Quit", 450, 404);
        Art(quit);
        // The box spans x 375..525 and y 254..554, so screen (962, 760), which is world (450,
        // 376), lands on it.
        Box(quit, 150, 300);
        quit.AddComponent<QuitButton>();
        GameObject music = Make("Music", "Untagged", 0, 0);
        // 60 s of samples at 44100 a second.
        music.AddComponent<AudioSource>().clipSamples = 60 * 44100;
        music.AddComponent<MusicManager>();

        GameObject egg = Prefab("DaceEgg");
        egg.AddComponent<Egg>().m_Cost = 50;
        player.DacePrefab = Kind<Dace>("Dace", 100, 50, 60);
        // Set on the prefab's Dace, so each Dace copied from it lays this egg.
        player.DacePrefab.GetComponent<Dace>().EggPrefab = egg;
        player.PerchPrefab = Kind<Perch>("Perch", 150, 75, 80);
        player.PikePrefab = Kind<Pike>("Pike", 200, 100, 100);
        player.ClamPrefab = Kind<Clam>("Clam", 50, 25, 120);
        player.CrayfishPrefab = Kind<Crayfish>("Crayfish", 80, 40, 90);
        player.OtterPrefab = Prefab("Otter");
    }
}
