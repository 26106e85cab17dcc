using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The seven sign-in rows of the task screen; row i shows sign-in day i.
/// </summary>
public class UI_TaskSignSystem : MonoBehaviour
{
    public List<UI_TaskSign> list = new List<UI_TaskSign>();

    public void init()
    {
    }

    public void refreshAll()
    {
        GameTaskVarSystem signSystem = GameTaskVarManager.Instance().getTaskVarOfSignSystem();
        for (int i = 0; i < list.Count; i++)
        {
            GameTaskVarItem item = signSystem.getItemOfIndex(i);
            list[i].gameObject.SetActive(item != null);
            if (item != null)
            {
                list[i].refresh(item);
            }
        }
    }
}
