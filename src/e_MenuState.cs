/// <summary>
/// Names two menu screens: level selection and level win.
/// </summary>
public enum e_MenuState
{
    LevelSelection,
    LevelWin
}
