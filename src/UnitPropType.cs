/// <summary>
/// Which side a unit fights on: the player's heroes or the enemy.
/// </summary>
public enum UnitPropType
{
    Hero,
    Enemy
}
