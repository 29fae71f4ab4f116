/*
 * Runs a gift-pack purchase popup. ChongZhi shows a waiting animation, turns off the Btn and Close
 * colliders so neither responds to clicks, and starts a purchase through JavaHelper.
 * ChongZhiSuccess or ChongZhiFailed then hides the animation. Success turns Close back on, records
 * Chaozhi=1 in PlayerPrefs and hides both mBtn entries. Failure turns both colliders back on.
 * OnBuySuccess and OnBuyFailed pass their string on to the MallButton on mallUI.
 */
using UnityEngine;

public class LiBao : MonoBehaviour {
    public GameObject gBarrier;
    //这是关卡参数（有金币和钻石）
    public UILabel[] goldAndDiamond;
    //添加动画
    public GameObject gAnimation;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    //点击关闭此窗口
    void CloseWindow()
    {   
        gAnimation.SetActive(false);
        gBarrier.SetActive(false);
        gameObject.SetActive(false);
    }

    void ChongZhi()
    {
        Debug.Log("....chonzaiiiiii");
        gAnimation.SetActive(true);
        // On success only Close is turned back on, so Btn stays unclickable after a completed
        // purchase.
        gameObject.transform.FindChild("Btn").GetComponent<BoxCollider>().enabled = false;
        gameObject.transform.FindChild("Close").GetComponent<BoxCollider>().enabled = false;
        JavaHelper.PurchaseByAction("005", "LiBao");
        gBarrier.SetActive(false);
    }
    void OnBuySuccess(string n)
    {
        Debug.Log("LiBao——OnBuySuccess");
        mallUI.GetComponent<MallButton>().OnBuySuccess(n);
    }

    void OnBuyFailed(string n)
    {
        Debug.Log("LiBao——OnBuyFailed");
        mallUI.GetComponent<MallButton>().OnBuyFailed(n);
    }
    //添加充值成功及失败
    public void ChongZhiSuccess(string n)
    {
        Debug.Log("、。。。。。礼包购买成功ChongZhiSuccess。。。。。");
        gAnimation.SetActive(false);
        gameObject.transform.FindChild("Close").GetComponent<BoxCollider>().enabled = true;
        PlayerPrefs.SetInt("Chaozhi",1);
        // Save writes the flag to storage at once instead of waiting for the app to quit.
        PlayerPrefs.Save();
        mBtn[0].SetActive(false);
        mBtn[1].SetActive(false);
        gBarrier.SetActive(false);
    }

    public void ChongZhiFailed(string name)
    {
        Debug.Log("、。。。。。礼包购买ChongZhiFailed。。。。。");
        gAnimation.SetActive(false);
        gameObject.transform.FindChild("Btn").GetComponent<BoxCollider>().enabled = true;
        gameObject.transform.FindChild("Close").GetComponent<BoxCollider>().enabled = true;
        gBarrier.SetActive(false);
    }

    public GameObject[] mBtn;

    //std礼包相关
    public GameObject mallUI;
}
