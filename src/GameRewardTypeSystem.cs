/// <summary>
/// Lazily created single shared instance of the long-keyed vector base holding GameRewardTypeItem
/// entries, adding nothing else.
/// </summary>
public class GameRewardTypeSystem : ABS_SystemOfVectorOfLongT<GameRewardTypeItem>
{
    static GameRewardTypeSystem instance = null;

    public static GameRewardTypeSystem Instance()
    {
        if (instance == null)
        {
            instance = new GameRewardTypeSystem();
        }
        return instance;
    }
}
