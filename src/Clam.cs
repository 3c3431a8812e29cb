/// <summary>
/// A kind of Creature that adds no members of its own.
/// </summary>
public class Clam : Creature
{
}
