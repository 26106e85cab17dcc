/*
 * A debug MonoBehaviour that runs data tests from Inspector checkboxes. Update resets each ticked
 * flag and runs its logic once, in the fixed order of the checks. Several flags ticked in one
 * frame therefore run load, save, randomize, print, clear, refresh and set-to-view in that order.
 * The tests load, save, print and clear GameVarData, fill columns and animals with random values,
 * and push the data into the column view held by ViewQuote.
 */
using UnityEngine;

public class TestData : MonoBehaviour {

    public bool loadAll;
    public bool saveAll;

    public bool randomAll;
    public bool randomColumn;
    public bool randomAnimal;

    public bool printAllData;
    public bool clearAll;

    public bool setDataToView;
    public bool refreshView;

    void Start () {
        string a = "1023";
        string b = "945";
        string c = StringMath.Sub(a, b);
    }
    
    void Update () {
        if (loadAll) {
            loadAll = false;
            loadAllLogic();
        }
        if (saveAll){
            saveAll = false;
            saveAllLogic();
        }
        if (randomAll )
        {
            randomAll = false;
            randomAllLogic();
        }
        if (randomColumn )
        {
            randomColumn = false;
            randomColumnLogic();
        }
        if (randomAnimal)
        {
            randomAnimal = false;
            randomAnimalLogic();
        }
        if (printAllData )
        {
            printAllData = false;
            printAllDataLogic();
        }
        if (clearAll )
        {
            clearAll = false;
            clearAllLogic();
        }
        if (refreshView)
        {
            refreshView = false;
            refreshViewLogic();
        }
        if (setDataToView)
        {
            setDataToView = false;
            setDataToViewLoigc();
        }
    }

    public void loadAllLogic()
    {
        Singleton<GameVarData>.Instance.LoadAll();
    }

    public void saveAllLogic()
    {
        Singleton<GameVarData>.Instance.SaveAll();
    }

    public void randomAllLogic()
    {
        randomColumnLogic();
        randomAnimalLogic();
    }

    public void randomColumnLogic()
    {
        ColumnSystem columnSystem = ColumnManager.Instance().getCurColumnSystem();
        for (int i = 0; i < columnSystem.size(); i++)
        {
            ColumnItem tColumnItem = columnSystem.getColumnItemOfIndex(i);
            // Unity's int Random.Range excludes the maximum, so each column gets an animal ID from
            // -1 to 4.
            tColumnItem.setAnimalID(Random.Range(-1, 5));
        }
    }

    public void randomAnimalLogic()
    {
        for (int i = 0; i < AnimalVarSystem.Instance().size();i++ )
        {
            // Each buyCount becomes a value from -1 to 19, since the upper bound is exclusive.
            AnimalVarSystem.Instance().getAnimalOfIndex(i).buyCount = Random.Range(-1, 20);
        }
    }

    public void printAllDataLogic()
    {
        Singleton<GameVarData>.Instance.getAllMessage();
    }

    public void clearAllLogic()
    {
        Singleton<GameVarData>.Instance.clearAll();
    }

    public void refreshViewLogic()
    {
        // Logs whether ViewQuote and its column view exist before the refresh call that needs
        // both.
        Debug.LogError(ViewQuote.instance == null);
        Debug.LogError(ViewQuote.instance.viewAnimalSystem == null);
        ViewQuote.instance.viewAnimalSystem.refreshAllColumn(null);
    }

    public void setDataToViewLoigc()
    {
        ViewQuote.instance.viewAnimalSystem.checkData();
    }


}
