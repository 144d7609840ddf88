/// <summary>
/// The state of a level: PreGame until play starts, GameOver once it is won or failed.
/// </summary>
public enum e_GameState
{
    PreGame,
    Gameplay,
    Pause,
    GameOver
}
