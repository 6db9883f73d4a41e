/// <summary>
/// The game's states besides the menus; only the battle is reached from this part of the game.
/// </summary>
public enum StateID
{
    BATTLE_STATE,
}
