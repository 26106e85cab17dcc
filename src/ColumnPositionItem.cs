using UnityEngine;

/// <summary>
/// 栏位上的动物, animal_id 为 -1 时是空位
/// </summary>
public class ColumnItem
{
    public int animal_id = -1;

    /// <summary>
    /// Callers raise 1000 after a change (upLvLogic does for a merge); GameLogic sends the pen (209) on it.
    /// </summary>
    public void setAnimalID(int id)
    {
        animal_id = id;
    }

    public int getAnimalID()
    {
        return animal_id;
    }

    public bool hasAnimal()
    {
        return animal_id > 0;
    }

    public AnimalDictItem getAnimalItem()
    {
        return AnimalDictSystem.Instance().getAnimalItemOfID(animal_id);
    }

    public void clearData()
    {
        setAnimalID(-1);
    }
}

public class ColumnPositionItem : ColumnItem, ABS_SystemItemDataOfLong
{
    public int column_id;
    public int p_index;

    #region implement
    public long getKey()
    {
        return column_id;
    }
    public string getMessage()
    {
        return "栏位" + column_id + " 位置" + p_index + " 动物ID" + animal_id;
    }
    #endregion

    public void setColumnID(int id)
    {
        column_id = id;
    }

    public bool isMaxLv()
    {
        return getAnimalItem().lv >= AnimalDictSystem.Instance().getMaxLv();
    }

    public ColumnPositionItem getCopy()
    {
        ColumnPositionItem item = new ColumnPositionItem();
        item.animal_id = animal_id;
        item.column_id = column_id;
        item.p_index = p_index;
        return item;
    }

    /// <summary>
    /// Levels the cat up by one. isCombo is a drag merge: it may offer the double level (GameLogic)
    /// and counts for the combo task; the ad level-up passes false.
    /// </summary>
    public void upLvLogic(bool isCombo)
    {
        setAnimalID(animal_id + 1);
        Singleton<GameVarData>.Instance.checkMaxLv(getAnimalItem().lv);
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_COLUMN, GzEventParam.GetParam(p_index));
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_COLUMN_RESET_PRODUCE, GzEventParam.GetParam(p_index));
        if (isCombo)
        {
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_COMBO, GzEventParam.GetParam(column_id));
            GzEventManager.Instance().triggerTaskEvent(GameTaskConstant.TTS_COMBO_ANIMAL);
        }
    }
}
