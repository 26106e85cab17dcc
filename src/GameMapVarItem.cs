/// <summary>
/// The player's maps: cur_unlock_map_lv is the id of the last map unlocked (its first-visit reward
/// taken), curSelectMapIndex the row of the map in use. Maps open one at a time, in id order.
/// </summary>
public class GameMapVarItem
{
    static GameMapVarItem instance = null;

    public int cur_unlock_map_lv = 0;
    public int curSelectMapIndex = 0;

    public static GameMapVarItem Instance()
    {
        if (instance == null)
        {
            instance = new GameMapVarItem();
        }
        return instance;
    }

    public void setCurSelectMapIndex(int index)
    {
        curSelectMapIndex = index;
    }

    /// <summary>
    /// The next map may be entered once the best cat reaches its start level.
    /// </summary>
    public int getCanGoToMaxMapID()
    {
        GameMapDictItem next = GameMapDictSystem.Instance().getItemOfKey(cur_unlock_map_lv + 1);
        if (next != null && next.startLv <= Singleton<GameTempData>.Instance.cur_max_lv)
        {
            return next.id;
        }
        return cur_unlock_map_lv;
    }

    public void setGetReward(int index)
    {
        cur_unlock_map_lv = GameMapDictSystem.Instance().getItemOfIndex(index).id;
    }

    public void setUnlockMapOfLv(int mapLv)
    {
        cur_unlock_map_lv = mapLv;
    }

    public void checkUnlockMap()
    {
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_MAP, null);
    }
}
