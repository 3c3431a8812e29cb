/*
 * Each test loads a scene, feeds it clicks, drags, keys and frames through Program and Engine, and
 * reads the state the scripts leave in components and in Player. The stub's Time advances 0.02 s
 * per frame, so frame counts stand for seconds: 75 frames are 1.5 s. Screen points go through
 * Camera.main, which subtracts (512, 384). Several tests lower Player.m_Tick so that ticks come
 * within a few frames instead of every 300 fixed steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test a feature, through the scenes as the game joins them
public class Features : Game
{
    [Fact]
    public void SplashFadesInTheLogoThenOpensTheMenuAndAKeySkips()
    {
        Load("Splash");
        // 1.5 s falls after the logo's 0.5 s delay and before the end of its 2 s fade, both set in
        // Scenes.Splash.
        Program.Frames(75);
        Assert.InRange(Named("Logo").GetComponent<SpriteRenderer>().color.a, 0.1f, 0.9f);
        Until(() => Named("Menu") != null, 100);
        Load("Splash");
        // A level asked for in a frame is built at the end of that frame, so the Menu can be
        // checked straight after Key.
        Program.Key(KeyCode.Return);
        Assert.NotNull(Named("Menu"));
    }

    [Fact]
    public void MenuOpensTheLakeTheTutorialAndTheCreditsAndQuits()
    {
        Load("Menu");
        ClickOn("Play");
        // Objects of a newly built scene run Awake and Start only in the next Engine.Frame.
        Program.Frames(1);
        Assert.False(Named("TutorialText").activeSelf);
        Load("Menu");
        ClickOn("Tutorial");
        Program.Frames(1);
        Assert.StartsWith("This lake", Named("TutorialText").GetComponent<TextMesh>().text);

        Load("Menu");
        ClickOn("Credits");
        Program.Frames(1);
        Assert.Contains("Game by", Named("CreditsText").GetComponent<TextMesh>().text);
        ClickOn("Credits");
        Assert.False(Named("CreditsText").activeSelf);
        ClickOn("Exit");
        Assert.True(Application.quitRequested);

        Application.isEditor = true;
        Load("Menu");
        // Application's fields are static, so isEditor must be reset before other tests run.
        Application.isEditor = false;
        Assert.False(Named("Exit").activeSelf);
    }

    [Fact]
    public void InitializeHandsItsSettingsToPlayer()
    {
        Load("Fishes");
        Initialize settings = Named("Player").GetComponent<Initialize>();
        Assert.Equal(300, Player.m_Tick);
        Assert.Equal(settings.DaceNumber, Player.DaceNumber);
        Assert.Equal(settings.CrayfishNumber, Player.CrayfishNumber);
        Assert.Equal(700, Player.m_AlgaeVeryHigh);
        Assert.Equal(226, Named("DaceHouse").transform.localScale.x);
    }

    [Fact]
    public void DaceGroundsSpawnYoungDaceUntilTheHouseShrivels()
    {
        Load("Fishes");
        ClickOn("DaceHouse");
        Dace[] young = All<Dace>("Dace");
        Assert.Equal(Player.DaceNumber, young.Length);
        Assert.All(young, d => Assert.Equal(-250, d.transform.position.y));
        ClickOn("DaceHouse");
        Assert.True(Playing("DaceHouse", "Shrivelled"));
        ClickOn("DaceHouse");
        // The second click spawned another DaceNumber because no Dace had fatness yet; the third
        // met the shrivelled house and spawned none.
        Assert.Equal(2 * Player.DaceNumber, All<Dace>("Dace").Length);
    }

    [Fact]
    public void HungryDaceSwimsToTheAlgaeAndEats()
    {
        Load("Fishes");
        // Set before the click because each Creature copies m_Tick in its Start.
        Player.m_Tick = 10;
        ClickOn("DaceHouse");
        Dace dace = All<Dace>("Dace")[0];
        dace.m_EnergyConsumeLevel = 100;
        int before = 0;
        // before holds the energy while fatness is 0; an algae bite adds energy and one fatness
        // together.
        Until(() => { before = dace.m_Fatness == 0 ? dace.m_Energy : before; return dace.m_Fatness == 1; }, 300);
        Assert.True(dace.m_Energy > before);
        // Oxygen 3 from Player.Start selects m_AlgaeNormal, and one bite takes 20 from it.
        Assert.Equal(Player.m_AlgaeNormal - 20, Player.m_Energy);
    }

    [Fact]
    public void DaceDiesOfNoEnergyOfAgeAndOfSubstanceAndItsCorpseGoes()
    {
        Load("Fishes");
        Player.m_Tick = 1;
        ClickOn("DaceHouse");
        Dace[] dace = All<Dace>("Dace");
        dace[0].m_Energy = 0;
        dace[1].m_MaxAge = 0;
        dace[2].m_SubstanceLevel = 100;
        Program.Frames(1);
        // Dying sets the scale to the corpse vector outright.
        Assert.Equal(Player.m_CorpseScaleVector.x, dace[0].transform.localScale.x);
        string[] causes = { "DeadEnergy", "DeadAge", "DeadSubstance" };
        for(int i = 0; i < 3; i++) {
            Assert.True(dace[i].GetComponent<Animation>().IsPlaying(causes[i]));
        }
        // A stub animation lasts 1 s, or 50 frames, so after 60 frames CheckStates has destroyed
        // the bodies.
        Program.Frames(60);
        Assert.Empty(All<Dace>("Dace"));
    }

    [Fact]
    public void GrownDaceLaysAnEggThatHatchesIntoDaceAndAClamEggHatchesAClam()
    {
        Load("Fishes");
        ClickOn("DaceHouse");
        // Fatness above 0 makes this Dace grown, so the next click sends it spawning instead of
        // making young.
        All<Dace>("Dace")[0].m_Fatness = 1;
        Player.m_Impot = 5;
        ClickOn("DaceHouse");
        // Cleared after the click, which has already handed 5 to Spawning. At 0, Player's
        // substance step stays off.
        Player.m_Impot = 0;
        Until(() => GameObject.FindGameObjectWithTag("DaceEgg"), 100);
        Player.m_Tick = 1;
        Program.Frames(1);
        Assert.True(Playing("DaceEgg", "EggImpotent"));
        Until(() => All<Dace>("Dace").Count(d => d.m_Fatness == Player.m_DaceBornFatness) == Player.DaceNumber, 100);
        Assert.False(GameObject.FindGameObjectWithTag("DaceEgg"));

        GameObject clamEgg = new GameObject("ClamEgg", true);
        clamEgg.tag = "ClamEgg";
        clamEgg.AddComponent<Animation>();
        clamEgg.AddComponent<Egg>();
        Object.Instantiate(clamEgg, new Vector3(100, -200, 0), Quaternion.identity);
        Until(() => GameObject.FindGameObjectWithTag("Clam"), 100);
        // Player.Spawn puts a Clam at the last entry of m_ClamPositionList, so x 100 is expected
        // to come from the egg.
        Assert.Equal(100, GameObject.FindGameObjectWithTag("Clam").transform.position.x);
    }

    [Fact]
    public void DraggingChangesTheOxygenAndTheAlgaeRegrowToItsLevel()
    {
        Load("Fishes");
        for(int i = 0; i < 3; i++) {
            Program.Drag(300, 600, 500, 600);
        }
        // Each drag moves 200 to the right: oxygen goes 3, 4, 5, then stays capped at 5.
        Assert.Equal(5, Player.m_Oxygen);
        Program.Drag(500, 600, 300, 600);
        Assert.Equal(4, Player.m_Oxygen);
        Player.m_Tick = 1;
        Program.Frames(1);
        // Oxygen 4 picks m_AlgaeHigh at the algae step of the next tick.
        Assert.Equal(Player.m_AlgaeHigh, Player.m_Energy);
    }

    [Fact]
    public void EachLoopOfTheMusicTurnsTheSeasonAndIceComesAndGoes()
    {
        Load("Fishes");
        Named("Music").GetComponent<AudioSource>().clipSamples = 2 * 44100;
        Season season = Named("Season").GetComponent<Season>();
        SpriteRenderer ice = Named("Ice").GetComponent<SpriteRenderer>();
        Program.Frames(160);
        // 160 frames are 3.2 s, so one loop of the 2 s clip is expected to have ended.
        Assert.Equal("Summer", season.m_Season);
        Assert.Same(season.m_SummerTexture, season.GetComponent<SpriteRenderer>().sprite);
        Program.Frames(200);
        Assert.Equal("Winter", season.m_Season);
        Assert.Equal(1, ice.color.a);
        Program.Frames(100);
        Assert.Equal("Spring", season.m_Season);
        Assert.Equal(0, ice.color.a);
    }

    [Fact]
    public void ImpotencyShowsAndLiftsItsSpriteAndClamsCleanItAway()
    {
        Load("Fishes");
        Player.m_Tick = 1;
        ClickOn("DaceHouse");
        Player.m_Impot = 10;
        GameObject potency = Named("Potency");
        float low = potency.transform.position.y;
        Program.Frames(20);
        Assert.Same(potency.GetComponent<Potency>().m_Impotency, potency.GetComponent<SpriteRenderer>().sprite);
        Assert.True(potency.transform.position.y > low);
        Assert.All(All<Dace>("Dace"), d => Assert.True(d.m_SubstanceLevel > 0));
        // There are no Clams yet, so each substance step removes 0 from m_Impot.
        Assert.Equal(10, Player.m_Impot);
        ClickOn("ClamHouse");
        // The click makes ClamNumber (3) Clams, which take 3 off per substance step: 10, 7, 4, 1,
        // 0.
        Until(() => Player.m_Impot == 0, 20);
        Program.Frames(1);
        Assert.Null(potency.GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void QuitButtonHidesComesDownOnAClickAndThenOpensTheMenu()
    {
        Load("Fishes");
        QuitButton quit = Named("Quit").GetComponent<QuitButton>();
        Program.Frames(400);
        Assert.Equal("Up", quit.m_Status);
        // This is world (450, 376), on the Quit box centred at (450, 404).
        Program.Click(962, 760);
        Until(() => quit.m_Status == "Down", 200);
        Program.Click(962, 760);
        Assert.NotNull(Named("Menu"));
    }

    [Fact]
    public void TutorialGoesThroughItsStepsToItsEnd()
    {
        Load("Fishes", true);
        TutorialScript tutorial = Named("Player").GetComponent<TutorialScript>();
        // A click in frames too short for a fixed step still counts
        Input.mousePosition = new Vector3(700, 600, 0);
        Input.mouseButtonDown = true;
        // Frame(0) runs no FixedUpdate but still runs Update, which reads the press.
        Engine.Frame(0);
        Input.mouseButtonUp = true;
        Engine.Frame(0);
        Until(() => tutorial.m_Step == 1, 1);
        ClickOn("DaceHouse");
        Until(() => tutorial.m_Step == 2, 300);
        Program.Click(700, 600);
        ClickOn("PerchHouse");
        Until(() => tutorial.m_Step == 4, 300);
        Program.Drag(300, 600, 500, 600);
        Until(() => tutorial.m_Step == 5, 300);
        Assert.True(Player.m_Impot > 0);
        // Reed is the name; its tag is OtterHouse, which Player.Click checks before making an
        // Otter.
        string[] grounds = { "ClamHouse", "CrayfishHouse", "PikeHouse", "Reed" };
        for(int i = 0; i < grounds.Length; i++) {
            ClickOn(grounds[i]);
            Until(() => tutorial.m_Step == 6 + i, 300);
        }
        Assert.NotNull(GameObject.FindGameObjectWithTag("Otter"));
        Program.Click(700, 600);
        Until(() => !Named("TutorialText").activeSelf, 300);
        Assert.False(GameMode.m_Tutorial);
    }
}
