/*
 * A debug overlay panel that lists named function types in pages of six and shows up to six action
 * buttons for the chosen type. It starts hidden; once shown, Start finds its child objects, wires
 * click handlers and registers with a GzNodeInterface component on the same object, which supplies
 * the type names and decides each button's label and action. Clicks on the page list change
 * curPageIndex or functionTypeIndex and then refresh the labels. Clicks on the action buttons pass
 * functionTypeIndex and the button's zero-based position to the interface.
 */
using UnityEngine;
using System.Collections.Generic;

public class GzNode : MonoBehaviour
{
    public GzNodeInterface gzNodeInterface;
    public GameObject testButton;

    public UILabel lbl;
    public GameObject lblBg;
    
    public GameObject groupOb;
    public bool isLoopLogic;
    public float time;
    private GameObject alphaObj;

    public static int INSERT_PLAY_TYPE = 0;

    public GameObject fun1;
    public GameObject fun2;
    public GameObject fun3;
    public GameObject fun4;
    public GameObject fun5;
    public GameObject fun6;

    public const int FTI_NULL = 0;
    /// <summary>
    /// Index into funTypeName of the chosen type. It is sent to the interface on every refresh and
    /// every action click, and is not range-checked until refreshAllBtn.
    /// </summary>
    private int functionTypeIndex;
    /// <summary>
    /// Filled only through setFunName during Start. Paging and label code reads its Length, so it
    /// must be set before any refresh runs.
    /// </summary>
    private string[] funTypeName;

    public UILabel funTypeLbl;
    public GameObject reporter;

    /// <summary>
    /// Zero-based page number, kept within 0 to getMaxPage()-1 by the previous and next handlers in
    /// funPageFun.
    /// </summary>
    public int curPageIndex;
    public bool showFun;
    public GameObject funPagePanel;

    public int loopTime = 10;
    public float alphaValue = .7f;

    public List<GameObject> funPageList = new List<GameObject>();
    /// <summary>
    /// Six matches the label slots fun1 to fun6 of the function list. Slots 7 to 9 are navigation
    /// and never show a name.
    /// </summary>
    private int onePageCount = 6;
    
    public int petID = 4000;
    
    void Awake(){
        // The object starts inactive, so Start runs only once other code activates it.
        gameObject.SetActive(false);
    }

    // Use this for initialization
    void Start ()
    {     
        // In NGUI a higher panel depth draws on top, so this panel renders above the other panels.
        GetComponent<UIPanel>().depth = 1000000;
        testButton = transform.Find("testLogin").gameObject;
        lblBg = transform.Find("bg").gameObject;
        lbl = lblBg.transform.Find("Label").GetComponent<UILabel>();

        UIEventListener.Get(testButton.gameObject).onClick = testButtonLogic;

        groupOb = transform.Find("testLogin/buttongroup").gameObject;
        fun1 = groupOb.transform.Find("fun1").gameObject;
        fun2 = groupOb.transform.Find("fun2").gameObject;
        fun3 = groupOb.transform.Find("fun3").gameObject;
        fun4 = groupOb.transform.Find("fun4").gameObject;
        fun5 = groupOb.transform.Find("fun5").gameObject;
        fun6 = groupOb.transform.Find("fun6").gameObject;

        // setGzNode copies fun1 to fun6 from this object, so it must follow the Find calls above.
        // initFunName needs the reference set by setGzNode, and it fills funTypeName before any
        // page refresh reads it.
        gzNodeInterface = GetComponent<GzNodeInterface>();
        gzNodeInterface.setGzNode(this);
        gzNodeInterface.initFunName();

        UIEventListener.Get(fun1).onClick = fun1Click;
        UIEventListener.Get(fun2).onClick = fun2Click;
        UIEventListener.Get(fun3).onClick = fun3Click;
        UIEventListener.Get(fun4).onClick = fun4Click;
        UIEventListener.Get(fun5).onClick = fun5Click;
        UIEventListener.Get(fun6).onClick = fun6Click;
        initFunPage();
    }

    public void initFunPage(){
        funPagePanel = transform.Find("testLogin/functionList").gameObject;

        funPageList.Clear();
        GameObject go;
        // Collects nine children. Index n-1 holds funn, so the first six are name slots and the
        // last three are navigation.
        for(int i = 1;i <= 9;i++){
            go = transform.Find("testLogin/functionList/fun"+i).gameObject;
            funPageList.Add(go);
            UIEventListener.Get(go).onClick = funPageFun;
        }
    }

    public void funPageFun(GameObject go){
        // The slot number is the last character of the child's name, which works for fun1 to fun9.
        // A name ending in a non-digit makes int.Parse throw a FormatException.
        int slotNumber = int.Parse(go.name.Substring(go.name.Length-1,1));
        switch(slotNumber){
            case 7:
                curPageIndex--; 
                if(curPageIndex <= 0){
                    curPageIndex = 0;
                }
                refreshPageInfo();
                break;
            case 8:
                functionTypeIndex = 0;
                // Returns to the first type, then toggles visibility, which closes the panel when
                // it is open.
                testButtonLogic(null);  
                break;
            case 9:
                curPageIndex++;
                // With 12 names getMaxPage is 2, so pressing next on page 1 yields 2, which is
                // clamped back to 1.
                if(curPageIndex >= getMaxPage()){
                    curPageIndex = getMaxPage()-1;
                }
                refreshPageInfo();
                break;
            default :
                // Converts the page and slot into a type index, for example page 1 slot 3 gives
                // 6*1+3-1 = 8. A blank slot past the end gives an out-of-range index, which
                // refreshAllBtn logs as an error.
                int i = onePageCount*curPageIndex + slotNumber-1;
                functionTypeIndex = i;
                refreshFunButtonLogic();
                break;
        }
    }

    public int getMaxPage(){
        int maxPageCount = 1;
        // This is ceiling division. 12 names give 12/6 = 2 pages, 13 names give 2 plus 1 for the
        // remainder, so 3 pages, and 0 names give 0.
        int remainderCount = funTypeName.Length % onePageCount;
        int mustDivisCount = funTypeName.Length-remainderCount;
        maxPageCount = mustDivisCount/onePageCount;
        if(remainderCount > 0){
            maxPageCount++;
        }
        return maxPageCount;
    }

    public void refreshPageInfo(){
        int i = curPageIndex*onePageCount;
        int max = i+onePageCount;
        // Fills the six name labels starting at curPageIndex*6. Slots past the last name get an
        // empty label, so no text is left over from an earlier page.
        for(int n = i;n < max;n++){
            if(n >= funTypeName.Length){
                funPageList[n-i].transform.Find("Label").GetComponent<UILabel>().text = string.Empty;
            }else{
                funPageList[n-i].transform.Find("Label").GetComponent<UILabel>().text = funTypeName[n];
            }
        }
    }

    public void refreshAllBtn(){
        // Sets a default visibility, then the interface is called with -1, which asks it to label
        // the buttons for the current type.
        fun1.SetActive(true);
        fun2.SetActive(true);
        fun3.SetActive(true);
        fun4.SetActive(true);
        fun5.SetActive(false);
        fun6.SetActive(false);

        gzNodeInterface.subRefreshAllBtnLogic(functionTypeIndex, -1);
        if(functionTypeIndex >= 0 && functionTypeIndex < funTypeName.Length){
            funTypeLbl.text =  funTypeName[functionTypeIndex];
        }else{
            Debug.LogError("下标溢出"+functionTypeIndex+":"+funTypeName.Length);
        }
    }

    /// <summary>
    /// Besides setting the text, it activates the button, so labelling a button is also what makes
    /// it visible.
    /// </summary>
    public void setButtonLbl(GameObject go , string txt){
        go.transform.Find("Label").GetComponent<UILabel>().text = txt;
        go.SetActive(true);
    }

    // Update is called once per frame
    void Update ()
    {
    }

    public void testButtonLogic(GameObject go)
    {
        // The argument is ignored, so slot 8 can call this with null. The button group and the
        // page list open and close together.
        showFun = !showFun;
        groupOb.SetActive(showFun);
        funPagePanel.SetActive(showFun);
        refreshPageInfo();
        refreshAllBtn();
    }

    public void refreshFunButtonLogic()
    {
        Debug.LogError("刷新功能按钮");
        refreshPageInfo();
        refreshAllBtn();
    }

    private void alphaLogic(){
        // Switches the background between opaque black and black at alphaValue. Any alpha other
        // than exactly 1 counts as translucent, so the next call makes it opaque.
        if(lblBg.GetComponent<UISprite>().color.a == 1){
            lblBg.GetComponent<UISprite>().color = new Color(0,0,0,alphaValue);
        }else{
            lblBg.GetComponent<UISprite>().color = new Color(0,0,0,1);
        }
    }

    public void fun1Click(GameObject go)
    {
        // Each funNClick passes N-1 as the button index, so fun1 maps to 0 and fun6 maps to 5.
        gzNodeInterface.funLogic(functionTypeIndex, 0);
    }

    public void fun2Click(GameObject go)
    {
        gzNodeInterface.funLogic(functionTypeIndex, 1);
    }

    public void fun3Click(GameObject go)
    {
        gzNodeInterface.funLogic(functionTypeIndex, 2);
    }

    public void fun4Click(GameObject go)
    {
        gzNodeInterface.funLogic(functionTypeIndex, 3);
    }

    public void fun5Click(GameObject go)
    {
        gzNodeInterface.funLogic(functionTypeIndex, 4);
    }
    public void fun6Click(GameObject go)
    {
        gzNodeInterface.funLogic(functionTypeIndex, 5);
    }

    public void setFunName(string[] funName)
    {
        funTypeName = funName;
    }

}
