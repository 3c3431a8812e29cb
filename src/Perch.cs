/// <summary>
/// Declares Perch as a Creature, adding nothing to the base class.
/// </summary>
public class Perch : Creature
{
}
