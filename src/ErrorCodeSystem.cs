/// <summary>
/// Lazily created, shared single instance of the long-keyed vector base holding ErrorCodeItem
/// entries.
/// </summary>
public class ErrorCodeSystem : ABS_SystemOfVectorOfLongT<ErrorCodeItem>
{
    static ErrorCodeSystem instance = null;

    public static ErrorCodeSystem Instance()
    {
        if (instance == null)
        {
            instance = new ErrorCodeSystem();
        }
        return instance;
    }
}
