/// <summary>
/// GameTakeCashType entries in one shared instance, built on the first Instance() call, with no
/// logic added.
/// </summary>
public class GameTakeCashSystem : ABS_SystemOfVectorOfLongT<GameTakeCashType>
{
    static GameTakeCashSystem instance = null;

    public static GameTakeCashSystem Instance()
    {
        if (instance == null)
        {
            instance = new GameTakeCashSystem();
        }
        return instance;
    }
}
