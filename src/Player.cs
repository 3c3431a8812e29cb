/*
 * Holds the lake's shared state and turns mouse input into changes to it. FixedUpdate counts fixed
 * steps and, once every m_Tick of them, resets the algae to the level the oxygen selects. While
 * m_Impot is above 0, it also raises every active Creature's substance as the Clams wear m_Impot
 * down. Update compares press and release: a horizontal drag of 100 or more steps the oxygen, and
 * a short one is a click. Click routes a click to the quit button, the reed or a kind's grounds,
 * where ClickHouse either sends grown Dace to spawn or has Spawn make young.
 */
using System.Collections.Generic;
using UnityEngine;

// The player's hand on the lake: oxygen, algae, substances, clicks on the spawning grounds
public class Player : MonoBehaviour
{
    // Set by Initialize
    public int DaceNumber;
    public int PerchNumber;
    public int PikeNumber;
    public int ClamNumber;
    public int CrayfishNumber;
    public int m_Tick;
    public int m_DrainTicks;
    public int m_SubstanceTicks;
    public int m_SubstanceAmount;
    public int m_EggTicks;
    public int m_AlgaeTicks;
    public int m_AlgaeVeryLow;
    public int m_AlgaeLow;
    public int m_AlgaeNormal;
    public int m_AlgaeHigh;
    public int m_AlgaeVeryHigh;
    public int m_DaceBornFatness;
    public int m_PerchBornFatness;
    public int m_PikeBornFatness;
    public int m_ClamBornFatness;
    public int m_CrayfishBornFatness;
    public Vector3 m_CreatureScaleVector;
    public Vector3 m_CorpseScaleVector;
    public Vector3 m_EggScaleVector;
    public Vector3 m_HouseScaleVector;

    // Set in the scene
    public GameObject DacePrefab;
    public GameObject PerchPrefab;
    public GameObject PikePrefab;
    public GameObject ClamPrefab;
    public GameObject CrayfishPrefab;
    public GameObject OtterPrefab;
    public Rect m_Lake;
    public Node m_DaceNode;
    public Season m_Season;
    public Ice m_Ice;

    // The lake: its algae, oxygen and substances
    public int m_Energy;
    public int m_Oxygen;
    public int m_Impot;
    public int m_Ferti;
    public List<Vector3> m_ClamPositionList = new List<Vector3>();

    private static string[] m_Kinds = { "Dace", "Perch", "Pike", "Clam", "Crayfish" };
    private int m_Time;
    private int m_Ticks;
    private Vector3 m_Press;

    private void Start()
    {
        // This is the middle of the 1..5 range that Update keeps the oxygen in.
        m_Oxygen = 3;
    }

    private void FixedUpdate()
    {
        m_Time++;
        // With m_Tick 300, a tick comes every 300 fixed steps, which is 6 s at one step per 0.02 s
        // frame. A value of 1 or less ticks on every step.
        if(m_Time < m_Tick) {
            return;
        }
        m_Time = 0;

        // The algae regrow to the level that the oxygen sets
        if(m_Ticks % m_AlgaeTicks == 0) {
            int[] levels = { m_AlgaeVeryLow, m_AlgaeLow, m_AlgaeNormal, m_AlgaeHigh, m_AlgaeVeryHigh };
            // Oxygen 1..5 picks VeryLow..VeryHigh, e.g. 4 gives m_AlgaeHigh. The level replaces
            // what was left rather than adding to it.
            m_Energy = levels[m_Oxygen - 1];
        }
        // The creatures take up the substance, the Clams clean it away
        if(m_Ticks % m_SubstanceTicks == 0 && m_Impot > 0) {
            foreach(Creature creature in FindObjectsOfType<Creature>()) {
                creature.m_SubstanceLevel += m_SubstanceAmount;
            }
            // Each active Clam takes one off per tick: 10 with 3 Clams goes 7, 4, 1, 0.
            m_Impot = Mathf.Max(0, m_Impot - GameObject.FindGameObjectsWithTag("Clam").Length);
        }
        // m_Ticks rises after the checks, so the first tick counts as 0 and passes both. Neither
        // tick interval may be 0, since % by zero throws.
        m_Ticks++;
    }

    // Dragging changes the oxygen, a click touches what is under it
    private void Update()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if(Input.GetMouseButtonDown(0)) {
            m_Press = point;
        }
        if(Input.GetMouseButtonUp(0)) {
            // Horizontal travel is checked first, so moving from x 300 to 500 raises the oxygen
            // even if the pointer also moved up.
            if(point.x - m_Press.x >= 100) {
                m_Oxygen = Mathf.Min(5, m_Oxygen + 1);
            }
            else if(point.x - m_Press.x <= -100) {
                m_Oxygen = Mathf.Max(1, m_Oxygen - 1);
            }
            else if(Mathf.Abs(point.y - m_Press.y) < 100) {
                // A move under 100 both ways is a click at the release point.
                Click(point);
            }
        }
    }

    // The tagged object, when the point is on it
    private GameObject Hit(string tag, Vector2 point)
    {
        GameObject target = GameObject.FindGameObjectWithTag(tag);
        // Only the first active object with the tag is tested, and that object needs a Collider2D.
        return target && target.GetComponent<Collider2D>().OverlapPoint(point) ? target : null;
    }

    private void Click(Vector2 point)
    {
        GameObject quit = Hit("Quit", point);
        GameObject reed = Hit("OtterHouse", point);
        if(quit) {
            quit.GetComponent<QuitButton>().Click();
        }
        else if(reed) {
            Instantiate(OtterPrefab, reed.transform.position, Quaternion.identity);
        }
        else {
            // Every kind is tried, so overlapping grounds would each take the click.
            for(int i = 0; i < m_Kinds.Length; i++) {
                GameObject grounds = Hit(m_Kinds[i] + "House", point);
                if(grounds) {
                    ClickHouse(grounds.GetComponent<House>(), i);
                }
            }
        }
    }

    // Grown Dace swim to their grounds to lay eggs, else young ones are spawned
    private void ClickHouse(House house, int kind)
    {
        if(house.GetComponent<Animation>().IsPlaying("Shrivelled")) {
            house.NoClick();
            return;
        }
        house.Click();
        bool spawning = false;
        if(kind == 0) {
            foreach(GameObject creature in GameObject.FindGameObjectsWithTag("Dace")) {
                Dace dace = creature.GetComponent<Dace>();
                // Only Dace with fatness and no other state lay eggs, and each is given DaceNumber
                // and the lake's current substances.
                if(dace.m_Fatness > 0 && !dace.m_Dying && !dace.m_Eating && !dace.m_Spawning) {
                    dace.Spawning(DaceNumber, m_Impot, m_Ferti);
                    spawning = true;
                }
            }
        }
        if(!spawning) {
            GameObject[] prefabs = { DacePrefab, PerchPrefab, PikePrefab, ClamPrefab, CrayfishPrefab };
            int[] numbers = { DaceNumber, PerchNumber, PikeNumber, ClamNumber, CrayfishNumber };
            // kind indexes m_Kinds, prefabs and numbers alike, so the three must keep one order.
            Spawn(prefabs[kind], m_Kinds[kind], numbers[kind], 0);
        }
    }

    // Spawns creatures at their grounds, a Clam where its egg lay
    public void Spawn(GameObject prefab, string kind, int amount, int fatness)
    {
        for(int i = 0; i < amount; i++) {
            Vector3 position = GameObject.FindGameObjectWithTag(kind + "House").transform.position;
            if(kind == "Clam" && m_ClamPositionList.Count > 0) {
                // Clam positions are used last-in first-out, one per Clam, and the house is used
                // once the list is empty.
                position = m_ClamPositionList[m_ClamPositionList.Count - 1];
                m_ClamPositionList.RemoveAt(m_ClamPositionList.Count - 1);
            }
            GameObject creature = Instantiate(prefab, position, Quaternion.identity);
            creature.GetComponent<Creature>().m_Fatness = fatness;
        }
    }

    // Called on each loop of the music
    public void UpdateSeason()
    {
        m_Season.ChangeSeason();
        // Ice is told on entering Winter and again on entering Spring.
        if(m_Season.m_Season == "Winter" || m_Season.m_Season == "Spring") {
            m_Ice.WinterIsComing();
        }
    }
}
