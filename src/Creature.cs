/*
 * Supplies the steps that the lake's kinds are built from. Each step works on the creature's own
 * fields, its Transform and renderer, or the Player that Start finds by tag. A creature swims
 * toward m_NextNode with the lake's oxygen as its speed, and draws a random lake point when it
 * arrives while idle. On reaching a chosen node it either bites algae or lays an egg, which it
 * finishes one CheckStates call later. Size follows energy and fatness one unit per call, and once
 * Dying starts, CheckStates removes the body when the death animation ends.
 */
using UnityEngine;

// A creature of the lake: swims between nodes, eats, spawns, grows and dies
public class Creature : MonoBehaviour
{
    public int m_Energy;
    public int m_EnergyConsumeLevel;
    public int m_Fatness;
    public int m_SubstanceLevel;
    public int m_MaxAge;
    public bool m_Dying;
    public bool m_Eating;
    public bool m_Spawning;
    public GameObject EggPrefab;

    protected int m_Time;
    protected int m_Tick;
    protected int m_Age;
    protected int m_DrainTimer;
    protected int m_DrainTicks;
    protected int m_ResizeTimer;
    protected int m_ResizeFatnessTimer;
    protected int m_EnergyRepresentation;
    protected int m_FatnessRepresentation;
    protected bool m_Untouchable;
    protected string m_Prey;
    protected Node m_NextNode;
    protected int m_EggLoad;
    protected int m_EggLoadImpot;
    protected int m_EggLoadFerti;

    private float m_Speed;
    private Egg m_Egg;
    private Player m_Player;
    private Animation anim;
    private SpriteRenderer spriteRenderer;

    private void Awake()
    {
        anim = GetComponent<Animation>();
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    private void Start()
    {
        m_Player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        // Tick lengths are copied only once, here, so a later change to Player.m_Tick reaches only
        // creatures that start after it.
        m_Tick = m_Player.m_Tick;
        m_DrainTicks = m_Player.m_DrainTicks;
        transform.localScale += m_Player.m_CreatureScaleVector;
        m_NextNode = NodeAt(transform.position);
    }

    // A node of 50x50 around the position
    public static Node NodeAt(Vector3 position)
    {
        Node node = new Node();
        node.m_Position = position;
        // For example, (0, -250) gives x -25..25 and y -275..-225.
        node.m_Rect = new Rect(position.x - 25, position.y - 25, 50, 50);
        return node;
    }

    // Faces the next node
    protected void TurnCheck()
    {
        spriteRenderer.flipX = m_NextNode.m_Position.x < transform.position.x;
    }

    // More oxygen, faster swimming
    protected void SetSpeed()
    {
        m_Speed = m_Player.m_Oxygen;
    }

    protected void Movement()
    {
        // MoveTowards stops on the node rather than passing it. Oxygen 1..5 gives 1 to 5 units per
        // call.
        transform.position = Vector3.MoveTowards(transform.position, m_NextNode.m_Position, m_Speed);
    }

    // Swims on to a random spot of the lake when arrived, unless eating or spawning
    protected void UpdateNode()
    {
        if(m_NextNode.Arrive(transform.position) && !m_Eating && !m_Spawning) {
            Rect lake = m_Player.m_Lake;
            m_NextNode = NodeAt(new Vector3(Random.Range(lake.x, lake.x + lake.width), Random.Range(lake.y, lake.y + lake.height), 0));
        }
    }

    protected void CheckStates()
    {
        if(m_Dying) {
            // The corpse goes once the death animation has finished
            if(!anim.isPlaying) {
                Destroy(gameObject);
            }
        }
        else if(m_Prey == "Spawning") {
            // The egg has started, show what it was laid with
            m_Egg.CheckImpotFerti(m_EggLoadImpot, m_EggLoadFerti);
            m_Prey = "";
            m_Spawning = false;
            m_Untouchable = false;
        }
        else if(m_NextNode.Arrive(transform.position)) {
            if(m_Eating) {
                // Bites from the lake's algae
                int bite = Mathf.Min(20, m_Player.m_Energy);
                m_Player.m_Energy -= bite;
                m_Energy += bite;
                m_Fatness += 1;
                m_Prey = "";
                m_Eating = false;
                m_Untouchable = false;
            }
            else if(m_Spawning) {
                GameObject egg = Instantiate(EggPrefab, transform.position, Quaternion.identity);
                egg.transform.localScale += m_Player.m_EggScaleVector;
                m_Egg = egg.GetComponent<Egg>();
                // For example, a load of 3 at the scene's cost of 50 gives the egg 150.
                m_Egg.m_Energy = m_EggLoad * m_Egg.m_Cost;
                // The next CheckStates sees this value and hands the egg its substances.
                m_Prey = "Spawning";
            }
        }
    }

    // One step of the size toward the energy
    protected void Resize()
    {
        // CompareTo gives -1, 0 or 1. So representation 97 against energy 100 takes three calls,
        // each adding 1 to every axis.
        int step = m_Energy.CompareTo(m_EnergyRepresentation);
        m_EnergyRepresentation += step;
        transform.localScale += new Vector3(step, step, step);
    }

    // One step of the height toward the fatness
    protected void ResizeFatness()
    {
        int step = m_Fatness.CompareTo(m_FatnessRepresentation);
        m_FatnessRepresentation += step;
        transform.localScale += new Vector3(0, step, 0);
    }

    protected void Drain()
    {
        m_Energy = Mathf.Max(0, m_Energy - 5);
        m_SubstanceLevel = Mathf.Max(0, m_SubstanceLevel - 5);
    }

    protected void CheckAge()
    {
        if(m_Age >= m_MaxAge) {
            Dying("Age");
        }
    }

    // Turns green with the substance
    protected void CheckSickness()
    {
        // Color.Lerp clamps its fraction, so a level of 50 is half green and anything from 100 up
        // is fully green.
        spriteRenderer.color = Color.Lerp(Color.white, new Color(0, 1, 0, 1), m_SubstanceLevel / 100f);
    }

    protected void Dying(string cause)
    {
        // Stops a second cause from replaying the animation and resetting the scale.
        if(m_Dying) {
            return;
        }
        m_Dying = true;
        anim.Play("Dead" + cause);
        // Replaces the scale rather than adding to it.
        transform.localScale = m_Player.m_CorpseScaleVector;
    }
}
