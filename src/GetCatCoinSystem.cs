public class GetCatCoinSystem : ABS_SystemOfVectorOfLongT<GetCatCoinItem>
{
    static GetCatCoinSystem instance = null;

    public static GetCatCoinSystem Instance()
    {
        if (instance == null)
        {
            instance = new GetCatCoinSystem();
        }
        return instance;
    }

    /// <summary>
    /// Replaces the whole log with the server's list; rows are keyed by their position.
    /// </summary>
    public void setList(System.Collections.Generic.List<GetCatCoinItem> list)
    {
        clear();
        for (int i = 0; i < list.Count; i++)
        {
            list[i].index = i;
            putData(list[i]);
        }
    }
}
