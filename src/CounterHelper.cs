using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System;

/// <summary>
/// 创建 用户名角色
/// </summary>
public class CounterHelper : MonoBehaviour
{
    //角色选择界面
    //角色父节控件
    public GameObject go;

    //命名面板  goName
    public GameObject goNamePanel;

    //创建新角色按钮
    public GameObject goNew;

    //确认删除按钮
    public GameObject goConfirmBtn;

    //取消删除按钮
    public GameObject goCancelBtn;


    //角色删除确认对话框 goDialog
    public GameObject goDialogPanel;
    //角色删除确认对话框关闭时显示的UI goUI
    public GameObject goUIPanel;

    //没有角色的显示按钮
    public GameObject goNewCounter;

    //返回Logo 按钮
    public GameObject goX;

    //返回时显示的UI
    public GameObject Panel_UI;

    //返回时要移动的Logo
    public GameObject Logo;

    //返回时要移动的LogoUI
    public GameObject LogoUI;

    //选择角色，角色名
    string strName;

    //退出面板
    public GameObject tuichu;

    /// <summary>
    /// Runs once before the first frame. It expects GlobalVariable.counterList and counterNum to
    /// already match the slots that Landing.LoadCounter created, because it looks up children C0 to
    /// counterNum - 1 by name and each one must exist.
    /// </summary>
    void Start()
    {
 
        //增加关闭角色界面的点击事件
        UIEventListener.Get(goX).onClick += ReturnLogo;

        // Five is the profile limit: the new-profile slot shows only while fewer than five lines
        // exist, so 4 lines show it and 5 hide it.
        if (GlobalVariable.counterList.Count < 5)
        {
            goNewCounter.SetActive(true);
        }
        else
        {
            goNewCounter.SetActive(false);
        }

        //让垂直列表排序
        go.GetComponent<UIGrid>().repositionNow = true;

        if (GlobalVariable.counterList.Count >= 1)
        {
            //关联事件
            for (int i = 0; i < GlobalVariable.counterNum; i++)
            {
                // With i = 2 this wires child C2. The same CounterClick handler serves the slots
                // and the New button, which it tells apart by the clicked object's name.
                UIEventListener.Get(go.transform.FindChild("C" + i.ToString()).gameObject).onClick += CounterClick;
            }
        }

        //关联事件
        UIEventListener.Get(goNew).onClick += CounterClick;

        // Confirm and cancel share ConfirmDel, which branches on the button object's name, so
        // these objects must be named ConfirmButton and CancelButton.
        UIEventListener.Get(goConfirmBtn).onClick += ConfirmDel;

        UIEventListener.Get(goCancelBtn).onClick += ConfirmDel;

    }
    /// <summary>
    /// 确认删除角色按钮，对话框
    /// </summary>
    void ConfirmDel(GameObject goName)
    {
        string strName = goName.name ;
        // A clicked object whose name matches neither case still runs the shared tail below, which
        // refreshes the new-profile slot, shows goUIPanel again and re-sorts the grid.
        switch (strName)
        {
            //取消删除按钮
            case "CancelButton":
                //对话框返回原位置
                goDialogPanel.transform.localPosition = new Vector3(1000, -40, 0);
                //UI显示
                goUIPanel.SetActive(true);
                // Cancel changes no data, so only the dialog position and panel visibility are
                // restored.
                break;
            //确认删除按钮
            case "ConfirmButton":
                GlobalVariable.counterList.Clear();
                // The list is rebuilt from the file before removal, so the index chosen below
                // counts lines in the file's current order.
                GlobalVariable.counterList = LoadFile(Application.persistentDataPath, "Counter.txt");
                string delName = string.Empty;
                // GlobalVariable.strName holds the slot name stored by DelCharacter. Slot Ck
                // removes index k, or the last line when the list has k or fewer lines. For
                // example, C3 with 5 lines removes index 3, while C3 with 3 lines removes index 2.
                switch (GlobalVariable.strName)
                {
                    case "C0":
                        delName = GlobalVariable.counterList[0].Split(',')[0];
                        GlobalVariable.counterList.RemoveAt(0);
                        break;
                    case "C1":
                        delName = GlobalVariable.counterList[0].Split(',')[0];
                        if (GlobalVariable.counterList.Count < 2)
                        {
                            GlobalVariable.counterList.RemoveAt(GlobalVariable.counterList.Count - 1);
                        }
                        else
                        {
                            GlobalVariable.counterList.RemoveAt(1);
                        }
                        break;
                    case "C2":
                        delName = GlobalVariable.counterList[0].Split(',')[0];
                        if (GlobalVariable.counterList.Count < 3)
                        {
                            GlobalVariable.counterList.RemoveAt(GlobalVariable.counterList.Count - 1);
                        }
                        else
                        {
                            GlobalVariable.counterList.RemoveAt(2);
                        }
                        break;
                    case "C3":
                        delName = GlobalVariable.counterList[0].Split(',')[0];
                        if (GlobalVariable.counterList.Count < 4)
                        {
                            GlobalVariable.counterList.RemoveAt(GlobalVariable.counterList.Count - 1);
                        }
                        else
                        {
                            GlobalVariable.counterList.RemoveAt(3);
                        }
                        break;
                    case "C4":
                        delName = GlobalVariable.counterList[0].Split(',')[0];
                        if (GlobalVariable.counterList.Count < 5)
                        {
                            GlobalVariable.counterList.RemoveAt(GlobalVariable.counterList.Count - 1);
                        }
                        else
                        {
                            GlobalVariable.counterList.RemoveAt(4);
                        }
                        break;
                }
                   // The file is deleted and then rebuilt one line per CreateOrOpenFile call,
                   // which creates it on the first call and appends after that, so line order
                   // follows the list. An empty list leaves no file, and Landing.LoadFile turns a
                   // missing file into an empty list.
                   File.Delete(Application.persistentDataPath + "//Counter.txt");
                if (GlobalVariable.counterList.Count != 0)
                {
                    for (int i = 0; i < GlobalVariable.counterList.Count; i++)
                    {
                        CreateOrOpenFile(Application.persistentDataPath, "Counter.txt", GlobalVariable.counterList[i]);
                    }
                }


                    //对话框返回原位置
                    goDialogPanel.transform.localPosition = new Vector3(1000, -40, 0);
                //删除角色相关的按钮
                go.transform.FindChild(GlobalVariable.strName).gameObject.SetActive(false);
                // The later slots take the names one lower, so slot "C" + i stays line i of the
                // list.
                go.transform.FindChild(GlobalVariable.strName).name = string.Empty;
                // The deleted slot was renamed to empty first so that FindChild cannot match two
                // objects with the same name. The loop starts one past the deleted index, and the
                // bound uses the new, smaller count. For example, deleting C1 from four profiles
                // leaves Count 3, so C2 becomes C1 and C3 becomes C2.
                for (int i = Convert.ToInt32(GlobalVariable.strName.Substring(1)) + 1; i <= GlobalVariable.counterList.Count; i++)
                {
                    go.transform.FindChild("C" + i.ToString()).name = "C" + (i - 1).ToString();
                }
                break;
        }
        // This runs after either dialog button, so deleting one of five profiles brings the
        // new-profile slot back.
        if (GlobalVariable.counterList.Count < 5)
        {
            goNewCounter.SetActive(true);
        }
        else
        {
            goNewCounter.SetActive(false);
        }

        // Removing the last profile also removes the diyici key, so Landing.EntranceGame takes its
        // first-entry branch the next time.
        if (GlobalVariable.counterList.Count < 1)
        {
            PlayerPrefs.DeleteKey("diyici");
            PlayerPrefs.Save();
        }

        //UI显示
        goUIPanel.SetActive(true);
        //让垂直列表排序
        go.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// 创建 不存在的文件，打开存在的文件
    /// </summary>
    private void CreateOrOpenFile(string path, string name, string info)
    {
        StreamWriter streamWriter;
        // Each call writes exactly one line. CreateText is used when the file is missing and
        // AppendText otherwise, so repeated calls build the file in call order. The "//" join
        // matches LoadFile and the File.Delete call, so all three refer to the same path.
        FileInfo t = new FileInfo(path + "//" + name);
        //不存在
        if (!t.Exists)
        {
            streamWriter = t.CreateText();
        }
        else
        {
            streamWriter = t.AppendText();
        }

        streamWriter.WriteLine(info);
        streamWriter.Close();
        streamWriter.Dispose();
    }
    /// <summary>
    /// Returns every line of the file, blank ones included, in a new list in file order.
    /// </summary>
    private List<string> LoadFile(string path, string name)
    {
        StreamReader sr = null;
        try
        {
            sr = File.OpenText(path + "//" + name);
        }
        catch(System.Exception)
        {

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
    /// 点击角色头像，取得角色名称
    /// </summary>
    void CounterClick(GameObject go)
    {
        bool isNew = false;
        string strName = go.name;
        // Slot Ck reads line k, or the last line when the list has k or fewer lines. This is the
        // same rule ConfirmDel uses, so a click and a delete on one slot address the same line.
        // For example, C2 with 2 lines reads index 1.
        switch (strName)
        {
            case "C0":
                // Each line is "name,score". strArray[1] must parse as an Int32 or Convert throws
                // before the scene change.
                string[] strArray = GlobalVariable.counterList[0].Split(',');
                GlobalVariable.userName = strArray[0];
                GlobalVariable.maxScore = Convert.ToInt32(strArray[1]);
                break;
            case "C1":
                if (GlobalVariable.counterList.Count < 2)
                {
                    strArray = GlobalVariable.counterList[GlobalVariable.counterList.Count - 1].Split(',');
                }
                else
                {
                    strArray = GlobalVariable.counterList[1].Split(',');

                }

                GlobalVariable.userName = strArray[0];
                GlobalVariable.maxScore = Convert.ToInt32(strArray[1]);
                break;
            case "C2":
                if (GlobalVariable.counterList.Count < 3)
                {
                    strArray = GlobalVariable.counterList[GlobalVariable.counterList.Count - 1].Split(',');
                }
                else
                {
                    strArray = GlobalVariable.counterList[2].Split(',');

                }

                GlobalVariable.userName = strArray[0];
                GlobalVariable.maxScore = Convert.ToInt32(strArray[1]);
                break;
            case "C3":
                if (GlobalVariable.counterList.Count < 4)
                {
                    strArray = GlobalVariable.counterList[GlobalVariable.counterList.Count - 1].Split(',');
                }
                else
                {
                    strArray = GlobalVariable.counterList[3].Split(',');

                }

                GlobalVariable.userName = strArray[0];
                GlobalVariable.maxScore = Convert.ToInt32(strArray[1]);
                break;
            case "C4":
                if (GlobalVariable.counterList.Count < 5)
                {
                    strArray = GlobalVariable.counterList[GlobalVariable.counterList.Count - 1].Split(',');
                }
                else
                {
                    strArray = GlobalVariable.counterList[4].Split(',');

                }

                GlobalVariable.userName = strArray[0];
                GlobalVariable.maxScore = Convert.ToInt32(strArray[1]);
                break;
            case "New":
                //新角色创建，改变面板
                CreateNewCounter();
                // Creating a profile skips loading data and the scene change.
                isNew = true;
                break;
        }
        //循环利用
        if (!isNew)
        {
            GetLoginData();
            //读取本地数据以后，进入道具界面。
            Application.LoadLevel("Props");
        }
       
    }

    /// <summary>
    /// 新角色创建
    /// </summary>
    void CreateNewCounter()
    {
        // goNamePanel must lie outside this object's hierarchy, because deactivating
        // this.gameObject next also hides all of its children.
        goNamePanel.SetActive(true); //显示用户名界面

        //让前一个界面消失
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// 初始化游戏数据
    /// </summary>
    void GetLoginData()
    {
        // Each value comes from PlayerPrefs when its key exists. Otherwise a default is used and
        // written back: gold 5000, diamonds 20, challenges 5, each level 1, challenge task number
        // 1, both task statuses 0. The keys carry no profile name, so every profile reads the same
        // values.
        if (PlayerPrefs.HasKey("goldNum"))
        {
            GlobalVariable.sg_GoldNum = PlayerPrefs.GetInt("goldNum");
        }
        else
        {
            GlobalVariable.sg_GoldNum = 5000;
            PlayerPrefs.SetInt("goldNum", GlobalVariable.sg_GoldNum);
        }
        if (PlayerPrefs.HasKey("diamondNum"))
        {
            GlobalVariable.sg_DiamondNum = PlayerPrefs.GetInt("diamondNum");
        }
        else
        {
            GlobalVariable.sg_DiamondNum = 20;
            PlayerPrefs.SetInt("diamondNum", GlobalVariable.sg_DiamondNum);
        }

        if (PlayerPrefs.HasKey("challengeNum"))
        {
            GlobalVariable.sg_ChallengeNum = PlayerPrefs.GetInt("challengeNum");
        }
        else
        {
            GlobalVariable.sg_ChallengeNum = 5;
            PlayerPrefs.SetInt("challengeNum", GlobalVariable.sg_ChallengeNum);
        }

        if (PlayerPrefs.HasKey("superLevel"))
        {
            GlobalVariable.sg_SuperLevel1 = PlayerPrefs.GetInt("superLevel");
        }
        else
        {
            GlobalVariable.sg_SuperLevel1 = 1;
            PlayerPrefs.SetInt("superLevel", GlobalVariable.sg_SuperLevel1);
        }


        if (PlayerPrefs.HasKey("goatLevel"))
        {
            GlobalVariable.sg_GoatLevel1 = PlayerPrefs.GetInt("goatLevel");
        }
        else
        {
            GlobalVariable.sg_GoatLevel1 = 1;
            PlayerPrefs.SetInt("goatLevel", GlobalVariable.sg_GoatLevel1);
        }



        if (PlayerPrefs.HasKey("chainLevel"))
        {
            GlobalVariable.sg_ChainLevel1 = PlayerPrefs.GetInt("chainLevel");
        }
        else
        {
            GlobalVariable.sg_ChainLevel1 = 1;
            PlayerPrefs.SetInt("chainLevel", GlobalVariable.sg_ChainLevel1);
        }


        if (PlayerPrefs.HasKey("upLevel"))
        {
            GlobalVariable.sg_UpLevel1 = PlayerPrefs.GetInt("upLevel");
        }
        else
        {
            GlobalVariable.sg_UpLevel1 = 1;
            PlayerPrefs.SetInt("upLevel", GlobalVariable.sg_UpLevel1);
        }


        if (PlayerPrefs.HasKey("powerLevel"))
        {
            GlobalVariable.sg_PowerLevel1 = PlayerPrefs.GetInt("powerLevel");
        }
        else
        {
            GlobalVariable.sg_PowerLevel1 = 1;
            PlayerPrefs.SetInt("powerLevel", GlobalVariable.sg_PowerLevel1);
        }

        if (PlayerPrefs.HasKey("sleepLevel"))
        {
            GlobalVariable.sg_SleepLevel1 = PlayerPrefs.GetInt("sleepLevel");
        }
        else
        {
            GlobalVariable.sg_SleepLevel1 = 1;
            PlayerPrefs.SetInt("sleepLevel", GlobalVariable.sg_SleepLevel1);
        }



        if (PlayerPrefs.HasKey("challengeTaskNum"))
        {
            GlobalVariable.sg_ChallengeTaskNum = PlayerPrefs.GetInt("challengeTaskNum");
        }
        else
        {
            GlobalVariable.sg_ChallengeTaskNum = 1;
            PlayerPrefs.SetInt("challengeTaskNum", GlobalVariable.sg_ChallengeTaskNum);
        }

        if (PlayerPrefs.HasKey("challengeTaskStatus"))
        {
            GlobalVariable.sg_IsChallengeTask = PlayerPrefs.GetInt("challengeTaskStatus");
        }
        else
        {
            GlobalVariable.sg_IsChallengeTask = 0;
            PlayerPrefs.SetInt("challengeTaskStatus", GlobalVariable.sg_IsChallengeTask);
        }


        if (PlayerPrefs.HasKey("dayTaskStatus"))
        {
            GlobalVariable.sg_IsDayTask = PlayerPrefs.GetInt("dayTaskStatus");
        }
        else
        {
            GlobalVariable.sg_IsDayTask = 0;
            PlayerPrefs.SetInt("dayTaskStatus", GlobalVariable.sg_IsDayTask);
        }


        if (PlayerPrefs.HasKey("dayTaskNumDate"))
        {
            string strDate = PlayerPrefs.GetString("dayTaskNumDate");
            string time = System.DateTime.Now.ToString("yyyy-MM-dd");

            // Both dates are "yyyy-MM-dd" strings, so Days counts whole calendar days. For
            // example, today minus a date 2 days ago gives 2.
            TimeSpan timeS = System.Convert.ToDateTime(time) - System.Convert.ToDateTime(strDate);
            int iday = timeS.Days;

            // When a day or more has passed, the target is redrawn and today's date stored;
            // a later login that day reads the stored target.
            if (iday >= 1)
            {
                // The int overload of Random.Range excludes its upper bound, so the new target
                // falls between 41 and 66. The task status is reset to 0 along with it.
                GlobalVariable.sg_DayTaskNum = UnityEngine.Random.Range(41, 67);
                GlobalVariable.sg_IsDayTask = 0;
                PlayerPrefs.SetInt("dayTaskNum", GlobalVariable.sg_DayTaskNum);
                PlayerPrefs.SetInt("dayTaskStatus", GlobalVariable.sg_IsDayTask);
                PlayerPrefs.SetString("dayTaskNumDate", time);
            }
            else
            {
                // This branch also covers a negative Days, which occurs when the stored date is
                // later than today; the stored target is kept in that case.
                GlobalVariable.sg_DayTaskNum = PlayerPrefs.GetInt("dayTaskNum");
            }
        }
        else
        {
            // With no stored date, the target is read from PlayerPrefs or set to 41, and today's
            // date is stored. No redraw happens until a later calendar day.
            if (PlayerPrefs.HasKey("dayTaskNum"))
            {
                GlobalVariable.sg_DayTaskNum = PlayerPrefs.GetInt("dayTaskNum");
            }
            else
            {
                GlobalVariable.sg_DayTaskNum = 41;
                PlayerPrefs.SetInt("dayTaskNum", GlobalVariable.sg_DayTaskNum);
            }

            string newDate = System.DateTime.Now.ToString("yyyy-MM-dd");
            PlayerPrefs.SetString("dayTaskNumDate", newDate);
        }
        if (PlayerPrefs.HasKey("loginDate"))
        {
            string logDate = PlayerPrefs.GetString("loginDate");
            string loginDate = System.DateTime.Now.ToString("yyyy-MM-dd");

            TimeSpan timeStart = System.Convert.ToDateTime(loginDate) - System.Convert.ToDateTime(logDate);
            int loginDifDay = timeStart.Days;

            // A stored date three days back gives 3 and, like any gap of two or more days,
            // restarts the reward at id 1 with the flag set.
            if (loginDifDay >= 2)
            {
                GlobalVariable.sg_LoginRewardId = 1;
                PlayerPrefs.SetInt("loginRewardId", GlobalVariable.sg_LoginRewardId);

                GlobalVariable.sg_LoginFlag = 1;
                PlayerPrefs.SetInt("loginRewardFlag", GlobalVariable.sg_LoginFlag);
            }
            else
            {
                // With a one-day gap the stored id is kept and the reward flag is set to 1 and
                // stored, as the two-day branch does.
                if (loginDifDay == 1)
                {
                    GlobalVariable.sg_LoginRewardId = PlayerPrefs.GetInt("loginRewardId");
                    GlobalVariable.sg_LoginFlag = 1;
                    PlayerPrefs.SetInt("loginRewardFlag", GlobalVariable.sg_LoginFlag);

                }
                else
                {
                    // A gap of 0 or less clears the flag. The two-argument GetInt returns the
                    // current in-memory id when loginRewardId is missing.
                    GlobalVariable.sg_LoginFlag = 0;
                    GlobalVariable.sg_LoginRewardId = PlayerPrefs.GetInt("loginRewardId", GlobalVariable.sg_LoginRewardId);
                    PlayerPrefs.SetInt("loginRewardFlag", GlobalVariable.sg_LoginFlag);
                }


            }
        }
        else
        {
            // With no loginDate stored, the login counts as a first one, with flag 1 and id 1.
            GlobalVariable.sg_LoginFlag = 1;
            GlobalVariable.sg_LoginRewardId = 1;
            PlayerPrefs.SetInt("loginRewardFlag", GlobalVariable.sg_LoginFlag);
            PlayerPrefs.SetInt("loginRewardId", GlobalVariable.sg_LoginRewardId);
        }


        // This single Save writes every SetInt and SetString above to disk before the caller loads
        // the next scene.
        PlayerPrefs.Save();

    }

    /// <summary>
    /// 退出确认按钮，退出游戏
    /// </summary>
    void ConfirmBtn()
    {
        // The key is deleted and saved before Kill, because nothing after Kill runs once the
        // process ends.
        if (GlobalVariable.counterList.Count < 1)
        {
            PlayerPrefs.DeleteKey("diyici");
            PlayerPrefs.Save();
        }
        System.Diagnostics.Process.GetCurrentProcess().Kill();
        Application.Quit();
    }

    /// <summary>
    /// 退出取消按钮，关闭退出面板
    /// </summary>
    void CancelBtn()
    {
        tuichu.SetActive(false);
    }

    /// <summary>
    /// 关掉角色界面，返回登陆界面
    /// </summary>
    void ReturnLogo(GameObject go)
    {
        // Only the object named X acts here; clicks on any other object are ignored.
        string strName = go.name;
        if (strName == "X")
        {

            Panel_UI.SetActive(true);   //打开主界面

            //logo界面在原始位置
            Logo.transform.localPosition = new Vector3(0, 500, -0.1f);
            LogoUI.transform.localPosition = new Vector3(0, 200, -3);
            //角色选择界面消失
            goNewCounter.SetActive(false);
            // Same rule as in ConfirmDel: with no profiles left, the next entry through
            // Landing.EntranceGame counts as a first entry.
            if (GlobalVariable.counterList.Count < 1)
            {
                PlayerPrefs.DeleteKey("diyici");
                PlayerPrefs.Save();
            }


            Application.LoadLevel("002");
        }
    }

    /// <summary>
    /// 按下返回按钮后，显示退出面板
    /// </summary>
    void Update()
    {
        // Escape only opens the quit panel. CancelBtn closes it again and ConfirmBtn ends the
        // game.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            tuichu.SetActive(true);
        }
    }
}
