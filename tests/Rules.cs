/*
 * Tests for egg chewing, for houses that shrivel while creatures of their kind starve, and for the
 * edges of a node.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the features rest on
public class Rules : Game
{
    [Theory]
    [InlineData(100, 150, 50, 50, false)]
    [InlineData(100, 80, 40, 80, true)]
    [InlineData(50, 80, 25, 30, false)]
    [InlineData(50, 40, 20, 40, true)]
    public void EggChewsOffAPieceOrIsEatenWhole(int cost, int energy, int bite, int left, bool eaten)
    {
        Egg egg = new GameObject("Egg", true).AddComponent<Egg>();
        egg.m_Cost = cost;
        egg.m_Energy = energy;
        // In every row the bite is half the cost; with energy 150 and cost 100, energy drops by
        // the cost to 50, while energy 80, not above cost 100, leaves it at 80 and the egg is
        // eaten.
        Assert.Equal(bite, egg.Chew());
        // The egg's destruction is only seen after a frame has run.
        Engine.Frame();
        Assert.Equal(left, egg.m_Energy);
        Assert.Equal(eaten, !egg.gameObject);
    }

    [Theory]
    [InlineData("Dace")]
    [InlineData("Perch")]
    [InlineData("Pike")]
    [InlineData("Clam")]
    [InlineData("Crayfish")]
    public void FiveStarvingCreaturesShrivelTheirHouse(string kind)
    {
        Load("Fishes");
        // Three clicks on the house leave it shrivelled.
        for(int i = 0; i < 3; i++) {
            ClickOn(kind + "House");
        }
        Assert.True(Playing(kind + "House", "Shrivelled"));
        // Fattening all but the first four creatures leaves four starving, and after one frame the
        // house is idle again.
        foreach(Creature creature in All<Creature>(kind).Skip(4)) {
            creature.m_Fatness = 1;
        }
        Program.Frames(1);
        Assert.True(Playing(kind + "House", "Idle"));
    }

    [Fact]
    public void NodeArrivesFromItsLowEdgesButNotItsHighEdges()
    {
        Node node = Creature.NodeAt(new Vector3(0, 0, 0));
        // Node at the origin takes each axis from -25 up to just below 25.
        Assert.True(node.Arrive(new Vector2(-25, -25)));
        Assert.True(node.Arrive(new Vector2(24.9f, 24.9f)));
        Assert.False(node.Arrive(new Vector2(25, 0)));
        Assert.False(node.Arrive(new Vector2(0, 25)));
        Assert.False(node.Arrive(new Vector2(-25.1f, 0)));
    }
}
