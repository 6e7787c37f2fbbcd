/*
 * Drives three pop-up panels that Awake finds by child path: a task progress banner, a row of box
 * icons, and a high-score panel with a rival head and a "failed" marker. Each show call turns its
 * panel on and plays its UIPlayTween forward. The task and box panels then run a timed coroutine
 * that plays the tween back and turns the panel off, and a new call stops the running coroutine
 * first. Completed task ids are remembered, so a finished task is announced once. Awake must run
 * before any public method, since it fills every field.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

//显示任务进度
public class GameTaskTishi : MonoBehaviour
{
    //任务提示框
    GameObject TaskTishiBg = null;
    //宝箱提示框
    GameObject BoxTishiBg = null;
    //高分背景
    GameObject HighScoreBg = null;
    //结果信息
    GameObject taskResult;
    //宝箱
    UIGrid _boxList;
    //第五个
    GameObject boxMaxObj;
    //任务内容
    UILabel _taskDes;
    //结果
    GameObject ResultObj;
    //分数
    UILabel laHighScore;
    //任务进度计数
    UILabel laCount;
    UISprite spIcon;
    //别人头像
    UISprite spOherTalvenorHead;
    //失败信息
    GameObject enemyFailed;
    UIPlayTween _enemyFailed;
    //任务检测协程
    Coroutine _taskCoroutine;
    /// <summary>
    /// Vertical position of the description label, read on each onShowTask call; setPotion puts the
    /// icon and count on this same row.
    /// </summary>
    float desPotionY = 0;
    //宝箱获取
    Coroutine _boxCoroutine;
    /// <summary>
    /// Set on open and cleared when the close coroutine starts; checked after the hide tween, so
    /// reopening within that second keeps the panel visible.
    /// </summary>
    bool IsOpenHigh = false;

    //成功后的id,防止多次获取
    private List<int> taskIdList = new List<int>();

    /// <summary>
    /// Each Find chain expects the exact child names; if one is missing, the next call on its null
    /// result throws.
    /// </summary>
    void Awake()
    {
        TaskTishiBg = transform.Find("tasktishi").Find("tasktishi").gameObject;
        TaskTishiBg.SetActive(false);
        _taskDes = TaskTishiBg.transform.Find("des").GetComponent<UILabel>();
        taskResult = TaskTishiBg.transform.Find("result").Find("IsOver").gameObject;
        ResultObj = TaskTishiBg.transform.Find("result").gameObject;
        ////
        BoxTishiBg = transform.Find("box").Find("box").gameObject;
        _boxList = BoxTishiBg.transform.Find("boxList").GetComponent<UIGrid>();
        boxMaxObj = BoxTishiBg.transform.Find("man").gameObject;
        BoxTishiBg.SetActive(false);
        //别人头像
        HighScoreBg = transform.Find("highscore").Find("score").gameObject;
        spOherTalvenorHead = transform.Find("highscore").Find("score").Find("head").GetComponent<UISprite>();
        HighScoreBg.SetActive(false);
        laHighScore = HighScoreBg.transform.Find("score").GetComponent<UILabel>();
        enemyFailed = HighScoreBg.transform.Find("failed").gameObject;
        _enemyFailed = enemyFailed.GetComponent<UIPlayTween>();
        enemyFailed.SetActive(false);

        laCount = TaskTishiBg.transform.Find("count").GetComponent<UILabel>();
        spIcon = TaskTishiBg.transform.Find("spicon").GetComponent<UISprite>();
    }

    void Update()
    {

    }

    /// <summary>
    /// Shows progress as "current/max" with an optional icon taken from the daily task table, then
    /// starts the timer that hides the banner.
    /// </summary>
    public void onShowTask(int currentvalue, int maxvalue, string des,int taskId=-1,int condition = -1)
    {
        desPotionY = _taskDes.transform.localPosition.y;
        // For example 5/5 shows the completed mark, while 3/5 hides it.
        if (currentvalue >= maxvalue)
        {
            if (!taskIdList.Contains(taskId))
            {
                taskIdList.Add(taskId);
            }
            else
            {
                // A repeat completion for the same id leaves the banner untouched. Calls without
                // an id all share -1, so only the first of them is shown.
                return;
            }
            taskResult.SetActive(true);
            if (condition == (int)TypeTaskCondition.Collect_StarfishNum)
            {
                // Once the starfish collection task is complete, collecting is switched off on the
                // shared GamingMannger instance.
                GamingMannger.Instance.isStartCollection = false;
            }
        }
        else
        {
            taskResult.SetActive(false);
        }
        // Resets the start position before the tween plays again, so each call animates from the
        // same place.
        TaskTishiBg.transform.localPosition = new Vector3(0, 745, 0);
        TaskTishiBg.SetActive(true);
        string taskIcon = string.Empty;
        if (ReadXml.Instance.m_dailytask.ContainsKey(taskId))
        {
            taskIcon = ReadXml.Instance.m_dailytask[taskId].taskicon_id;
        }
        _taskDes.text = des;
        laCount.text = currentvalue.ToString() + "/" + maxvalue.ToString();
        // The icon is hidden when the task has no table entry (empty string) or when its icon id
        // is "-1".
        if (!string.Equals(taskIcon, string.Empty) && !string.Equals(taskIcon, "-1"))
        {
            spIcon.gameObject.SetActive(true);
            spIcon.spriteName = taskIcon;
            setPotion(true);
        }
        else
        {
            spIcon.gameObject.SetActive(false);
            setPotion(false);
        }
        TaskTishiBg.GetComponent<UIPlayTween>().Play(true);
        // Restarting the timer keeps the banner up for a full 2 seconds after the latest call.
        if (_taskCoroutine != null)
        {
            StopCoroutine(_taskCoroutine);
        }
        _taskCoroutine = StartCoroutine(detimeShowTask());
    }
    /// <summary>
    /// Shows the banner for 2 seconds, then allows 1 second for the reverse tween before turning it
    /// off.
    /// </summary>
    IEnumerator detimeShowTask()
    {
        yield return new WaitForSeconds(2);
        TaskTishiBg.GetComponent<UIPlayTween>().Play(false);
        yield return new WaitForSeconds(1);
        TaskTishiBg.SetActive(false);
        _taskCoroutine = null;
    }
    #region 宝箱提示
    public void onShowBox(int boxCount)
    {
        float statX = -Screen.width / 2 + BoxTishiBg.GetComponent<UISprite>().width;
        float endX = -Screen.width / 2;
        // Puts the panel at the left screen edge; on a 1080-wide screen x is -540.
        BoxTishiBg.transform.localPosition = new Vector3(endX, 0, 0);
        BoxTishiBg.SetActive(true);
        BoxTishiBg.GetComponent<UIPlayTween>().Play(true);
        if (_boxCoroutine != null)
        {
            StopCoroutine(_boxCoroutine);
        }
        _boxCoroutine = StartCoroutine(detimeShowBox(boxCount));
        // Shows the earlier boxes now without an effect; the coroutine adds the newest one 0.5s
        // later with its tween. For example, with boxCount 3, two icons appear now and the third
        // at 0.5s.
        if (boxCount - 1 >= 0)
        {
            setBoxCountFunc(boxCount - 1,false);
        }
        // Runs after the call above, so the max marker is shown only when the coroutine calls with
        // a count above 4.
        boxMaxObj.SetActive(false);
    }
    IEnumerator detimeShowBox(int boxcount)
    {
        yield return new WaitForSeconds(0.5f);
        setBoxCountFunc(boxcount, true);
        yield return new WaitForSeconds(1.5f);
        BoxTishiBg.GetComponent<UIPlayTween>().Play(false);
        yield return new WaitForSeconds(1f);
        BoxTishiBg.SetActive(false);
        _boxCoroutine = null;
    }

    /// <summary>
    /// Turns on the first _count children and turns off the rest. A count above 4 only shows the
    /// max marker and leaves the children as they are. With Iseffect, only child _count-1 animates;
    /// for _count 2, children 0 and 1 are on and child 1 plays.
    /// </summary>
    void setBoxCountFunc(int _count,bool Iseffect)
    {
        int childCount = _boxList.transform.childCount;
        if (_count > 4)
        {
            boxMaxObj.SetActive(true);
            return;
        }
        for (int i = 0; i < childCount; ++i)
        {
            GameObject childObj = _boxList.transform.GetChild(i).gameObject;
            if (_count > i)
            {
                if (childObj)
                {
                    if (!childObj.activeSelf)
                    {
                        childObj.SetActive(true);
                    }
                    if (Iseffect && i == _count - 1)
                    {
                        childObj.GetComponent<UIPlayTween>().Play(true);
                    }
                }
            }
            else
            {
                if (childObj)
                {
                    if (childObj.activeSelf)
                    {
                        childObj.SetActive(false);
                    }
                }
            }
        }
    }
    //显示最高分
	public void onOpenHighScore()
    {
		HighScoreBg.SetActive(true);
        IsOpenHigh = true;
        HighScoreBg.GetComponent<UIPlayTween>().Play(true);
    }
    public void onSetHighScore(int showScore)
    {
        laHighScore.text = showScore.ToString();
    }
	public void onCloseHighScore()
    {
        // Every call starts its own delayed close; these calls are not tracked or stopped.
        StartCoroutine(detimeShowHighScore());
    }
    public void onSetOherPlayerHead(int headid)
    {
        // The sprite name is the id in decimal, for example 12 gives "12".
        spOherTalvenorHead.spriteName = headid.ToString();
    }
    IEnumerator detimeShowHighScore()
    {
        yield return new WaitForSeconds(0.5f);
        IsOpenHigh = false;
        HighScoreBg.GetComponent<UIPlayTween>().Play(false);
        yield return new WaitForSeconds(1);
        // Skips hiding if onOpenHighScore ran during the reverse tween.
        if (!IsOpenHigh)
        {
            HighScoreBg.SetActive(false);
        }
    }
    void setPotion(bool IsShowIcon)
    {
        // Places the next item 15 units past the description. For example, with x -100 and width
        // 200, the icon goes to 115; with an icon 40 wide, the count goes to 170.
        float picha = _taskDes.transform.localPosition.x + _taskDes.width + 15;
        if (IsShowIcon)
        {
            spIcon.transform.localPosition = new Vector3(picha, desPotionY, 0);
            float icondis = spIcon.transform.localPosition.x + spIcon.width + 15;
            laCount.transform.localPosition = new Vector3(icondis, desPotionY, 0);
        }
        else
        {
            laCount.transform.localPosition = new Vector3(picha, desPotionY, 0);
        }
    }
    //抢先其他人一名
    public void onSetEnemyFailed()
    {
        // The tween plays only while the marker is off; this class never turns it off again after
        // Awake.
        if (!enemyFailed.activeSelf)
        {
            enemyFailed.SetActive(true);
            _enemyFailed.Play(true);
        }
    }
    #endregion
}
