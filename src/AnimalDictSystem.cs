/*
 * Holds the animal dictionary rows as a singleton that is created on first use, and finds a row by
 * its id, by its position or by its level.
 */
using UnityEngine;

public class AnimalDictSystem : ABS_SystemOfVectorOfLongT<AnimalDictItem>
{
    static AnimalDictSystem instance = null;

    public static AnimalDictSystem Instance()
    {
        if (instance == null)
        {
            instance = new AnimalDictSystem();
        }
        return instance;
    }

    public AnimalDictItem getAnimalItemOfID(int id)
    {
        return getItemOfKey(id);
    }

    public AnimalDictItem getAnimalItemOfIndex(int index)
    {
        return getItemOfIndex(index);
    }

    /// <summary>
    /// Scans the rows in index order and returns the first one whose lv matches, or null when none
    /// does.
    /// </summary>
    public AnimalDictItem getAnimalItemOfLv(int lv)
    {
        for (int i = 0; i < size(); i++)
        {
            if (getItemOfIndex(i).lv == lv)
                return getItemOfIndex(i);
        }
        return null;
    }

    /// <summary>
    /// Starts from 0, so an empty dictionary gives 0; the rows need not be sorted by level.
    /// </summary>
    public int getMaxLv()
    {
        int max = 0;
        for (int i = 0; i < size(); i++)
        {
            if (getItemOfIndex(i).lv > max)
                max = getItemOfIndex(i).lv;
        }
        return max;
    }
}
