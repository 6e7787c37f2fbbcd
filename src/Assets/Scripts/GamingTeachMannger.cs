/*
 * Drives the in-game tutorial overlay. Each call to an OnSetTeachData overload stores the current
 * step and fills the description label. After a 0.5 second delay the panel pops in and the model's
 * animation plays, and one frame later the continue button becomes usable. onClickGoOnGame then
 * reads the stored step and does one of four things: chains to the next step, starts a scripted
 * iTween move of the player role whose completion re-enters OnSetTeachData, records progress in
 * GamingMannger's tutorial data (saving first-time flags as JSON through GamePrefs), or hands
 * control back through GamingMannger.OnOverTeachFunc. While a scripted move runs, Update keeps the
 * hand guide over the player's screen position.
 */
using UnityEngine;
using System.Collections;

public class GamingTeachMannger : MonoBehaviour
{
    private UILabel laTeachDes;
    private GameObject buttonGoOn;
    private GameObject ShowquanObj;
    /// <summary>
    /// Hand guide under func/step1; updateHandPotion places it over the player role in UI space.
    /// </summary>
    public GameObject handObj;
    private GameObject clickScreenObj;
    /// <summary>
    /// Set when a scripted move starts; while true, Update re-places the hand guide every frame.
    /// </summary>
    private bool IsStartMove = false;
    private GameObject stepobj1;
    /// <summary>
    /// Current legacy and new tutorial steps. onClickGoOnGame and ShowObjFunc branch on them, and
    /// only the TeachType/NewTeachType overload of OnSetTeachData writes them.
    /// </summary>
    private TeachType t_type = TeachType.TeachStep0;
    private NewTeachType t_newtype = NewTeachType.TeachStep0;
    /// <summary>
    /// Gate for the continue button. It is false from the start of each pop-in until one frame
    /// after the guides are shown, so clicks in that window are dropped.
    /// </summary>
    private bool IsClickScreen = false;
    public UISprite Step2Left;
    public UISprite Step2Right;
    public RoleAction _action;
    private Camera ui_camera;
    private GameObject ui_teach;
    private float newdetime = 0.8f;
    private GameObject clickAddSpeedObj;// 加速引导
    private TweenPosition rightHand;
    private GameObject step1Left;
    private GameObject step1Right;
    private GameObject step1Mid;
    private GameObject obj_Des;
    private GameObject DragButton;
    private GameObject black_Obj;


    void Awake()
    {
        // Caches the overlay's children by fixed hierarchy paths (ui, ui/bg, ui/func,
        // ui/func/step1, blackbg and the sibling UICamera). A renamed child makes Find return null
        // and the next access throw. Step2Left and Step2Right must already be assigned in the
        // inspector.
        Transform ui_ = transform.Find("ui");
        ui_teach = ui_.gameObject;
        clickScreenObj = ui_.Find("laclick").gameObject;
        laTeachDes = ui_.Find("bg").Find("des").GetComponent<UILabel>();
        buttonGoOn = ui_.Find("bg").Find("onClickbg").gameObject;
        obj_Des = ui_.Find("bg").gameObject;
        UIEventListener.Get(buttonGoOn).onClick = onClickGoOnGame;
        //用来控制状态的
        Transform ui_func = ui_.Find("func");
        ShowquanObj = ui_func.Find("quan").gameObject;
        stepobj1 = ui_func.Find("step1").gameObject;
        handObj = stepobj1.transform.Find("hand").gameObject;
        // Each side panel is half the screen plus 5 pixels. For example, 1280 wide gives 645 each,
        // so the two halves overlap slightly in the middle.
        Step2Left.width = Screen.width / 2 + 5;
        Step2Right.width = Screen.width / 2 + 5;

        step1Left = stepobj1.transform.Find("left").gameObject;
        step1Right = stepobj1.transform.Find("right").gameObject;
        step1Mid = stepobj1.transform.Find("mid").gameObject;
        rightHand = stepobj1.transform.Find("right").Find("shou").GetComponent<TweenPosition>();
        step1Left.SetActive(false);
        step1Right.SetActive(false);
        step1Mid.SetActive(false);


        // Model on the description panel; PlayName is called on it every time a step pops in.
        _action = ui_.Find("bg").Find("model").GetComponentInChildren<RoleAction>();
        stepobj1.SetActive(false);
        // UI camera that WorldToScreen uses to map screen points back into UI space.
        ui_camera = transform.parent.Find("UICamera").GetComponent<Camera>();
        clickAddSpeedObj = ui_func.Find("ClickAddSpeedhand").gameObject;
        DragButton = ui_.Find("onClickbg1").gameObject;
        DragButton.SetActive(false);

        black_Obj = transform.Find("blackbg").gameObject;
    }

    void Update()
    {
        // Reads GamingMannger.Instance.playerRole every frame, so the role must exist while
        // IsStartMove is set.
        if (IsStartMove)
            updateHandPotion(GamingMannger.Instance.playerRole.transform.position);
    }

    public void OnSetTeachData(TeachType type = TeachType.TeachStep1, NewTeachType newtype = NewTeachType.TeachStep0)
    {
        // The step fields are written first because ShowObjFunc and the click handler read them
        // later, after the delay. With no arguments the defaults give TeachStep1 and
        // NewTeachType.TeachStep0.
        t_type = type;
        t_newtype = newtype;
        // TeachStep1 takes its text from the new-step table; every other type uses the legacy
        // table.
        if (type == TeachType.TeachStep1)
        {
            laTeachDes.text = getNewTeachDes(newtype);
            if (newtype == NewTeachType.TeachStep8 || newtype == NewTeachType.TeachStep14)
            {
                // For these two steps the speed-up hand is hidden at once, rather than only when
                // ShowObjFunc runs after the delay.
                clickAddSpeedObj.SetActive(false);
            }
        }
        else
        {
            laTeachDes.text = getTeachDes(type);
        }
        // The panel and click hint stay hidden until detimeTeach reveals them.
        obj_Des.SetActive(false);
        clickScreenObj.SetActive(false);
        // Each call starts a new coroutine; coroutines still pending from earlier calls are not
        // stopped here.
        StartCoroutine(detimeTeach(type));
    }

    IEnumerator detimeTeach(TeachType type = TeachType.TeachStep1)
    {
        // After 0.5 s it pops the panel in, plays the model and shows the dark background. The
        // continue button stays hidden and clicks stay locked until detimeFunc releases them.
        yield return new WaitForSeconds(0.5f);
        obj_Des.SetActive(true);
        ScaleAnimation.Get(ui_teach);
        _action.PlayName();
        IsClickScreen = false;
        obj_Des.SetActive(true);
        black_Obj.SetActive(true);
        buttonGoOn.SetActive(false);
        StartCoroutine(detimeFunc(type));
    }

    IEnumerator detimeFunc(TeachType type)
    {
        // Both branches do the same thing. They show the step's guides, then wait for the end of
        // the frame before enabling the button and clicks.
        if (type == TeachType.TeachStep1)
        {
            ShowObjFunc(type);
            yield return new WaitForEndOfFrame();
            buttonGoOn.SetActive(true);
            IsClickScreen = true;
        }
        else
        {
            ShowObjFunc(type);
            yield return new WaitForEndOfFrame();
            buttonGoOn.SetActive(true);
            IsClickScreen = true;
        }
    }

    /// <summary>
    /// 继续游戏按钮事件
    /// </summary>
    /// <param name="p_t"></param>
    private void onClickGoOnGame(GameObject p_t)
    {
		// Dropped until detimeFunc has finished, so a click during the pop-in cannot skip a step.
		if (!IsClickScreen)
			return;
        AudioManager.Instance.playButtonClick(1f);

        // New-step chain: 0 goes to 2 (hand guide), 2 starts a scripted move, and 3 goes to 4 then
        // 5. Moves started in steps 2 and 10 to 12 end in AnimationEnd, which sets step 13.
        // Branches that return keep the tutorial running; every other path falls through to
        // OnOverTeachFunc.
        if (t_type == TeachType.TeachStep1)
        {
            if (t_newtype == NewTeachType.TeachStep0)
            {
                // Places the hand over the player before step 2 shows it.
                updateHandPotion(GamingMannger.Instance.playerRole.transform.position);
                OnSetTeachData(TeachType.TeachStep1, NewTeachType.TeachStep2);
                return;
            }            
            else if (t_newtype == NewTeachType.TeachStep2)
            {
                // Starts the scripted move and hides the panel and background. The next step is
                // triggered by AnimationEnd, not by a click.
                IsStartMove = true;
                roleMove();
                obj_Des.SetActive(false);
                black_Obj.SetActive(false);
                return;
            }            
            else if (t_newtype == NewTeachType.TeachStep3)
            {
                OnSetTeachData(TeachType.TeachStep1, NewTeachType.TeachStep4);
                return;
            }
            else if (t_newtype == NewTeachType.TeachStep4)
            {
                OnSetTeachData(TeachType.TeachStep1, NewTeachType.TeachStep5);
                // Marks the start phase done while step 5 is shown.
                GamingMannger.Instance.getNewTeachData.IsOverStartStep = true;
                return;
            }
            else if (t_newtype == NewTeachType.TeachStep5)
            {
                // Flags the first phase done, then falls through to end the tutorial.
                GamingMannger.Instance.getNewTeachData.IsOverFirstStep = true;
            }
            else if (t_newtype == NewTeachType.TeachStep9 || t_newtype == NewTeachType.TeachStep7)
            {
                // Steps 7 and 9 call GamingMannger.BtEnergyCB with a null sender, then end the
                // tutorial.
                GamingMannger.Instance.BtEnergyCB(null);
            }
            else if (t_newtype == NewTeachType.TeachStep10 || t_newtype == NewTeachType.TeachStep11 || t_newtype == NewTeachType.TeachStep12)
            {
                IsStartMove = true;
                roleMove();
                obj_Des.SetActive(false);
                black_Obj.SetActive(false);
                return;
            }
            else if (t_newtype == NewTeachType.TeachStep13)
            {
                //移动结束
                GamingMannger.Instance.getNewTeachData.IsOverStartStep = true;
            }
        }
        else
        {
            // Legacy chain: 2 goes to 3, and 5 goes to 7 then 6. Steps 3, 4, 6, 8 and 10 clear
            // their first-time flag in IsTeachData and save the whole object as JSON under
            // GamePrefs.playerTeachData before ending. Any other type just ends.
            if (t_type == TeachType.TeachStep2)
            {
                OnSetTeachData(TeachType.TeachStep3, NewTeachType.TeachStep0);
                return;
            }
            else if (t_type == TeachType.TeachStep3)
            {
                GamingMannger.Instance.IsTeachData.IsFristTeach = false;
                GamePrefs.setPrefData(GamePrefs.playerTeachData,
                    Tools.ObjectToJson(GamingMannger.Instance.IsTeachData));
            }
            else if (t_type == TeachType.TeachStep4)
            {
                GamingMannger.Instance.IsTeachData.IsFirstGoinFish = false;
                GamePrefs.setPrefData(GamePrefs.playerTeachData,
                    Tools.ObjectToJson(GamingMannger.Instance.IsTeachData));
            }
            else if (t_type == TeachType.TeachStep5)
            { 
                OnSetTeachData(TeachType.TeachStep7, NewTeachType.TeachStep0);
                return;
            }
            else if (t_type == TeachType.TeachStep7)
            {
                OnSetTeachData(TeachType.TeachStep6, NewTeachType.TeachStep0);
                return;
            }
            else if (t_type == TeachType.TeachStep6)
            {
                GamingMannger.Instance.IsTeachData.IsFirstFishing = false;
                GamePrefs.setPrefData(GamePrefs.playerTeachData,
                 Tools.ObjectToJson(GamingMannger.Instance.IsTeachData));
            }
            else if (t_type == TeachType.TeachStep8)
            {
                GamingMannger.Instance.IsTeachData.IsFristFishBall = false;
                GamePrefs.setPrefData(GamePrefs.playerTeachData,
                        Tools.ObjectToJson(GamingMannger.Instance.IsTeachData));
            }
            else if (t_type == TeachType.TeachStep10)
            {
                GamingMannger.Instance.IsTeachData.IsFristFishMagnet = false;
                GamePrefs.setPrefData(GamePrefs.playerTeachData,
                        Tools.ObjectToJson(GamingMannger.Instance.IsTeachData));
            }

        }
        // Reached by every branch that did not return.
        GamingMannger.Instance.OnOverTeachFunc();

    }

    /// <summary>
    /// 显示ui
    /// </summary>
    /// <param name="type"></param>
    void ShowObjFunc(TeachType type)
    {
        // Every guide is hidden first so that only the current step's guide remains. The choice
        // reads the t_newtype field, not a parameter, so it relies on OnSetTeachData having stored
        // the step. Legacy types show no guides.
        ShowquanObj.SetActive(false);
        stepobj1.SetActive(false);
        clickAddSpeedObj.SetActive(false);
        DragButton.SetActive(false);
        if (type == TeachType.TeachStep1)
        {
            // Step 10 shows the left target, 11 the right, 12 the middle, 2 the hand, and 7 and 9
            // the speed-up hand. Other new steps show nothing.
            if (t_newtype == NewTeachType.TeachStep10)
            {
                stepobj1.SetActive(true);
                step1Left.SetActive(true);
                step1Right.SetActive(false);
                step1Mid.SetActive(false);
            }
            else if(t_newtype == NewTeachType.TeachStep2)
			{
				stepobj1.SetActive(true);
                handObj.SetActive(true);
				step1Left.SetActive(false);
				step1Right.SetActive(false);
				step1Mid.SetActive(false);
			}
            else if (t_newtype == NewTeachType.TeachStep11)
            {
                stepobj1.SetActive(true);
                step1Left.SetActive(false);
                step1Right.SetActive(true);
                step1Mid.SetActive(false);
            }
            else if (t_newtype == NewTeachType.TeachStep12)
            {
                stepobj1.SetActive(true);
                step1Left.SetActive(false);
                step1Right.SetActive(false);
                step1Mid.SetActive(true);
            }
            else if (t_newtype == NewTeachType.TeachStep7 || t_newtype == NewTeachType.TeachStep9)
            {
                clickAddSpeedObj.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 教学描述
    /// </summary>
    /// <returns></returns>
    string getTeachDes(TeachType type)
    {
        // Legacy text table; types without a case return the empty string.
        string t_s = string.Empty;

        switch (type)
        {
            case TeachType.TeachStep1:
                t_s = "按住开赛艇的九藏左右拖动，就可以移动躲避障碍哦！";
                break;
            case TeachType.TeachStep2:
                t_s = "小伙伴们也可以分别按屏幕的左侧或者右侧来移动九藏哦！";
                break;
            case TeachType.TeachStep3:
                t_s = "操作就是这么简单，快快操作九藏捡金币、捕鱼吧！";
                break;
            case TeachType.TeachStep4:
                t_s = "只要让九藏的赛艇和鱼类保持重合，就能累计捕鱼槽！";
                break;
            case TeachType.TeachStep5:
                t_s = "捕鱼槽绿条满了就能成功捕获，红条满了捕鱼就失败啦！";
                break;
            case TeachType.TeachStep6:
                t_s = "点击按钮能加速捕鱼哦！快试试吧！";
                break;
            case TeachType.TeachStep7:
                t_s = "靠近鱼儿，捕鱼按钮亮起时快速点击按钮，让九藏挥网捕鱼！";
                break;
            case TeachType.TeachStep8:
                t_s = "鱼儿离开九藏很远时，可以拾取水面浮动的足球，通过足球加快捕鱼！";
                break;
            case TeachType.TeachStep9:
                t_s = "鱼儿又跑远了，拾取水面的磁铁道具，将鱼儿吸附到身边！";
                break;
            case TeachType.TeachStep10:
                t_s = "鱼儿被吸引过来了，那么点击捕鱼按钮捕鱼吧！";
                break;
            default:
                break;
        }

        return t_s;
    }

    public void updateHandPotion(Vector3 worldpotion)
    {
        // Converts the world position to UI space and moves the hand there, keeping the hand's
        // current z.
        Vector3 po = WorldToScreen(worldpotion);
        handObj.transform.position = new Vector3(po.x, po.y, handObj.transform.position.z);
    }

    /// <summary>
    /// 移动
    /// </summary>
    void roleMove()
    {
        // Moves the player role with iTween along four points at constant speed over 2 seconds,
        // then calls AnimationEnd on this object with "end".
        Hashtable data = new Hashtable();
        data.Add("easeType", iTween.EaseType.linear);
        data.Add("time", 2f);

        // The path runs x 2, 0, 5.3, 2 at fixed y 0 and z -5.4, so the role ends where it started,
        // at x 2.
        Vector3[] path = new Vector3[] { new Vector3(2, 0, -5.4f), new Vector3(0,0,-5.4f), new Vector3(5.3f, 0, -5.4f), new Vector3(2, 0, -5.4f) };

        data.Add("path", path);
        data.Add("oncomplete", "AnimationEnd");
        data.Add("oncompleteparams", "end");
        // Needed because the callback lives on this component, not on the player object being
        // moved.
        data.Add("oncompletetarget", gameObject);
        iTween.MoveTo(GamingMannger.Instance.playerRole, data);
    }

    /// <summary>
    /// 动画结束后的方法
    /// </summary>
    void AnimationEnd(string f)
    {
        // The argument is ignored: every finished move, whichever step started it, leads to step
        // 13.
        OnSetTeachData(TeachType.TeachStep1, NewTeachType.TeachStep13);
    }

    /// <summary>
    /// 将世界坐标转换成屏幕坐标
    /// </summary>
    /// <returns></returns>
    Vector3 WorldToScreen(Vector3 worldpotion)
    {
        // Projects through the main camera to pixels, then back through the UI camera. z is zeroed
        // so the result lies on the UI plane.
        Vector3 screenpotion = Camera.main.WorldToScreenPoint(worldpotion);
        Vector3 outpotion = ui_camera.ScreenToWorldPoint(screenpotion);
        outpotion.z = 0;
        return outpotion;
    }


    #region new

    /// <summary>
    /// New-step text table. TeachStep0 and unknown values return the empty string, and steps 7 and
    /// 9 share the same text.
    /// </summary>
    string getNewTeachDes(NewTeachType type)
    {
        string t_s = string.Empty;

        switch (type)
        {
            case NewTeachType.TeachStep1:
                t_s = "第一次驾驶摩托艇是不是很紧张呢？请放心，其实非常简单！";
                break;
            case NewTeachType.TeachStep2:
                t_s = "拖动角色或按住屏幕两侧控制左/右移动。";
                break;
            case NewTeachType.TeachStep3:
                t_s = "关卡内摆放着的金币和有着不同效果的增益道具，见到可不要错过哦！";
                break;
            case NewTeachType.TeachStep4:
                t_s = "侧碰障碍物可以获得额外的分数奖励，但不是所有的障碍物是都可以侧碰的哦！";
                break;
            case NewTeachType.TeachStep5:
                t_s = "基础讲解就到这里，其他的进阶操作我们在实战中讲解吧！";
                break;
            case NewTeachType.TeachStep6:
                t_s = "跳弹簧落入水中时点击提示按钮可以获得加速效果哦！";
                break;
            case NewTeachType.TeachStep7:
                t_s = "就是现在！点击按钮获得加速效果！";
                break;
            case NewTeachType.TeachStep8:
                t_s = "行驶到跳台上面时点击提示按钮可以获得加速效果哦，赶快试一试吧！";
                break;
            case NewTeachType.TeachStep9:
                t_s = "就是现在！点击按钮获得加速效果！";
                break;
            case NewTeachType.TeachStep10:
                t_s = "那么操作赛艇移动到左侧目的地吧。";
                break;
            case NewTeachType.TeachStep11:
                t_s = "干得漂亮！那么试着移动到右侧目的地吧。";
                break;
            case NewTeachType.TeachStep12:
                t_s = "干得漂亮！那么试着移动到中间目的地吧。";
                break;
            case NewTeachType.TeachStep13:
                t_s = "想不到您很有驾驶天赋嘛，那么操作教学就到这里吧。";
                break;
            case NewTeachType.TeachStep14:
                t_s = "关卡中会出现左右两侧这些障碍，都很危险，见到一定要躲开哦！";
                break;
            default:
                break;
        }

        return t_s;
    }


    /// <summary>
    /// 设置教学数据
    /// </summary>
    /// <param name="t_levelteachtype"></param>
    /// <param name="t_levelteachindex"></param>
    public void OnSetTeachData(LevelTeachType t_levelteachtype, int t_levelteachindex = 0)
    {
        // Level-tip overload: shows the matching text with the same 0.5 s pop-in but no guides. It
        // leaves t_type and t_newtype unchanged, so the continue click is handled by the last
        // stored tutorial step. With the initial TeachStep0 values, that click goes straight to
        // OnOverTeachFunc.
        m_levelteachtype = t_levelteachtype;
        m_levelteachIndex = t_levelteachindex;

        laTeachDes.text = getTeachDes(t_levelteachtype, t_levelteachindex);
        obj_Des.SetActive(false);
        clickScreenObj.SetActive(false);
        StartCoroutine(detimeTeach());
    }
    /// <summary>
    /// 教学类型
    /// </summary>
    private LevelTeachType m_levelteachtype;
    /// <summary>
    /// Tip index within the level, passed to the level text table.
    /// </summary>
    private int m_levelteachIndex = 0;
    IEnumerator detimeTeach()
    {
        // Same sequence as detimeTeach(TeachType), but it ends in the guide-less detimeFunc.
        yield return new WaitForSeconds(0.5f);
        obj_Des.SetActive(true);
        ScaleAnimation.Get(ui_teach);
        _action.PlayName();
        IsClickScreen = false;
        obj_Des.SetActive(true);
        black_Obj.SetActive(true);
        buttonGoOn.SetActive(false);
        StartCoroutine(detimeFunc());
    }

    IEnumerator detimeFunc()
    {
        // Hides all guides, waits for the end of the frame, then enables the continue button and
        // clicks.
        ShowObjFunc();

        yield return new WaitForEndOfFrame();
        buttonGoOn.SetActive(true);
        IsClickScreen = true;

    }

    /// <summary>
    /// 显示操作引导
    /// </summary>
    void ShowObjFunc()
    {
        // Only hides guides; level tips show none.
        ShowquanObj.SetActive(false);
        stepobj1.SetActive(false);
        clickAddSpeedObj.SetActive(false);
        DragButton.SetActive(false);
    }

    /// <summary>
    /// 关卡教学描述
    /// </summary>
    string getTeachDes(LevelTeachType m_leveltype, int index)
    {
        string t_s = string.Empty;
        // The index picks a tip within a level: levels 1 and 2 take 0 to 2, level 4 takes 0 to 1,
        // and levels 5 and 8 ignore it. Other levels or indices return the empty string.
        switch (m_leveltype)
        {
            case LevelTeachType.TeacheLevel1:
                if (index == 0)

                    t_s = "这些树木撞上会很疼，一定要躲开哦！";
                else if (index == 1)
                    t_s = "多多撞破气球可以增加积分！";
                else if (index == 2)
                    t_s = "锤子是建造房子的必需品，看到千万不能错过！";
                break;
            case LevelTeachType.TeacheLevel2:
                if (index == 0)
                    t_s = "撞击冰块会让赛艇失控，一定要躲开哦！";
                else if (index == 1)
                    t_s = "保护罩能在一段时间内保护你一次，多加利用哦！";
                else if (index == 2)
                    t_s = "磁铁可以帮你轻松吸收四周的金块，不要错过啊！";
                break;
            case LevelTeachType.TeacheLevel4:
                if (index == 0)
                    t_s = "巧妙利用“小喵弹簧”能够飞跃障碍哦！";
                else if (index == 1)
                    t_s = "关卡中会出现各种石头，都很危险，要躲开！";
                break;
            case LevelTeachType.TeacheLevel5:
                t_s = "各种造型的斜坡可以吃到空中的金币！";

                break;
            case LevelTeachType.TeacheLevel7:
                if (index == 0)
                    t_s = "穿过这些木头架，保护好自己！";
                else if (index == 1)
                    t_s = "小心！其他任何船只都会对你造成危险！";
                break;
            case LevelTeachType.TeacheLevel8:
                t_s = "紫色的炸弹是最危险的敌人，切记要躲开哦！";
                break;

        }
        return t_s;
    }
    #endregion
}
/// <summary>
/// Tutorial progress flags; this component sets only IsOverStartStep and IsOverFirstStep, through
/// GamingMannger.Instance.getNewTeachData.
/// </summary>
public class NewTeachData
{
    public bool IsOverStartStep = false;
    public bool IsOverFirstStep = false;
    public bool IsOverSecondStep = false;
    public bool IsOverThirdStep = false;
    public bool IsOverForthStep = false;
    public bool IsOverFivethStep = false;
    public bool IsOverObstanceStep = false;
    public bool IsOverMoveStep = false;
    public bool IsOverMoveStep1 = false;
    public bool IsOverMoveStep2 = false;
    public bool IsOverMoveStep3 = false;

    public bool IsOverLevelTeach1 = false;
    public bool IsOverLevelTeach2 = false;
    public bool IsOverLevelTeach3 = false;
    public bool IsOverLevelTeach4 = false;
    public bool IsOverLevelTeach5 = false;
    public bool IsOverLevelTeach6 = false;
    public bool IsOverLevelTeach7 = false;
    public bool IsOverLevelTeach8 = false;
}
