/// <summary>
/// One lazily made shared table of GameFlyBoxDictItem; GameVarOtherData reads row curOpenFlyBox as
/// today's next box.
/// </summary>
public class GameFlyBoxDictSystem : ABS_SystemOfVectorOfLongT<GameFlyBoxDictItem>
{
    static GameFlyBoxDictSystem instance = null;

    public static GameFlyBoxDictSystem Instance()
    {
        if (instance == null)
        {
            instance = new GameFlyBoxDictSystem();
        }
        return instance;
    }
}
