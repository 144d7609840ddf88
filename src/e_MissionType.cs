/// <summary>
/// Lists the kinds of mission; Parking is the only one.
/// </summary>
public enum e_MissionType
{
    Parking
}
