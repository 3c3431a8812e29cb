/*
 * An egg ages in ticks of fixed updates, using the tick length and hatch age read from the Player.
 * At the hatch age it plays its rupture animation, and once that ends it asks the Player to spawn
 * the creature its tag names, then destroys itself. Until then, Chew lets bites be taken from it,
 * shrinking it and handing back half of each bite as energy. CheckImpotFerti only changes which
 * animation shows.
 */
using UnityEngine;

public class Egg : MonoBehaviour
{
    public int m_Energy;
    public int m_Cost;

    private int m_Time;
    private int m_Tick;
    private int m_Age;
    private int m_EggTicks;

    public Node m_Node;

    private Animation anim;

    private void Awake()
    {
        anim = GetComponent<Animation>();

        // Builds a 50 by 50 target rectangle centred on the egg, which Node.Arrive tests. For
        // example, position (100, 40) gives x 75 to 125 and y 15 to 65.
        m_Node.m_Position = transform.position;
        m_Node.m_Rect.width = 50;
        m_Node.m_Rect.height = 50;
        m_Node.m_Rect.x = transform.position.x - m_Node.m_Rect.width / 2;
        m_Node.m_Rect.y = transform.position.y - m_Node.m_Rect.height / 2;
    }

    private void Start()
    {
        m_Time = 0;
        // Both values are read once here, so later changes on the Player do not reach eggs that
        // already exist.
        m_Tick = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().m_Tick;
        m_Age = 0;
        m_EggTicks = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().m_EggTicks;

        anim.Play("Egg");
    }

    private void FixedUpdate()
    {
        m_Time ++;
     
        // Age goes up once every m_Tick fixed updates. With a tick of 300 and an egg age of 8, the
        // rupture starts after 2400 fixed updates.
        if(m_Time >= m_Tick) {
            m_Time = 0;
            m_Age ++;
            if(m_Age == m_EggTicks)
            {
                anim.Play("EggRupture");
                // The extra step moves the age past m_EggTicks at once. The hatch check below can
                // then pass as soon as the rupture animation stops, with no wait for another tick.
                m_Age ++;
            }
        }

        if(m_Age > m_EggTicks && !anim.IsPlaying("EggRupture"))
        {
            if(tag == "DaceEgg") {
                // Integer division turns stored energy into the newborn's energy, so 250 with a
                // cost of 100 gives 2. m_Cost must not be zero.
                m_Energy /= m_Cost;
                GameObject.FindGameObjectWithTag("Player").GetComponent<Player> ().Spawn(GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().DacePrefab, "Dace", m_Energy, GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().m_DaceBornFatness);	
                Destroy(this.gameObject);
            }
            else if(tag == "PerchEgg") {
                m_Energy /= m_Cost;
                GameObject.FindGameObjectWithTag("Player").GetComponent<Player> ().Spawn(GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().PerchPrefab, "Perch", m_Energy, GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().m_PerchBornFatness);	
                Destroy(this.gameObject);
            }
            else if(tag == "PikeEgg") {
                m_Energy /= m_Cost;
                GameObject.FindGameObjectWithTag("Player").GetComponent<Player> ().Spawn(GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().PikePrefab, "Pike", m_Energy, GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().m_PikeBornFatness);	
                Destroy(this.gameObject);
            }
            else if(tag == "ClamEgg") {
                // A clam also records its spot in the Player's list, and it always spawns with
                // energy 1. Destroy only takes effect at the end of the frame, so the Spawn call
                // after it still runs.
                GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().m_ClamPositionList.Add(transform.position);
                Destroy(this.gameObject);
                GameObject.FindGameObjectWithTag("Player").GetComponent<Player> ().Spawn(GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().ClamPrefab, "Clam", 1, GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().m_ClamBornFatness);	
            }
            else if(tag == "CrayfishEgg") {
                m_Energy /= m_Cost;
                GameObject.FindGameObjectWithTag("Player").GetComponent<Player> ().Spawn(GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().CrayfishPrefab, "Crayfish", m_Energy, GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().m_CrayfishBornFatness);	
                Destroy(this.gameObject);
            }
        }
    }
	
	/// <summary>
	/// With a cost of 100 each bite removes 100 energy and returns 50; with any other cost it
	/// removes 50 and returns 25. The last bite returns half of what is left and destroys the egg.
	/// For example, 230 energy at cost 100 gives 50, 50, then 15.
	/// </summary>
	public int Chew()
	{
        if(m_Cost == 100 && m_Energy > 100) {
            m_Energy -= 100;
            transform.localScale -= new Vector3(0.8f, 0.8f, 0.8f);
            return 50;
        }
        else if(m_Cost == 100 && m_Energy <= 100) {
            int energy = m_Energy/2;
            Destroy(this.gameObject);
            return energy;
        }
        else if(m_Energy > 50) {
            m_Energy -= 50;
            transform.localScale -= new Vector3(0.8f, 0.8f, 0.8f);
            return 25;
        }
        else if(m_Energy <= 50) {
            int energy = m_Energy/2;
            Destroy(this.gameObject);
            return energy;
        }
        else {
            return 0;
        }
	}

    // Sets different animations depending on energy to allow player to easier choose appropriate eggs 
    public void CheckImpotFerti(int impot, int ferti)
    {
        // Impot must be positive and strictly larger than ferti, and the reverse holds for the
        // potent case. Equal values, including both zero, leave the current animation alone.
        if(impot > 0 && impot > ferti) 
        {
            anim.Play("EggImpotent");
        }
        else if(ferti > 0 && ferti > impot) 
        {
            anim.Play("EggPotent");
        }
    }   
}
