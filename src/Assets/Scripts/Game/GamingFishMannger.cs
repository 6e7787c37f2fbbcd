/*
 * Runs the fishing mini-game panel. While IsFish is set, Update advances a catch bar in 0.1-second
 * ticks, and taps on the box or the catch button push it further through onAddTime. The fish
 * sprite slides along the bar as it fills. An escape bar fills on its own over the fish's
 * escape_time; if it fills first, the fish leaves and the panel hides. When the catch bar fills,
 * the fish is opened in FishSystem, GamingMannger gets the result, and reSetFishFunc rearms the
 * panel before it hides. isNewOverFish marks a finished round and blocks further taps.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
public class GamingFishMannger : MonoBehaviour
{
  private UISprite spFishTime;
	private GameObject Obj_Fish;
	/// <summary>
	/// Local x of the fish sprite when the catch bar is empty; the sprite's x is this plus the
	/// bar's width times its fill.
	/// </summary>
	private float fishStartPotionX=-220;
	/// <summary>
	/// Seconds of catch progress needed; whenever the fish id changes it becomes the fish's
	/// capture_time plus the role's fish skill time.
	/// </summary>
	private float fishIngTime=6.0f;
  /// <summary>
  /// Size of one Update tick: bigtime gains exactly this much each time smalltime reaches it.
  /// </summary>
  private float secondTime=0.1f;
  private bool IsFish;
  private UISprite fishBg;
  private float smalltime;
  private float bigtime;
  private float alltime;
  /// <summary>
  /// The fish's escape_time; while it is zero or less, the escape bar in Update does not advance.
  /// </summary>
  private float fishLeftTime;
  /// <summary>
  /// Catch-bar fill at which the fish attacks, attack_time / capture_time, e.g. 2 / 5 = 0.4. The
  /// fill is measured against fishIngTime, which includes the skill bonus, so a bonus moves the
  /// attack later in time.
  /// </summary>
  private float attackValue;
  private int _fishID;
  private UISprite spAllTime;
  private AudioSource _sound;
  private UILabel laClickCount;
  private int logClickScreenCount;
  private float totaldistance=201.6f;//一个屏幕的距离
  private bool IsStartLogCount;
  /// <summary>
  /// Set on reset to the level parent's z (plus 15 for non-zero level types), and to -1 after a
  /// catch.
  /// </summary>
  private float logBeforeDistance=-1;
  private GameObject ClickBox;
  private Transform effcctparent;
  private Transform effcctworldparent;
  private GameObject clickHand;
  private role _roledata;
  private GameObject buttonCatchFish;
	
  /// <summary>
  /// True once the round has ended by catch or escape, or after a reset passed _IsOverFish true;
  /// while it is set, onClickFunc, onAddTime and FishBallAtkEffect do nothing.
  /// </summary>
  bool isNewOverFish
	{
	  get{return _isNewOverFish;}
	  set{_isNewOverFish=value;}
	}
	private bool _isNewOverFish;
	
  /// <summary>
  /// Lets the attack fire once per round; it is cleared when the attack fires or for FishAtkType_0
  /// fish, and set again by reSetFishFunc.
  /// </summary>
  bool IsAtk=true;
  bool IsFishFailed;
  float soundtime;
  float fishTime;
  bool IsOverFish;
	void Awake ()
	{
    Transform p_tr=transform;
    spFishTime=p_tr.Find("bg").Find("fishTime").GetComponent<UISprite>();
    Obj_Fish=p_tr.Find("bg").Find("fish").gameObject;
    fishBg=p_tr.Find("bg").GetComponent<UISprite>();
    spAllTime=p_tr.Find("bg").Find("fishAllTime").GetComponent<UISprite>();
		effcctparent=p_tr.Find("Clickeffect");
		
    // Looked up by name across the scene, so an object named fishEffect must exist when Awake
    // runs.
    effcctworldparent=GameObject.Find("fishEffect").transform;

    UILabel l_count=p_tr.Find("count").GetComponent<UILabel>();
    laClickCount=l_count;
    l_count.gameObject.SetActive(false);

    GameObject p_ClickBox=p_tr.Find("box").gameObject;
    ClickBox=p_ClickBox;
    UIEventListener.Get(ClickBox).onClick=onClickFunc;

    buttonCatchFish=p_tr.Find("ButtonCatchFish").gameObject;
    clickHand=buttonCatchFish.transform.Find("hand").gameObject;
    UIEventListener.Get(buttonCatchFish).onClick=onClickCatchFishFunc;

    ClickBox.SetActive(false);
    // The catch button starts disabled with its hand hint hidden; reSetFishFunc or goOnFish turn
    // it back on.
    setButtonCatchFishData(false);
    if(ReadXml.Instance.m_Role.ContainsKey(GamingMannger.Instance.roleNameId))
    {
      _roledata=ReadXml.Instance.m_Role[GamingMannger.Instance.roleNameId];
    }
	}
	
	void OnEnable()
	{
	}
	void Update ()
	{
	  // Escape timer: it runs whenever the game is unpaused and the fish has not escaped, even
	  // with IsFish off. With escape_time 10, the fill is 0.5 after 5 s. At 1 the fish is told to
	  // leave, effect 3 is requested and the panel hides, and IsOverFish stays set until
	  // reSetFishFunc.
	  if(!Global.Instance.IsGamePause&&!IsOverFish)
	  {
	    if(fishLeftTime>0)
	    {
        spAllTime.fillAmount=fishTime/fishLeftTime;
        if(spAllTime.fillAmount>=1)
        {
          IsOverFish=true;
          isNewOverFish=true;
          GamingMannger.Instance.getFishData().FishLeftFunc();
          GamingMannger.Instance.onFuncFishEffect(3);

          gameObject.SetActive(false);
        }
        fishTime+=Time.deltaTime;
	    }
	  }
    if(IsFish)
    {
      if(!Global.Instance.IsGamePause)
      {
        // At most one tick runs per frame, and bigtime grows by secondTime rather than by the real
        // elapsed time, so frames longer than 0.1 s make the bar fill slower than real time.
        if(smalltime>=secondTime)
        {
          if(GamingMannger.Instance.getFishData()!=null)
          {
            // Reloads the capture, attack and escape values when GamingMannger now holds a
            // different fish; these are the same steps reSetFishFunc runs.
            if(_fishID!=GamingMannger.Instance.getFishData().fishId)
            {
              _fishID=GamingMannger.Instance.getFishData().fishId;
              aquatic_info _info=ReadXml.Instance.m_fishInfo[_fishID];
              fishIngTime=_info.capture_time+GamingMannger.Instance.getRoleSkilTime(RoleSkillType.RoleSkillType_Fish);
              attackValue=(float)_info.attack_time/(float)_info.capture_time;
              fishLeftTime=_info.escape_time;
            }
          }
          smalltime=0;
          bigtime+=secondTime;
          // With fishIngTime 6, bigtime is 3.0 after 30 ticks and the bar is half full.
          spFishTime.fillAmount=bigtime/fishIngTime;
          // If there is no longer a fish, the round stops here, even though bigtime and the bar
          // have already advanced.
          if(GamingMannger.Instance.getFishData()==null)
          {
            IsFish=false;
            GamingMannger.Instance.isStartFish=false;
            return;
          }
          // FishAtkType_0 fish never attack. Others attack once, when the fill first reaches
          // attackValue: effect 2 is raised and detimeStartATK arms the fish one second later.
          if(GamingMannger.Instance.getFishData().atkType==FishAtkType.FishAtkType_0)
          {
            IsAtk=false;
          }
          else
          {
        	  if(IsAtk&&spFishTime.fillAmount>=attackValue)
      	    {
              IsAtk=false;
              GamingMannger.Instance.onFuncFishEffect(2);
              StartCoroutine(detimeStartATK());
      	    }
          }
          //播放音效
          if(soundtime>=0.9f)
          {
            if(_sound!=null)
            {
              if(!_sound.isPlaying)
              {
                _sound=AudioManager.Instance.Play(107);
              }
            }
            else
            {
              _sound=AudioManager.Instance.Play(107);
            }
            soundtime=0;
          }
          // E.g. a 440-wide bar at fill 0.5 puts the fish at -220 + 220 = 0.
          Vector3 p_vt=new Vector3(fishStartPotionX+spFishTime.width*spFishTime.fillAmount,0,0);
          Obj_Fish.transform.localPosition=p_vt;
          // Caught: GamingMannger is flagged, the fish is opened and reported, and the panel
          // hides; onAddTime repeats these steps when a tap finishes the bar.
          if(bigtime>=fishIngTime)
          {
            IsFish=false;
            GamingMannger.Instance.isStartFish=false;
            GamingMannger.Instance.isGetLevelFish=true;
            if(GamingMannger.Instance.getFishData()!=null)
            {
              logBeforeDistance=-1;
              bool b = true;
              // In adventure mode OpenFish is called once with true. Otherwise it is first called
              // without the flag, and called again with true only if that returns true; the first
              // call's result goes to onFuncFishScessfull.
              if(Global.Instance.currentGameModelType == GameModelType.GameModelType_Adventure)
              {
                b = Singleton<FishSystem>.GetInstance().OpenFish(GamingMannger.Instance.getFishData().fishId, true);
              }
              else
              {
                b = Singleton<FishSystem>.GetInstance().OpenFish(GamingMannger.Instance.getFishData().fishId);
                if(b)
                {
                  Singleton<FishSystem>.GetInstance().OpenFish(GamingMannger.Instance.getFishData().fishId, true);
                }
              }
              GamingMannger.Instance.onFuncFishScessfull(GamingMannger.Instance.getFishData().fishId,b);
              GamingMannger.Instance.getFishData().onSetFishShow();
              GamingMannger.Instance.getFishData().FishIingEffect(false);
              // Rearms the panel for the next fish with isNewOverFish true, so taps stay blocked;
              // this also turns IsFish back on and plays the fishing action.
              reSetFishFunc(true,true);
            }
            // Must come after the reset, which ends with playFishAction, so that the player ends
            // up idle.
            GamingMannger.Instance.playerControl.playIdleAction();
            GamingMannger.Instance.setTaskData(1,-1,8,1);
            isNewOverFish=true;
            gameObject.SetActive(false);
          }
        }
        // The timers grow every unpaused frame; soundtime and alltime keep running across ticks.
        smalltime+=Time.deltaTime;
        alltime+=Time.deltaTime;
        soundtime+=Time.deltaTime;
      }
    }
	}
  
  /// <summary>
  /// After one second, arms the current fish's attack only if the fish bar background is fully
  /// opaque; textUI is hidden either way.
  /// </summary>
  IEnumerator detimeStartATK()
  {
    yield return new WaitForSeconds(1.0f);
    GamingFishItem _item=GamingMannger.Instance.getFishData();
    if(_item!=null&&fishBg.alpha>=1f)
    {
      _item.IsAtk=true;
    }
    GamingMannger.Instance.textUI.SetActive(false);
  }
  
  //重置鱼操作
  public void reSetFishFunc(bool IsOpen=true,bool _IsOverFish=false)
  {
    // IsOpen can only switch IsFish on, so false leaves a running round running; FishPotionType_3
    // fish force it off.
    if(!IsFish){IsFish=IsOpen;}
    if(GamingMannger.Instance.getFishData()!=null&&GamingMannger.Instance.getFishData().potionType==FishPotionType.FishPotionType_3)
    {
      IsFish=false;
    }
    if(GamingMannger.Instance.getFishData()!=null)
    {
      if(_fishID!=GamingMannger.Instance.getFishData().fishId)
      {
        _fishID=GamingMannger.Instance.getFishData().fishId;
        aquatic_info _info=ReadXml.Instance.m_fishInfo[_fishID];
        fishIngTime=_info.capture_time+GamingMannger.Instance.getRoleSkilTime(RoleSkillType.RoleSkillType_Fish);
        attackValue=(float)_info.attack_time/(float)_info.capture_time;
        fishLeftTime=_info.escape_time;
      }
    }
    IsOverFish=false;
    Vector3 p_vt=new Vector3(fishStartPotionX,0,0);
    Obj_Fish.transform.localPosition=p_vt;
    spFishTime.fillAmount=0;
    spAllTime.fillAmount=0;
    smalltime=0;
    bigtime=0;
    fishTime=0;
    logClickScreenCount=0;
    IsAtk=true;
    fishBg.gameObject.SetActive(true);
    spAllTime.gameObject.SetActive(true);
    isNewOverFish=_IsOverFish;
    float l_pansontance=0;
    GamingMannger sMgr=GamingMannger.Instance;
    if(GamingMannger.Instance.getFishData()!=null)
    {
      if(GamingMannger.Instance.getFishData().fishLevelType!=FishLevelType.FishLevelType_0)
      {
        // Fish of any level type other than FishLevelType_0 add 15 to the recorded distance.
        l_pansontance=15;
      }
    }
    logBeforeDistance=sMgr.smallLevelParent.position.z+l_pansontance;
    laClickCount.gameObject.SetActive(false);

    // FishLevelType_1 fish hide the catch button entirely. Otherwise the button is shown only when
    // IsOpen is true and left as it was when it is false.
    if(GamingMannger.Instance.getFishData()!=null&&GamingMannger.Instance.getFishData().fishLevelType==FishLevelType.FishLevelType_1)
    {
      buttonCatchFish.SetActive(false);
    }
    else if(IsOpen)
    {
      setButtonCatchFishData(true);
    }
    GamingMannger.Instance.playerControl.playFishAction();
  }

  /// <summary>
  /// Halts catch progress and disables the button but keeps the bars and timers; the escape bar in
  /// Update keeps filling.
  /// </summary>
  public void pauseFish()
  {
    IsFish=false;
    if(GamingMannger.Instance.getFishData()!=null)
    {
      GamingMannger.Instance.getFishData().playFishIdleAction();
    }
    GamingMannger.Instance.playerControl.playIdleAction();
    setButtonCatchFishData(false);
  }
  /// <summary>
  /// Like pauseFish, but also hides both bars and does not change the fish's own animation.
  /// </summary>
  public void stopFish()
  {
    IsFish=false;
    if(fishBg!=null){fishBg.gameObject.SetActive(false);}
    if(spAllTime!=null){spAllTime.gameObject.SetActive(false);}
    GamingMannger.Instance.playerControl.playIdleAction();
    setButtonCatchFishData(false);
  }
  //大的关卡里面记录时间继续音效
  public void goOnFish(bool IsYinshen)
  {
    if(IsYinshen)
    {
      StartCoroutine(DetimeGoonFish());
    }
    else
    {
      IsFish=true;
      if(GamingMannger.Instance.getFishData()!=null&&GamingMannger.Instance.getFishData().potionType==FishPotionType.FishPotionType_3)
      {
        IsFish=false;
      }
    }

    if(GamingMannger.Instance.getFishData()!=null&&GamingMannger.Instance.getFishData().fishLevelType==FishLevelType.FishLevelType_1)
    {
      buttonCatchFish.SetActive(false);
    }
    else
    {
      setButtonCatchFishData(true);
    }
  }
  IEnumerator DetimeGoonFish()
  {
    yield return new WaitForSeconds(1.0f);
    if(GamingMannger.Instance.getFishData()!=null)
    {
      GamingMannger.Instance.getFishData().openFishInvisible(true);
    }
    IsFish=true;
    if(GamingMannger.Instance.getFishData()!=null&&GamingMannger.Instance.getFishData().potionType==FishPotionType.FishPotionType_3)
    {
      IsFish=false;
    }
  }

  public void fishballFunc()
  {
    if(GamingMannger.Instance.getFishData()!=null)
    {
      GamingMannger.Instance.getFishData().playFishBallAction();
    }
  }

  //设置点击人数
  public void onSetClickCount(int _Clickcount)
  {


  }
  //是否显示点击box
  public void onBoxShow(bool IsShow)
  {
  }

  //点击
  void onClickFunc(GameObject p_t)
  {
    // Each box tap, made while unpaused and with the round open, adds 0.3 s of progress and spawns
    // a tap effect.
    if(!Global.Instance.IsGamePause)
    {
      if(!isNewOverFish)
      {
        AudioManager.Instance.playButtonClick(1);
        logClickScreenCount++;
        onSetClickCount(logClickScreenCount);
        onAddTime(0.3f);
        //在坐标点 产生效果
        GameObject p_gameobj=GamingMannger.Instance.GetPrefFunc("dianjiEffect",effcctparent);
        // Converts the mouse position to screen-centred coordinates, e.g. a tap at (100, 50) on an
        // 800x600 screen gives (-300, -250).
        Vector3 effectpotion=new Vector3(Input.mousePosition.x-Screen.width/2,Input.mousePosition.y-Screen.height/2,0);

        p_gameobj.transform.localPosition=effectpotion;
      }
    }
  }
  
  /// <summary>
  /// Adds progress directly, so a tap can finish the catch between Update ticks; isNewOverFish is
  /// set first, which stops the steps from running again.
  /// </summary>
  public void onAddTime(float _addtime)
  {
    if(isNewOverFish){return;}
    bigtime+=_addtime;
    spFishTime.fillAmount=bigtime/fishIngTime;
    Vector3 p_vt=new Vector3(fishStartPotionX+spFishTime.width*spFishTime.fillAmount,0,0);
    Obj_Fish.transform.localPosition=p_vt;
    if(bigtime>=fishIngTime)
    {
      isNewOverFish=true;
      GamingMannger.Instance.isGetLevelFish=true;
      IsFish=false;
      if(GamingMannger.Instance.getFishData()!=null)
      {
        logBeforeDistance=-1;
        bool b = true;
        if(Global.Instance.currentGameModelType == GameModelType.GameModelType_Adventure)
        {
          b = Singleton<FishSystem>.GetInstance().OpenFish(GamingMannger.Instance.getFishData().fishId, true);
        }
        else
        {
          b = Singleton<FishSystem>.GetInstance().OpenFish(GamingMannger.Instance.getFishData().fishId);
          if(b)
          {
            Singleton<FishSystem>.GetInstance().OpenFish(GamingMannger.Instance.getFishData().fishId, true);
          }
        }
        GamingMannger.Instance.onFuncFishScessfull(GamingMannger.Instance.getFishData().fishId,b);
        GamingMannger.Instance.getFishData().onSetFishShow();
        GamingMannger.Instance.getFishData().FishIingEffect(false);
        reSetFishFunc(true,true);
      }
      GamingMannger.Instance.playerControl.playIdleAction();
      GamingMannger.Instance.setTaskData(1,-1,8,1);
      gameObject.SetActive(false);
    }
  }

  /// <summary>
  /// Plays sound 111, places a world effect 0.2 above the current fish, then plays the fish's ball
  /// action; does nothing once the round is over.
  /// </summary>
  public void FishBallAtkEffect()
  {
    if(isNewOverFish){return;}
    AudioManager.Instance.Play(111);
    GameObject p_gameobj=GamingMannger.Instance.GetPrefFunc("dianjiEffectWorld",effcctworldparent);
    Vector3 id=GamingMannger.Instance.getFishData().getFishPotion();
    p_gameobj.transform.position=new Vector3(id.x,id.y+0.2f,id.z);
    fishballFunc();
  }

  /// <summary>
  /// Spawns the catch effect under the fish's parent, at the fish's position.
  /// </summary>
  void CatchFishEffect()
  {
    Vector3 id=GamingMannger.Instance.getFishData().getFishPotion();
    GameObject p_gameobj=GamingMannger.Instance.GetPrefFunc("fisheffect",GamingMannger.Instance.getFishData().transform.parent);
    p_gameobj.transform.position=id;
  }

  /// <summary>
  /// Each catch-button tap adds 0.1 s and replays the fishing action and effect; once the round is
  /// over, onAddTime ignores the tap, but the effect still spawns.
  /// </summary>
  void onClickCatchFishFunc(GameObject p_t)
  {
    if(Global.Instance.IsGamePause){return;}
    AudioManager.Instance.playButtonClick(0.5f);
    logClickScreenCount++;
    onSetClickCount(logClickScreenCount);
    onAddTime(0.1f);
    GamingMannger.Instance.playerControl.playFishAction();
    CatchFishEffect();
    // The hand hint hides after the first tap and comes back when the button is shown again.
    if(clickHand.activeSelf)
    {
      clickHand.SetActive(false);
    }
  }

  /// <summary>
  /// Hiding only disables the button and its hand hint and leaves the button object active; only
  /// FishLevelType_1 fish deactivate it.
  /// </summary>
  void setButtonCatchFishData(bool Isshow)
  {
    if(Isshow)
    {
      buttonCatchFish.SetActive(true);
      buttonCatchFish.GetComponent<UIButton>().isEnabled=true;
      clickHand.SetActive(true);
    }
    else
    {
      buttonCatchFish.GetComponent<UIButton>().isEnabled=false;
      clickHand.SetActive(false);
    }
  }

  /// <summary>
  /// Reports whether the current round has finished, by catch, by escape, or by a reset marked
  /// over.
  /// </summary>
  public bool getFishOver()
  {
    return isNewOverFish;
  }
}
