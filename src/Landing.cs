/*
 * Handles the login screen and the step into profile selection. OnLoadSuccess parses a
 * semicolon-separated login result and shows a loading UI. Ten seconds later, LoadingRunTime calls
 * EntranceGame, unless Escape has already closed that UI. EntranceGame either builds one
 * CharacterSelect slot per line of Counter.txt, named C0 upward for CounterHelper, or on first
 * entry sets the diyici key and opens the same profile screen with no slots. The guest path resets
 * prop levels and loads scene 001 instead.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class Landing : MonoBehaviour
{
    public GameObject goPanel; //登陆面板

    public GameObject goUserNamePanel;  //用户名面板

    private UIInput m_uiInput;      //手机文本对象
    public AudioSource m_mMusic;    //背景音乐
    private List<int> daoJuLevels;

    private List<int> challengeTaskList;

    private List<int> dailyTaskList;

    /// <summary>
    /// 点击退出时弹出的确定框
    /// </summary>
    public GameObject tuichu;

    //用于闪烁的屏蔽层：
    public GameObject youKeUI;

    public BoxCollider Youke_Btn;

    //游客Button及父节点
    public GameObject grid_0 , grid;

    //角色界面
    public GameObject goCounter;

    //加载界面
    public GameObject goLoadingUI;

    public GameObject[] logoHide;

    void Awake()
    {
        daoJuLevels = new List<int>(6);
        challengeTaskList = new List<int>(2);
        dailyTaskList = new List<int>(2);
    }
    void Start()
    {
        // A scenceFlag of 2 is consumed here by setting it back to 1, so this block runs once per
        // arrival.
        if (GlobalVariable.scenceFlag == 2)  //从跳转界面跳转过来
        {
            GlobalVariable.isPlayer = true;
            GlobalVariable.scenceFlag = 1;
          
        }
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    void Update()
    {
        //判断历史界面是否在原点，有确认是否在首次登陆
        if (this.gameObject.transform.parent.FindChild("Log").gameObject.transform.localPosition.y <= 0)
        {
            // This method never switches the collider off, so clicks on this object work only
            // after the Log sibling's local y has reached 0 or below.
            this.gameObject.GetComponent<BoxCollider>().enabled = true;
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape during loading cancels entry: once goLoadingUI is hidden, LoadingRunTime
            // finds it inactive and skips EntranceGame.
            if (goLoadingUI.activeSelf)
            {
                goLoadingUI.SetActive(false);
                goPanel.SetActive(true);

            }
            else
            {
                tuichu.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 进入游戏按钮
    /// </summary>
    void EntranceGame()
    {
        // EntranceShade is cancelled by method name; CancelInvoke does nothing when no such call
        // is pending.
        Youke_Btn.enabled = false;
        youKeUI.SetActive(false);
        CancelInvoke("EntranceShade");
        GlobalVariable.isPlayer = true;



        //读取角色信息,第一次进入角色界面
        if (GlobalVariable.counterList.Count >= 0)
        {
            // The slots are built before the profile screen is shown, so CounterHelper can find C0
            // to counterNum - 1 by name.
            if (PlayerPrefs.HasKey("diyici"))
            {
                GlobalVariable.counterList = LoadFile(Application.persistentDataPath, "Counter.txt");
                LoadCounter(GlobalVariable.counterList);
                SelectCharacter();
            }else
            {
                // Only the key's presence is tested, so an empty value is enough to mark that
                // first entry has happened.
                PlayerPrefs.SetString("diyici", string.Empty);
                GetNick();
            }

          

        }

    }
    

    private void LoadCounter(List<string> li)
    {
        for (int i = 0; i < li.Count; i++)
        {
            LoadPre(li, i);
        }
        // counterNum equals the number of slots just created, and CounterHelper.Start uses it as
        // its loop bound.
        GlobalVariable.counterNum = li.Count;
    }

    private void LoadPre(List<string> li, int i)
    {
        // The name "C" + i is what ties slot i to line i of the list in CounterHelper.
        GameObject go = Instantiate(Resources.Load("Prefab/counter/CharacterSelect")) as GameObject;
        go.name = "C" + i.ToString();
        // The local scale is saved before reparenting and restored afterward, because assigning
        // transform.parent keeps the world scale and would otherwise change the local scale under
        // a scaled grid.
        Vector3 scale = go.transform.localScale;
        go.transform.parent = grid.transform;
        go.transform.localScale = scale;
        go.transform.localPosition = new Vector3(0, 0, -2);
        UILabel uiLabel = grid.transform.FindChild("C" + i.ToString() + "/NickName").gameObject.GetComponent<UILabel>();
       
        // Only the text before the first comma is shown, so a line "abc,120" labels the slot abc.
        string[] str = li[i].Split(',');
        uiLabel.text = str[0];
        
    }

    private List<string> LoadFile(string path, string name)
    {
        StreamReader sr = null;
        try
        {
            sr = File.OpenText(path + "//" + name);
        }
        catch
        {
            // A missing or unreadable file gives an empty list, so a first run with no Counter.txt
            // builds no slots.
            return new List<string>();
        }

        string line;
        List<string> arrlist = new List<string>();
        while ((line = sr.ReadLine()) != null)
        {
            arrlist.Add(line);
        }
        sr.Close();
        sr.Dispose();
        return arrlist;
    }


    /// <summary>
    /// 选择角色，进入角色界面
    /// </summary>
    void SelectCharacter()
    {
        goPanel.SetActive(false);
        goCounter.SetActive(true);
    }
   

    /// <summary>
    /// 进入游客游戏
    /// </summary>
    void EntranceYoukeGame()
    {
        GlobalVariable.GameTime = 1200;
        // The guest path loads scene 001 with isPlayer false and prop levels reset.
        GlobalVariable.isPlayer = false;

        ClearPropsLevel();
        Application.LoadLevel("001");

    }

    /// <summary>
    /// 登陆成功回调函数
    /// </summary>
    void OnLoadSuccess(string success)
    {
        // The expected fields are a Boolean string, then playerId, userName, sid and c, separated
        // by ';'. For example, "True;7;abc;s1;x" sets playerId to "7". Convert.ToBoolean throws on
        // text other than true or false.
        string[] sArray = success.Split(';');
        bool isTrue = System.Convert.ToBoolean(sArray[0]);
        if (isTrue)
        {
            GlobalVariable.playerId = sArray[1];
            GlobalVariable.userName = sArray[2];
            GlobalVariable.sid = sArray[3];
            GlobalVariable.c = sArray[4];

            // Exactly four entries are hidden, so logoHide needs at least four elements.
            logoHide[0].SetActive(false);
            logoHide[1].SetActive(false);
            logoHide[2].SetActive(false);
            logoHide[3].SetActive(false);
          

            goLoadingUI.SetActive(true);
            // LoadingRunTime is invoked by name after 10 seconds.
            Invoke("LoadingRunTime",10f);
     
        }
        else
        {
            GlobalVariable.isPlayer = false;

        }

    }

    /// <summary>
    /// 加载结束后进入角色界面，返回键已关掉加载界面时不再进入
    /// </summary>
    void LoadingRunTime()
    {
        if (goLoadingUI.activeSelf)
        {
            goLoadingUI.SetActive(false);
            EntranceGame();
        }
    }

    /// <summary>
    /// 取得昵称
    /// </summary>
    void GetNick()
    {
        goPanel.SetActive(false);
        goCounter.SetActive(true);
    }

    /// <summary>
    /// 取消按钮
    /// </summary>
    void CancelButton()
    {
        tuichu.SetActive(false);
    }

    /// <summary>
    /// 确认按钮
    /// </summary>
    void ConfirmButton()
    {
        Application.Quit();
    }

    //重置所有道具的等级
    void ClearPropsLevel()
    {
        // The fields ending in 1 go to 1, except sg_SuperLevel1, which goes to 0; the others go to
        // 0. Nothing is written to PlayerPrefs, so a later GetLoginData restores the stored
        // levels.
        GlobalVariable.sg_BombCount = 0;
        GlobalVariable.sg_ChainLevel1 = 1;
        GlobalVariable.sg_GoatLevel1 = 1;
        GlobalVariable.sg_PowerLevel1 = 1;
        GlobalVariable.sg_SleepLevel1 = 1;
        GlobalVariable.sg_UpLevel1 = 1;
        GlobalVariable.sg_SuperLevel1 = 0;

        GlobalVariable.sg_ChainLevel = 0;
        GlobalVariable.sg_GoatLevel = 0;
        GlobalVariable.sg_PowerLevel = 0;
        GlobalVariable.sg_SleepLevel = 0;
        GlobalVariable.sg_UpLevel = 0;
        GlobalVariable.sg_SuperLevel = 0;
    }
}
