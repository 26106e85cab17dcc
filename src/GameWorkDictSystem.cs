/// <summary>
/// Shared table of GameWorkDictItem, built on first call; GameWorkVarData finds the running job by
/// id.
/// </summary>
public class GameWorkDictSystem : ABS_SystemOfVectorOfLongT<GameWorkDictItem>
{
    static GameWorkDictSystem instance = null;

    public static GameWorkDictSystem Instance()
    {
        if (instance == null)
        {
            instance = new GameWorkDictSystem();
        }
        return instance;
    }
}
