/*
 * Start overwrites most of the inspector fields with fixed values and then copies them, along with
 * the inspector creature counts, onto the Player component. Other scripts such as Egg and House
 * read the Player's values.
 */
using UnityEngine;

// Sets player variables
public class Initialize : MonoBehaviour
{
    public int Tick;
    public bool TurnBased;
    public int DrainTicks;
    public int SeasonTicks;
    public int SubstanceTicks;
    public int SubstanceAmount;
    public int EggTicks;

    public int AlgaeTicks;
    public int AlgaeVeryLow;
    public int AlgaeLow;
    public int AlgaeNormal;
    public int AlgaeHigh;
    public int AlgaeVeryHigh;

    public int CreatureScale;
    public int CorpseScale;
    public int EggScale;
    public int HouseScale;

    public int DaceNumber;
    public int PerchNumber;
    public int PikeNumber;
    public int ClamNumber;
    public int CrayfishNumber;

    public int DaceBornFatness;
    public int PerchBornFatness;
    public int PikeBornFatness;
    public int ClamBornFatness;
    public int CrayfishBornFatness;

    private void Start()
    {
        // The values set here replace whatever the inspector held. The creature counts are the
        // only values not replaced.
        Tick = 300;
        DrainTicks = 3;
        AlgaeTicks = 16;
        SubstanceTicks = 3;
        SubstanceAmount = 20;
        EggTicks = 8;

        // The algae levels rise in even steps of 100, from 300 to 700.
        AlgaeVeryLow = 300;
        AlgaeLow = 400;
        AlgaeNormal = 500;
        AlgaeHigh = 600;
        AlgaeVeryHigh = 700;

        CreatureScale = 100;
        CorpseScale = 225;
        EggScale = 275;
        HouseScale = 225;

        DaceBornFatness = 10;
        PerchBornFatness = 20;
        PikeBornFatness = 20;
        ClamBornFatness = 10;
        CrayfishBornFatness = 10;

        // The first active object tagged Player is used. If there is none, the GetComponent calls
        // below fail.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        player.GetComponent<Player>().DaceNumber = DaceNumber;
        player.GetComponent<Player>().PerchNumber = PerchNumber;
        player.GetComponent<Player>().PikeNumber = PikeNumber;
        player.GetComponent<Player>().ClamNumber = ClamNumber;
        player.GetComponent<Player>().CrayfishNumber = CrayfishNumber;
        player.GetComponent<Player>().m_Tick = Tick;
        player.GetComponent<Player>().m_AlgaeVeryLow = AlgaeVeryLow;
        player.GetComponent<Player>().m_AlgaeLow = AlgaeLow;
        player.GetComponent<Player>().m_AlgaeNormal = AlgaeNormal;
        player.GetComponent<Player>().m_AlgaeHigh = AlgaeHigh;
        player.GetComponent<Player>().m_AlgaeVeryHigh = AlgaeVeryHigh;
        player.GetComponent<Player>().m_DrainTicks = DrainTicks;
        player.GetComponent<Player>().m_SubstanceTicks = SubstanceTicks;
        player.GetComponent<Player>().m_EggTicks = EggTicks;
        player.GetComponent<Player>().m_SubstanceAmount = SubstanceAmount;
        player.GetComponent<Player>().m_AlgaeTicks = AlgaeTicks;
        player.GetComponent<Player>().m_DaceBornFatness = DaceBornFatness;
        player.GetComponent<Player>().m_PerchBornFatness = PerchBornFatness;
        player.GetComponent<Player>().m_PikeBornFatness = PikeBornFatness;
        player.GetComponent<Player>().m_ClamBornFatness = ClamBornFatness;
        player.GetComponent<Player>().m_CrayfishBornFatness = CrayfishBornFatness;
        // Each scale number becomes a uniform vector, so 225 becomes (225, 225, 225). House adds
        // that vector to its own scale.
        player.GetComponent<Player>().m_CreatureScaleVector = new Vector3(CreatureScale, CreatureScale, CreatureScale);
        player.GetComponent<Player>().m_CorpseScaleVector = new Vector3(CorpseScale, CorpseScale, CorpseScale);
        player.GetComponent<Player>().m_EggScaleVector = new Vector3(EggScale, EggScale, EggScale);
        player.GetComponent<Player>().m_HouseScaleVector = new Vector3(HouseScale, HouseScale, HouseScale);
    }
}
