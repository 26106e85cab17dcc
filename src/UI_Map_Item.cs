/*
 * One entry in the map list. refresh loads the map record at this item's index, shows the icon of
 * the animal named by the map's startLv, and shows the name, description and reward text. It swaps
 * sprites depending on whether the item matches the map panel's curSelect. Clicking writes
 * curSelect directly and broadcasts E_REFRESH_MAP so every entry redraws.
 */
using UnityEngine;

public class UI_Map_Item : MonoBehaviour {

    public int index;
    public UILabel lbl_mapName;
    public UILabel lbl_desc;
    public UILabel lbl_reward;
    public UISprite spr_select;
    public UISprite spr_title_select;
    public UISprite spr_title_no_select;
	public UISprite icon;
	// Use this for initialization
	void Start () {
        init();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    public void init() {

        UIEventListener.Get(icon.gameObject).onClick = btn_LogicSelect;

    }

    public void refresh() {
        GameMapDictItem gmdi = getCurMapDictItem();
        // startLv is used as an animal ID. If no animal matches, the icon falls back to the animal
        // at index 10.
        AnimalDictItem adi = AnimalDictSystem.Instance().getAnimalItemOfID(gmdi.startLv);
        if(adi == null){
            Debug.LogError("猫不存在");
            adi = AnimalDictSystem.Instance().getAnimalItemOfIndex(10);
        }
        icon.spriteName = adi.getSpriteName();
        lbl_mapName.text = gmdi.getMapName();
        lbl_desc.text = gmdi.getDesc();
        lbl_reward.text = gmdi.getRewardStr();
        if(isSelect()){
            spr_select.spriteName = "map_select";
            spr_title_select.gameObject.SetActive(true);
            spr_title_no_select.gameObject.SetActive(false);
        }else{
            spr_select.spriteName = "map_no_select";
            spr_title_select.gameObject.SetActive(false);
            spr_title_no_select.gameObject.SetActive(true);
        }
    }
    public GameMapDictItem getCurMapDictItem() {
        return GameMapDictSystem.Instance().getItemOfIndex(index);
    }
    public bool isSelect(){
        // Selection is stored on the shared map panel, not per item, so only one item matches at a
        // time.
        return UIManager.Instance().ui_map.curSelect == index;
    }

    public void btn_LogicSelect(GameObject go) {

        StringBuffer sb = new StringBuffer();
        // Both unlocked and reachable maps can be selected. Selecting here only highlights the
        // map; switching maps happens in UI_Map's go button.
        if(getCurMapDictItem().isUnlock()){
            sb.append("已经解锁的");
            UIManager.Instance().ui_map.curSelect = index;
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_MAP);
            
        }else if(getCurMapDictItem().isCanGo()){
            UIManager.Instance().ui_map.curSelect = index;
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_MAP);
        }else{
            Tips.ShowTips("地图未解锁");
            sb.append("地图未解锁");
        }
        Debug.LogError(sb.getMessage());
    }
}
