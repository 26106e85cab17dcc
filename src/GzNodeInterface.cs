/*
 * The abstract contract GzNode calls on its handler to register, get names, relabel buttons and
 * run button actions.
 */
using UnityEngine;

public abstract class GzNodeInterface : MonoBehaviour
{
    public abstract void setGzNode(GzNode gzNode);
    public abstract void funLogic(int functionTypeIndex,int funIndex);
    public abstract void initFunName();
    public abstract void subRefreshAllBtnLogic(int funType,int funIndex);
    public abstract void setButtonLbl(GameObject go,string name);
}
