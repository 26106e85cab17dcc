/*
 * Turns one-finger touches into a drag state machine, run once per frame from Update. drawType
 * decides the step. On a DOWN frame drawDownLogic grabs and locks a DragItem under the finger.
 * MOVE frames let drawMoveLogic place the item by its scaled offset. On the UP frame drawUpLogic
 * raycasts at the release point to choose selling, merging or another drop, then calls dragUp.
 * Positions are first changed into coordinates centred on the screen. curDrawItem,
 * screenDownPosition and itemOldPosition are set on the DOWN frame and read by the later steps.
 */
using UnityEngine;


public class ViewClick : MonoBehaviour {
    //是否只允许一次拖托
    public const bool ONLY_ONE_CLICK = true;

    public DragInterface dragInterface;
    public int screen_width = 720;
    public int screen_height = 1280;
    public float screen_scale_w = 1f;
    public float screen_scale_h = 1f;
    public const bool PRINT_LOG = false;

    /// <summary>
    /// 属于测试代码
    /// </summary>
    public UILabel touchLabel;

    private DragItem curDrawItem = null;
    //屏幕有几个触摸点
    public int touchCount = 0;

    //鼠标是否按下
    public bool mouseDown = false;
    //鼠标是否抬起
    public bool mouseUp = false;

    //当前绘画的类型
    public int drawType = -1;
    public const int DRAW_TYPE_NULL = -1;
    public const int DRAW_TYPE_DOWN = 0;
    public const int DRAW_TYPE_MOVE = 1;
    public const int DRAW_TYPE_UP = 2;

    public Vector3 mouseDownPosition;
    public Vector3 mouseMovePosition;
    public Vector3 mouseUpPosition;

    public Vector3 curMousePosition;
    public Vector3 screenPosition;
    public Vector3 screenDownPosition;
    public Vector3 screenUpPosition;

    public Vector3 itemOldPosition;

    // Use this for initialization
    void Start () {
        screen_width = Screen.width;
        screen_height = Screen.height;
        // The scales are measured against a 720x1280 reference. For example, a 1080x1920 screen
        // gives 1.5 for both.
        screen_scale_w = screen_width / 720f;
        screen_scale_h = screen_height / 1280f;
    }
	
	// Update is called once per frame
	void Update () {
        touchCount = Input.touchCount;
        mouseDown = Input.GetMouseButton(0);
        mouseUp = Input.GetMouseButtonUp(0);
        bool isUseMouse = false;
        // isUseMouse is a local false, so Update always runs touchLogic. mouseDown and mouseUp are
        // still recorded every frame.
        if(isUseMouse) {
            mouseLogic();
        } else {
            touchLogic();
        }
    }
    /// <summary>
    /// While the button is held, the state goes NULL, DOWN, MOVE, and an UP state changes to NULL.
    /// On the release frame DOWN or MOVE becomes UP. Any frame with no input sets NULL.
    /// </summary>
    public void mouseLogic() {
        if(mouseDown) {
            if(drawType == DRAW_TYPE_NULL) {
                drawType = DRAW_TYPE_DOWN;
                mouseDownPosition = Input.mousePosition;
            } else if(drawType == DRAW_TYPE_DOWN) {
                drawType = DRAW_TYPE_MOVE;
                mouseMovePosition = Input.mousePosition;
            } else if(drawType == DRAW_TYPE_MOVE) {
                mouseMovePosition = Input.mousePosition;
            } else {
                drawType = DRAW_TYPE_NULL;
            }
        } else if(mouseUp) {
            //始终都会产生一个Up事件
            if(drawType == DRAW_TYPE_MOVE || drawType == DRAW_TYPE_DOWN) {
                drawType = DRAW_TYPE_UP;
                mouseUpPosition = Input.mousePosition;
            }
          
        } else {
            //什么输入都没有的情况下为空 拉空类型
            drawType = DRAW_TYPE_NULL;
        }
        //用屏幕坐标来移动更好
        curMousePosition = Input.mousePosition;
        // Width and height are halved with integer division, so 1081 / 2 gives 540. On a 1080x1920
        // screen, a point at (540, 960) becomes (0, 0).
        screenPosition = new Vector3(curMousePosition.x - screen_width / 2, curMousePosition.y - screen_height / 2);
        drawLogic();
    }
    /// <summary>
    /// State runs NULL -&gt; DOWN -&gt; MOVE while one finger is down, then UP -&gt; NULL over the
    /// next frames after release. Two or more touches leave the position as it was and end a DOWN
    /// frame as one finger does.
    /// </summary>
    public void touchLogic() {
        if(Input.touchCount == 1) {
            if(drawType == DRAW_TYPE_NULL) {
                drawType = DRAW_TYPE_DOWN;
            } else if(drawType == DRAW_TYPE_DOWN) {
                drawType = DRAW_TYPE_MOVE;
            } else if(drawType == DRAW_TYPE_MOVE) {
            }
            // Only the first touch supplies the position.
            curMousePosition = Input.GetTouch(0).position;
            screenPosition = curMousePosition;
            screenPosition.x = curMousePosition.x - screen_width / 2;
            screenPosition.y = curMousePosition.y - screen_height / 2;
        } else if(Input.touchCount == 0) {
            if(drawType == DRAW_TYPE_DOWN || drawType == DRAW_TYPE_MOVE) {
                // UP lasts one frame, and the next frame with no touch resets it to NULL.
                drawType = DRAW_TYPE_UP;
            } else if(drawType == DRAW_TYPE_UP) {
                drawType = DRAW_TYPE_NULL;
            }
        } else if(drawType == DRAW_TYPE_DOWN) {
            drawType = DRAW_TYPE_MOVE;
        }
        drawLogic();
    }
    public void drawLogic() {
        switch(drawType) {
            case DRAW_TYPE_DOWN:
                drawDownLogic();
                break;
            case DRAW_TYPE_MOVE:
                drawMoveLogic();
                break;
            case DRAW_TYPE_UP:
                drawUpLogic();
                break;
        }
    }

    
    /// <summary>
    /// The first hit in the array that is a free, draggable DragItem is taken; Physics.RaycastAll
    /// does not promise any order for its hits. The bool result is not used by drawLogic. If
    /// nothing qualifies, curDrawItem is left unchanged.
    /// </summary>
    public bool drawDownLogic() {
        
        screenDownPosition = screenPosition;
        
        //直接进行射线检测就行了不用检测是否有触摸

        //把这个误差降低
        Vector3 _curMousePosition = curMousePosition;

        Ray ray = Camera.main.ScreenPointToRay(_curMousePosition);

        RaycastHit[] hits = Physics.RaycastAll(ray);
        foreach(RaycastHit hit in hits) {
            DragItem cur_item = hit.collider.GetComponent<DragItem>();
            if(cur_item != null) {
                //已经被锁定,表示已经开始托
                if(cur_item.isLock()) {
                    continue;
                }
                //不能被模式控制
                if(!cur_item.canDrag()) {
                    continue;
                }

                curDrawItem = cur_item;
                //锁定自己
                cur_item.setLock();
                if(dragInterface != null) {
                    dragInterface.setClickItem(cur_item);
                } else {
                    Debug.LogError("接口是空");
                }
                // This local position is the origin that drawMoveLogic adds its offsets to.
                itemOldPosition = curDrawItem.gameObject.transform.localPosition;
                return true;
            }
        }
        return false;
    }
    public void drawMoveLogic() {
        if (curDrawItem != null)
        {
            // For example, down at (0, 0), now at (150, -300) with both scales 1.5: realX is 100
            // plus the old x, and realY is -200 times the height scale plus the old y. z is kept.
            Vector3 offsetPositon = new Vector3(screenPosition.x - screenDownPosition.x, screenPosition.y - screenDownPosition.y, 0);
            float realX = offsetPositon.x / screen_scale_w + itemOldPosition.x;
            float realY = offsetPositon.y / screen_scale_h * ScreenData.Instance().getHeightTrueScale() + itemOldPosition.y;

            offsetPositon = new Vector3(realX, realY, itemOldPosition.z);
            curDrawItem.gameObject.transform.localPosition = offsetPositon;
        }
    }
    /// <summary>
    /// Only the first DragItem under the finger other than the dragged one is used (break), and
    /// dragUp is called even when nothing is hit. curDrawItem is always cleared, even with no item.
    /// </summary>
    public void drawUpLogic() {
        if(curDrawItem != null) {
            fixDrawItemPosition(curDrawItem);
            screenUpPosition = screenPosition;

            //把这个误差降低
            Vector3 _curMousePosition = curMousePosition;

            Ray ray = Camera.main.ScreenPointToRay(_curMousePosition);
            RaycastHit[] hits = Physics.RaycastAll(ray);
            foreach(RaycastHit hit in hits) {
                DragItem cur_item = hit.collider.GetComponent<DragItem>();
                // The ray at release also hits the dragged item itself, so that item is excluded.
                if(cur_item != null && cur_item != curDrawItem) {

                    // A sell target takes priority over a key match. A matching key is treated as
                    // a merge, and anything else is a drop onto another item.
                    if(cur_item.drag_type == DragItem.DT_SELL) {
                        //出售将不会解除封锁
                        sellLogic(curDrawItem);
                    } else if(cur_item.getKey() == curDrawItem.getKey()) {
                        samePropLogic(curDrawItem, cur_item);
                        if(dragInterface != null) {
                            dragInterface.dragUpHasSame(curDrawItem, cur_item);
                        }

                    } else {
                        //其他的回到原位，在每个类中都存在
                        if(dragInterface != null) {
                            dragInterface.dragUpNotSame(curDrawItem, cur_item);
                        }
                    }
                    break;
                }
            }
            //抬起时候不管有没有影响都进行归位就行了
            if(dragInterface != null) {
                dragInterface.dragUp(curDrawItem);
            }
        }
        curDrawItem = null;

    }
    /// <summary>
    /// 属于托到相同的物品逻辑
    /// </summary>
    /// <param name="src"></param>
    /// <param name="obj"></param>
    public static void samePropLogic(DragItem src, DragItem obj) {

    }
    public void fixDrawItemPosition(DragItem item) {

    }
    /// <summary>
    /// Every drag callback goes to this listener. While it is null, a grab only logs an error and
    /// the drop callbacks are skipped.
    /// </summary>
    public void setListener(DragInterface _interface) {
        dragInterface = _interface;
    }
    /// <summary>
    /// 设置当前的拖曳对象
    /// </summary>
    /// <param name="_curDrawItem"></param>
    public void setDrawItem(DragItem _curDrawItem) {
        // screenDownPosition and itemOldPosition are not changed here, so drawMoveLogic measures
        // from whatever the last DOWN frame recorded.
        curDrawItem = _curDrawItem;
    }
    public void clearData() {
        // Clearing the state and the item together keeps a later UP frame from acting on an item
        // from before the reset.
        drawType = DRAW_TYPE_NULL;
        curDrawItem = null;
    }
    /// <summary>
    /// Disabling also resets the drag state and drops the dragged item, so a drag cut off halfway
    /// does not resume when the component is turned back on.
    /// </summary>
    public void setEnable(bool yn) {
        this.enabled = yn;
        clearData();
    }
    public void sellLogic(DragItem item) {
        StringBuffer _sb = new StringBuffer();
        _sb.append("托到了回收的位置");
        // The column position is taken from ViewColumnSystem.instance.clickDragItem, not from
        // item.
        ViewColumnPosition _cp = ViewColumnSystem.instance.clickDragItem.GetComponent<ViewColumnPosition>();
        //加载回收动画
        GameLogic.SellLogic(_cp);

        _sb.append("这个位置的信息是" + _cp.position_index);
        ColumnPositionItem _cpi = _cp.cpi;
        _sb.append(_cpi.getMessage());
        // The animal id is read before the slot is cleared below. Clearing first would lose the id
        // needed to look up the sell price.
        int animalID = _cpi.animal_id;
        //数据系统进行清空
        _cpi.setAnimalID(-1);
        AnimalDictItem _item = AnimalDictSystem.Instance().getAnimalItemOfID(animalID);
        _sb.append("可以回收" + _item.sell);
        // The gold is added before E_REFRESH_COLUMN fires, so anything that redraws on that event
        // sees the new balance.
        CoinManager.Instance().addGoldCoin(_item.sell, false, true);

        GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_COLUMN, null);

        Debug.LogError(_sb.getMessage());
    }
    public float getScaleW() {
        // These return ScreenData's scales, not the screen_scale_w and screen_scale_h values
        // computed in Start.
        return ScreenData.Instance().scaleWidth;
    }
    public float getScaleH() {
        return ScreenData.Instance().scaleHeight;
    }

}
