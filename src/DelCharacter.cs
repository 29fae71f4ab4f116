/*
 * Delete button on a profile slot. A click moves the confirm dialog into view at (0, -40, 0),
 * hides the UI panel and stores the parent slot's name, C0 to C4, in GlobalVariable.strName for
 * CounterHelper.ConfirmDel.
 */
using UnityEngine;

/// <summary>
/// 角色头像处的删除按钮
/// </summary>
public class DelCharacter : MonoBehaviour {

    void Start()
    {
        //事件关联
        UIEventListener.Get(this.gameObject).onClick += DelCounter;
    }

    /// <summary>
    /// 角色删除
    /// </summary>
    void DelCounter(GameObject goName)
    {
        //请求角色的父节点 goDialog
        GameObject go = GameObject.Find("Camera/Anchor/Counter/Dialog");
        go.transform.localPosition = new Vector3(0,-40,0);

        //UIPanel 关掉
        GameObject goUIName = GameObject.Find("UI Root (2D)/Camera/Anchor/Counter/UIpanel");
        goUIName.SetActive(false);

        //角色名字
        GlobalVariable.strName = goName.transform.parent.name;
    }

	void Update () {
	
	}
}
