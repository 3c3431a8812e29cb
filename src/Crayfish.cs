/// <summary>
/// A Creature subclass with an empty body, so it only inherits.
/// </summary>
public class Crayfish : Creature
{
}
