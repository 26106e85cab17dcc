/// <summary>
/// The task tables, one GameTaskDictSystem per task type (daily, achievement, sign-in).
/// </summary>
public class GameTaskDictManager : ABS_SystemOfVectorOfLongT<GameTaskDictSystem>
{
    static GameTaskDictManager instance = null;

    public static GameTaskDictManager Instance()
    {
        if (instance == null)
        {
            instance = new GameTaskDictManager();
            // Runs only when the instance is first made, so later Instance() calls get the systems
            // already built here.
            instance.initOfStruct();
        }
        return instance;
    }

    public void initOfStruct()
    {
        // Clearing first means a repeat call starts over with just these three fresh, empty
        // systems.
        clear();
        // GameTaskVarManager.init builds one player-side system for each entry created in this
        // loop.
        int[] types = new int[] { GameTaskConstant.TT_DAY, GameTaskConstant.TT_GAME, GameTaskConstant.TT_SIGN };
        for (int i = 0; i < types.Length; i++)
        {
            GameTaskDictSystem system = new GameTaskDictSystem();
            system.task_system_type = types[i];
            putData(system);
        }
    }

    public GameTaskDictSystem getTaskDictSystemOfType(int type)
    {
        return getItemOfKey(type);
    }
}
