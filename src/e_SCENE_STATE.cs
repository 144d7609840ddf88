/// <summary>
/// Lists the scene states; LevelSelection is the only one.
/// </summary>
public enum e_SCENE_STATE
{
    LevelSelection
}
