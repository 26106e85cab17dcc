/// <summary>
/// Shared, lazily built table of GameMapDictItem that GameMapVarItem looks up by map id and by row.
/// </summary>
public class GameMapDictSystem : ABS_SystemOfVectorOfLongT<GameMapDictItem>
{
    static GameMapDictSystem instance = null;

    public static GameMapDictSystem Instance()
    {
        if (instance == null)
        {
            instance = new GameMapDictSystem();
        }
        return instance;
    }
}
