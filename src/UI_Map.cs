/*
 * Map-selection panel holding a scrollable list of UI_Map_Item entries. init numbers the items,
 * sizes the scroll clip to the screen height and listens for E_REFRESH_MAP. Any selection change
 * triggers that event, which redraws every item and scrolls to curSelect. The go button then
 * either switches to an unlocked map or grants the first-visit reward and records it.
 */
using UnityEngine;
using System.Collections.Generic;
public class UI_Map : MonoBehaviour,ABS_UI,GzEventInterface {

    public GameObject btn_close;
    public GameObject btn_go;
    public int curSelect;

    public UIPanel scrollPanel;
	void Start () {
		
	}
	
	void Update () {
        
	}

    public List<UI_Map_Item> list = new List<UI_Map_Item>();



    public void init() {

        // Each item's index is its list position. Items use it to look up their map data and to
        // compare against curSelect.
        for (int i = 0; i < list.Count; i++) {
            list[i].index = i;
        }
        eventSystem.addEvent(GzEventConstant.E_REFRESH_MAP, this);
        UIEventListener.Get(btn_close).onClick = btnLogic_close;
        UIEventListener.Get(btn_go).onClick = btnLogic_go;

        // Clip width is fixed at 730, and the height follows the screen's maximum height.
        Vector4 vec = scrollPanel.baseClipRegion;
        vec.z = 730;
        vec.w = ScreenData.Instance().getMaxHeight();
        scrollPanel.baseClipRegion = vec;

        // Limits scrolling to the part of a 2880-tall content area that lies off screen. With a
        // maximum height of 1280, minValue is -1600.
        lockPanel.minValue = (int)(-(2880 - ScreenData.Instance().getMaxHeight()));

    }
    public void btnLogic_close(GameObject obj) {

        UIManager.Instance().closeUI(this,true ,true);
    }

    public void btnLogic_go(GameObject obj) {
        StringBuffer sb = new StringBuffer();

        sb.append("点击出发,现在所选是" + curSelect);
        GameMapDictItem gmdi = GameMapDictSystem.Instance().getItemOfIndex(curSelect);
        // Only maps that can be travelled to are handled. For locked maps the player gets a tip
        // and nothing else happens.
        if (gmdi.isCanGo()) {
            sb.addColor("可以去");
            if(gmdi.isUnlock()){
                sb.append("已解锁/获得过奖励过");
                UIManager.Instance().ui_map.curSelect = curSelect;
                GameMapVarItem.Instance().setCurSelectMapIndex( curSelect);
                GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_MAP);
                UIManager.Instance().closeUI(this, true, true);
            }else{
                UIManager.Instance().ui_map.curSelect = curSelect;
                GameMapVarItem.Instance().setCurSelectMapIndex( curSelect);
                GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_MAP);
                sb.append("未获得过奖励,给奖励");
                GzEventParam eventParam = new GzEventParam();
                eventParam.map_id = gmdi.id;
                Singleton<GameLogic>.Instance.GetReward(gmdi.ri, GameConstant.CGT_UNLOCK_MAP, false, eventParam);
                GameMapVarItem.Instance().setGetReward(curSelect);
                sb.append("领取奖励，并切换地图");
            }
        }else{
            sb.append("未解锁的 不能点");
            Tips.ShowTips("地图未解锁");
            sb.append("地图未解锁");
        }
    }

    public void refresh() {
        for (int i = 0; i < list.Count; i++) {
            list[i].refresh();
        }
        // Each entry is 500 units apart. For curSelect 2 the panel moves to y -1000 and
        // clipOffset.y becomes 1000, so the clip stays on the moved content.
        Vector3 v3 = new Vector3(0, -500 * curSelect, 0);
        scrollPanel.transform.localPosition = v3;
        scrollPanel.clipOffset = new Vector2(0,-v3.y);
    }

    public void openUI() {
        Debug.LogError("打开地图");
        curSelect = GameMapVarItem.Instance().curSelectMapIndex;
        refresh();
        gameObject.SetActive(true);
    }

    public void closeUI() {
        gameObject.SetActive(false);
    }

    public LockPanel lockPanel;


    public GzEventSystem eventSystem = new GzEventSystem();


    public void gzEventListener(int key, GzEventParam eventParam = null) {
        switch(key){
            case GzEventConstant.E_REFRESH_MAP:
                refresh();
                break;
        }
    }


    public void reShow() {
    }
}
