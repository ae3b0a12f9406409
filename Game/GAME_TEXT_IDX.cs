/// <summary>
/// Index into the game text table GAMETEXT ("GAME_TEXT_" + language under Resources/TEXT). No
/// text of that table is asked for by name yet.
/// </summary>
public enum GAME_TEXT_IDX
{
}
