/// <summary>
/// A Creature type whose body is empty, inheriting everything from Creature.
/// </summary>
public class Pike : Creature
{
}
