/*
 * Drives the player boat during each physics step. It moves the boat forward along z at a speed
 * scaled by the global speed multiplier, and steers it sideways toward the x where a screen ray
 * from the pressed pointer hits. It also tilts the child model "hero1" with iTween rotations.
 * Trigger and collision callbacks set shared flags (isQiao, IsLeftQiao, IsTanHang, IsGoInGuiDao,
 * IsMove, isIceState), and FixedUpdate reads them, mostly through TanHuangQiaoFlyFunc, which lifts
 * y along a parabola after a launch. Awake and Start cache the children, components and effects
 * that later methods use without null checks, so they must run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class GameControl : MonoBehaviour
{
    /// <summary>
    /// When false, the steering target is clamped to the narrower moveMin..moveMax range that
    /// SetMaxData sets after a side hit on an obstacle, instead of the full
    /// boundaryMin..boundaryMax. Trigger exit from any obstacle and the end of the death sequence
    /// set it back to true.
    /// </summary>
    private bool IsMove = true;

    //移动
    public Camera NGUICamera;
    /// <summary>
    /// Rigidbody on this object. Collision handling turns its gravity on, setPlayerState switches
    /// isKinematic, and freezepotionYRole rewrites its constraints.
    /// </summary>
    private Rigidbody _rigidbady;
    /// <summary>
    /// Legacy Animation found under hero1. It plays the queued "before"/"after" clips, and the
    /// death sequence moves and spins it.
    /// </summary>
    private Animation _roleAnimator;
    /// <summary>
    /// Plays and queries the named clips Idle3, Jump1, Jump2, Fish, Idle1 and Delth2 on the model.
    /// </summary>
    private ToolsRoleAction _roleAnimator1;
    /// <summary>
    /// Child "hero1". All tilt rotations and the hurt scale tween act on it, while forward and
    /// sideways movement act on this object's own transform.
    /// </summary>
    private Transform T_transform;
    /// <summary>
    /// First child of hero1/motorboat. The death sequence sends it flying and then puts it back at
    /// the local origin.
    /// </summary>
    private GameObject _motorbota;

    private bool isPress = false;
    private float _force = 40.0f;
    private BoxCollider _boxcollider;
    /// <summary>
    /// True while airborne after a ramp, a guide rail or the JiaoShi obstacle, and cleared on water
    /// landing. The tilt methods read it to keep the -30 climbing pitch.
    /// </summary>
    private bool isQiao = false;
    private Coroutine t_rolemovecorou;

    /// <summary>
    /// Set by OpenIceState and cleared by detimeIce one second later. While true, both steering
    /// methods hand sideways motion to onSetIceFunc.
    /// </summary>
    public bool isIceState = false;

    /// <summary>
    /// One-step launch signal. Leaving a ramp or rail sets it, and TanHuangQiaoFlyFunc consumes it
    /// on the next step by recording the launch point, starting the arc and clearing it.
    /// </summary>
    public bool IsLeftQiao = false;
    /// <summary>
    /// Makes onSetIceFunc raise the slide speed to magnitude 1 only once per ice period; detimeIce
    /// clears it.
    /// </summary>
    private bool IsAgainGoinIce = false;
    /// <summary>
    /// Last signed sideways step from normal steering. During ice it is reused as the decaying
    /// slide velocity.
    /// </summary>
    private float logBeforeSpeed = 0.0f;
    // 1 代表右 -1 代表左 0 回正
    private int rolerotionType = 0;

    /// <summary>
    /// Overwritten on every steering step as 0.3 * (speed + 2) / 3, so a total speed multiplier of
    /// 1 gives 0.3 and a multiplier of 4 gives 0.6.
    /// </summary>
    public float MoveMaxSpeed = 1.2f;

    /// <summary>
    /// Narrowed right limit used while IsMove is false; it starts equal to boundaryMax.
    /// </summary>
    private float moveMax;
    /// <summary>
    /// Narrowed left limit used while IsMove is false; it starts equal to boundaryMin.
    /// </summary>
    private float moveMin;
    /// <summary>
    /// Full steering range is x from -1.22 to 5.22 in world space.
    /// </summary>
    private float boundaryMax = 5.22f;
    private float boundaryMin = -1.22f;

    private GameObject obj_fish; //hero1下钓鱼的模型对象
    /// <summary>
    /// Id of the fish being fished. OnTriggerEnter compares it with a touched fish to tell a repeat
    /// touch of the same fish from a new one.
    /// </summary>
    private string fishingId = string.Empty;

    private float logPotionX = 0f;

    /// <summary>
    /// Set while staying in contact with an obstacle collider (except under rocket) and cleared on
    /// any collision exit.
    /// </summary>
    private bool IsStateQiao = false;

    /// <summary>
    /// Last pointer position handed out by getPlayerMousePotion. Steering stores the screen
    /// position, while a press in the drag mode stores the world hit point, reduced to x and y.
    /// </summary>
    private Vector2 logPlayerMousePotion = Vector2.zero;

    private GameObject effectXuanYun; //眩晕效果

    private float dietolltime = 5f;

    /// <summary>
    /// Last single-pointer screen position seen by either steering method.
    /// </summary>
    private Vector3 logBeforePotion;

    //加速度特效
    private GameObject addSpeedEffect;

    /// <summary>
    /// Allows the arc code to write y. Water landing clears it, except on the first contact after a
    /// spring launch.
    /// </summary>
    private bool IsGoOnY = false;
    /// <summary>
    /// Set when a ramp arc starts so the second half of TanHuangQiaoFlyFunc keeps computing y; ramp
    /// and rail collisions reset it.
    /// </summary>
    private bool IsGonIn = false;

    /// <summary>
    /// Child "Special_water" spray. It is hidden while airborne and shown again on water landing.
    /// </summary>
    private GameObject obj_shuihua;

    private Vector3 _speed = new Vector3(10f, 0, 0);
    /// <summary>
    /// World position where the current arc began; the distance along z from it drives the arc
    /// height.
    /// </summary>
    private Vector3 QiaoPotion = Vector3.zero;
    /// <summary>
    /// Copy of the launch point whose y is the base height each arc adds its offset to.
    /// </summary>
    private Vector3 QiaoPotion1 = Vector3.zero;
    /// <summary>
    /// Layer mask for the forward raycast in OnTriggerEnter.
    /// </summary>
    private LayerMask mask = 4;

    // 倒鬼台控制参数
    private AudioSource _DaoGuiSound;
    /// <summary>
    /// Child "effect_baoxiang", shown while riding a guide rail. While it is active,
    /// roleDeviationRestore leaves the tilt alone.
    /// </summary>
    private GameObject _DaoGuiEffect;
    /// <summary>
    /// When true, both steering methods ignore the pointer. Rail entry sets it and rail exit clears
    /// it, through IsStopControl.
    /// </summary>
    private bool _isStopControl = false;
    /// <summary>
    /// Set when the trigger meets Obstacle_JieYinDaoGui. Rail collisions only tilt and launch when
    /// it is set, and leaving Obstacle_ChangDaoGui clears it.
    /// </summary>
    private bool IsGoInGuiDao = false;
    /// <summary>
    /// Random 50/50 choice that flips both the rail yaw tilt (18 or -18) and the rail effect
    /// rotation (-130 or 130).
    /// </summary>
    private bool IsDaoGuiEffectLeft = false;
    /// <summary>
    /// True while off the water. Steering divides its step and cap by 3 while it is set, and water
    /// landing clears it.
    /// </summary>
    public bool IsInSky = false;
    /// <summary>
    /// Set at an arc's high point to pitch the nose down to 30. While set, the tilt methods keep
    /// pitch 30 and roleDeviationRestore returns early.
    /// </summary>
    private bool IsRoleDown = false;
    /// <summary>
    /// Makes the high-point pitch change run once per arc; every launch clears it.
    /// </summary>
    private bool IsGoInHighPoint = false;
    private GameObject Special_10; //加速特效
    private GameObject CitieEffect; //磁铁特效

    /// <summary>
    /// 1 after a spring launch and reset to 0 on landing. Both values currently spawn the same
    /// splash effect.
    /// </summary>
    private int LuoShuiType = 0;
    //音效
    private AudioSource _sound;

    /// <summary>
    /// Number of 109-unit track segments already reported; playerForwardFunc raises it by at most
    /// one per step.
    /// </summary>
    private int logMoveIndex = 0;

    private UIPlayTween _tweenRotion;

    //分水线特效
    public GameObject[] QiaoAddSpeedEffect;

    // 洒水类型
    private GameObject water_shuihua1;
    private GameObject water_shuihua2;
    private GameObject water_shuihua3;

    //新手玩法数据
    private NewTeachData _teachData = null;

    /// <summary>
    /// Read once in Awake from the settings. True picks playerNewMoveFunc (drag relative to press)
    /// and false picks playerMoveFunc (follow the pointer).
    /// </summary>
    private bool IsUseNewPlay = false;
    /// <summary>
    /// Set by the Obstacle_JiaoShi trigger and selects the short, steep arc. Water landing and
    /// obstacle collisions clear it.
    /// </summary>
    private bool IsJiaoShi = false;

    //新移动数据
    private float moveSpeed = 0F;
    private float deitme = 0;

    private float logLeftY = 0f;
    private bool IsDaQiao = false;
    /// <summary>
    /// Set by PlayJumpAction so each arc schedules the jump clip once; every launch clears it.
    /// </summary>
    private bool IsPlayJumpAction = false;

    /// <summary>
    /// Cleared at the start of each unpaused FixedUpdate and set by steering while the button is
    /// held. The restore timer in FixedUpdate uses it to detect steps without steering.
    /// </summary>
    private bool IsGoingCorl = false;
    /// <summary>
    /// Seconds without steering. With Unity's default 0.02 s step, the first idle step sees 0 and
    /// adds 0.02, and the second passes the 0.01 check and straightens the tilt.
    /// </summary>
    private float GoingCorltime = 0;

    /// <summary>
    /// Result of the forward obstacle raycast in OnTriggerEnter.
    /// </summary>
    private RaycastHit hit;
    //落水特效
    private GameObject luoshouEffect;
    private GameObject luoshouEffectBig;

    /// <summary>
    /// Last absolute z sent to SetPlayerDistance. A new value is sent only after advancing more
    /// than 1 unit.
    /// </summary>
    private float logtransformZ = 0f;

    private Coroutine _roleresetResetore;
    /// <summary>
    /// True while flying from an air spring. It drives the first arc in TanHuangQiaoFlyFunc, and
    /// water landing after it restarts the delayed energy call.
    /// </summary>
    private bool IsTanHang = false;
    /// <summary>
    /// Marks a spring launch so the first water contact afterwards keeps IsGoOnY, then clears
    /// itself.
    /// </summary>
    private bool IsgoinTanHuang = false;
    private Vector3 TanhuangRolePotion = Vector3.zero;
    private Vector2 logMousePotion = Vector2.zero;

    /// <summary>
    /// Guide rail entry and exit use this property to lock and unlock steering.
    /// </summary>
    public bool IsStopControl
    {
        get
        {
            return _isStopControl;
        }
        set
        {
            _isStopControl = value;
        }
    }

    /// <summary>
    /// Caches components and named children. Transform.Find returns null for a missing child, so
    /// the .gameObject calls here throw unless hero1, effect_baoxiang, citie and effect_xuanyun
    /// exist. The movement setting is read only here, so changing it later does not affect this
    /// instance.
    /// </summary>
    void Awake()
    {
        _rigidbady = gameObject.GetComponent<Rigidbody>();
        _boxcollider = gameObject.GetComponent<BoxCollider>();
        T_transform = transform.Find("hero1");
        _DaoGuiEffect = transform.Find("effect_baoxiang").gameObject;
        CitieEffect = transform.Find("citie").gameObject;
        effectXuanYun = transform.Find("effect_xuanyun").gameObject;
        moveMax = boundaryMax;
        moveMin = boundaryMin;
        _tweenRotion = transform.Find("hero1").GetComponent<UIPlayTween>();

        IsUseNewPlay = Singleton<SetSystem>.GetInstance().Move;
    }

    // Use this for initialization
    void Start()
    {
        // Depends on T_transform found in Awake; Unity runs Awake before Start.
        _roleAnimator = T_transform.GetComponentInChildren<Animation>();
        _roleAnimator1 = T_transform.GetComponentInChildren<ToolsRoleAction>();
        obj_shuihua = transform.Find("Special_water").gameObject;

        water_shuihua1 = obj_shuihua.transform.Find("Special_01a").gameObject;
        water_shuihua2 = obj_shuihua.transform.Find("Special_01").gameObject;
        water_shuihua3 = obj_shuihua.transform.Find("Special_01c").gameObject;

        // Throws if hero1/motorboat is missing or has no children.
        _motorbota = T_transform.Find("motorboat").GetChild(0).gameObject;
        // Starts the model at zero local rotation so the tilt tweens start from upright.
        _roleAnimator.transform.localRotation = Quaternion.Euler(Vector3.zero);

        _roleAnimator1.Play("Idle3", false);

        // Enables one spray variant chosen by mortorWaterType; any value other than 2 or 3 falls
        // back to the first.
        onSetWaterHuaType();

        moveSpeed = GameDefine.MOVE_SPEED;

        // Cached here; FixedUpdate fetches it again on every paused step.
        _teachData = GamingMannger.Instance.getNewTeachData;
    }

    /// <summary>
    /// While paused, only the teaching movement steps run. Otherwise each step moves forward,
    /// steers unless the pointer is over UI, straightens the tilt after idling, applies arcs and
    /// resets the idle animation.
    /// </summary>
    void FixedUpdate()
    {
        if (Global.Instance.IsGamePause)
        {
            _teachData = GamingMannger.Instance.getNewTeachData;
            // Each teaching step waits for x to pass a threshold: first left to -1.3 or less, then
            // right to 1.6 or more, then back to 0.3 or less. Reaching one marks it done, clears
            // IsOverMoveStep so steering stops until the teaching flow sets it again, schedules a
            // tilt restore and returns.
            if (Global.Instance.getIsGoInTeachLevel && _teachData.IsOverMoveStep)
            {
                //新手移动教学步骤
                if (!_teachData.IsOverMoveStep1)
                {
                    if (transform.localPosition.x <= -1.3f)
                    {
                        _teachData.IsOverMoveStep1 = true;
                        _teachData.IsOverMoveStep = false;
                        if (resetPotionCoroutin == null)
                        {
                            resetPotionCoroutin = StartCoroutine(detimeroledeviateionResete());
                        }
                        GamingMannger.Instance.onSetNewTeachFunc(NewTeachType.TeachStep11);
                        AudioManager.Instance.Play(116, 0.55f);
                        return;
                    }
                }
                else
                {
                    if (_teachData.IsOverMoveStep1 && !_teachData.IsOverMoveStep2)
                    {
                        if (transform.localPosition.x >= 1.6f)
                        {
                            _teachData.IsOverMoveStep2 = true;
                            _teachData.IsOverMoveStep = false;
                            if (resetPotionCoroutin == null)
                            {
                                resetPotionCoroutin = StartCoroutine(detimeroledeviateionResete());
                            }
                            GamingMannger.Instance.onSetNewTeachFunc(NewTeachType.TeachStep12);
                            AudioManager.Instance.Play(116, 0.55f);
                            return;
                        }
                    }

                    if (_teachData.IsOverMoveStep2 && !_teachData.IsOverMoveStep3)
                    {
                        if (transform.localPosition.x <= 0.3f)
                        {
                            GamingMannger.Instance.onSetNewTeachFunc(NewTeachType.TeachStep13);
                            _teachData.IsOverMoveStep3 = true;
                            _teachData.IsOverMoveStep = false;
                            if (resetPotionCoroutin == null)
                            {
                                resetPotionCoroutin = StartCoroutine(detimeroledeviateionResete());
                            }
                            AudioManager.Instance.Play(116, 0.55f);
                            return;
                        }
                    }
                }

                // Steering runs during the pause only while a teaching step is pending.
                playerStartMove();
            }

            return;
        }

        #region 人物运动相关

        // Forward motion runs before steering so both apply in the same step.
        playerForwardFunc();

        // Cleared before steering so the idle check below knows whether steering ran this step.
        IsGoingCorl = false;

        // A hovered object other than "UI Root" or "Buttonenergy" means the pointer is over a UI
        // element. Steering is skipped, the tilt is straightened and the press acceleration ramp
        // is reset.
        if (UICamera.hoveredObject != null)
        {
            if (UICamera.hoveredObject.name != "UI Root" && UICamera.hoveredObject.name != "Buttonenergy") //null for no object under touch/mouse.
            {
                //滑动效果向正把值也归正
                rolerotionType = 2;
                roleDeviationRestore();

                logbeforeMoveSpeed = 0f;
                IsClickMove = false;
            }
            else
            {
                playerStartMove();
                if (GamingMannger.Instance)
                {
                    // Registers this object as the player on every step that steers.
                    GamingMannger.Instance.playerRole = gameObject;
                }
            }
        }
        else
        {
            playerStartMove();
            if (GamingMannger.Instance)
            {
                GamingMannger.Instance.playerRole = gameObject;
            }
        }


        // After steering stops, the tilt is straightened every other step (see GoingCorltime)
        // until steering resumes.
        if (!IsGoingCorl)
        {
            if (GoingCorltime >= 0.01f)
            {
                rolerotionType = 2;
                GoingCorltime = 0;
                roleDeviationRestore();
            }
            GoingCorltime += Time.fixedDeltaTime;
        }

        // Arcs run after steering, so y comes from the arc while x still follows the pointer.
        TanHuangQiaoFlyFunc();

        #endregion

        // Requests Idle3 on every step in which no jump or fishing clip is playing.
        if (!_roleAnimator1.IsPlaying("Jump1") && !_roleAnimator1.IsPlaying("Jump2") && !_roleAnimator1.IsPlaying("Fish"))
        {
            _roleAnimator1.Play("Idle3", false);
        }

        // Releasing any mouse button resets the ramp, so the next press accelerates from zero
        // again.
        if (Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1) || Input.GetMouseButtonUp(2))
        {
            logbeforeMoveSpeed = 0f;
            IsClickMove = false;
        }
    }

    /// <summary>
    /// Shows hero1 again after 0.25 s.
    /// </summary>
    IEnumerator deitmeDieState()
    {
        yield return new WaitForSeconds(0.25f);
        T_transform.gameObject.SetActive(true);
    }

    IEnumerator detimestopaciton()
    {
        yield return new WaitForSeconds(0.2f);
    }



    #region 碰撞监听
    /// <summary>
    /// Ignored while paused; handles items, obstacles, fish and fish balls by tag.
    /// </summary>
    void OnTriggerEnter(Collider collisionInfo)
    {
        if (Global.Instance.IsGamePause)
        {
            return;
        }

        if (collisionInfo.gameObject.CompareTag("Untagged"))
        {

        }
        else if (collisionInfo.gameObject.CompareTag("Items"))
        {
            GamePropMannger t_pro = collisionInfo.GetComponent<GamePropMannger>();
            if (t_pro)
            {
                t_pro.SetProCollisionFunc();
                return;
            }
        }
        else if (collisionInfo.gameObject.CompareTag("Obstacle"))
        {
            GameObstacle t_get = collisionInfo.GetComponentInParent<GameObstacle>();

            int t_type = 1; //Trigger为1 碰撞为2

            // Casts 3 units forward. If the first hit is this trigger, the contact counts as a
            // pass-through (1). A different hit or no hit counts as a side hit (2), and unless a
            // rocket is active it narrows the steering range toward the side the boat is on.
            if (Physics.Raycast(transform.position, Vector3.forward, out hit, 3, mask.value)) // 查找到前面Obstacle            
            {
                if (collisionInfo.gameObject == hit.collider.gameObject)
                {
                    t_type = 1;
                }
                else
                {
                    t_type = 2;
                    if (!GamingMannger.Instance.IsRocket)
                    {
                        IsMove = false;
                        SetMaxData(collisionInfo.transform.position);
                    }
                }
            }
            else
            {
                t_type = 2;
                if (!GamingMannger.Instance.IsRocket)
                {
                    IsMove = false;
                    SetMaxData(collisionInfo.transform.position);
                }
            }

            // Type-specific handling. Most types override the kind to 1 and restore the full
            // range, whatever the raycast decided.
            if (t_get)
            {
                // Air spring. Stops a pending detimeJumpAddSpeed so its delayed energy call does
                // not run during the new flight, marks the splash type, launches through
                // AirSpringMatFunc, counts the task and hides the spray. It returns before
                // setObstacleColliderFunc is called.
                if (t_get.type == TypeObstacle.Obstacle_KongZhongTanHuangDian || t_get.type == TypeObstacle.Obstacle_KongZhongTanHuangDian)
                {
                    t_type = 1;
                    float t_number = 100;
                    if (t_get.type == TypeObstacle.Obstacle_KongZhongTanHuangDian)
                    {
                        t_number = 50;
                    }

                    if (_jumpAddSpeedCoroutine != null)
                    {
                        StopCoroutine(_jumpAddSpeedCoroutine);
                        _jumpAddSpeedCoroutine = null;
                    }

                    LuoShuiType = 1;
                    AirSpringMatFunc(t_number);
                    t_get.tanObstacleAni();

                    IsMove = true;

                    GamingMannger.Instance.setTaskData((int)FunctionType.obstacle, (int)t_get.type, (int)TaskBaseType.task_obstraint_many, 1);

                    obj_shuihua.SetActive(false);

                    return;
                }
                else if (t_get.type == TypeObstacle.Obstacle_HaiOuDan || t_get.type == TypeObstacle.Obstacle_ShuiLei || t_get.type == TypeObstacle.Obstacle_JiuShengQuan)
                {
                    t_type = 1;
                    IsMove = true;
                }
                else if (t_get.type == TypeObstacle.Obstacle_YiDongBingKuai || t_get.type == TypeObstacle.Obstacle_BingKuai)
                {
                    OpenIceState();
                    t_type = 1;
                    IsMove = true;
                }
                else if (t_get.type == TypeObstacle.Obstacle_ChangTiaoTai || t_get.type == TypeObstacle.Obstacle_XiaoTiaoTai || t_get.type == TypeObstacle.Obstacle_DaTiaoTai)
                {
                    t_type = 1;
                    IsMove = true;
                }
                else if (t_get.type == TypeObstacle.Obstacle_JieYinDaoGui)
                {
                    IsGoInGuiDao = true;
                    transform.position = new Vector3(t_get.transform.position.x, transform.position.y, transform.position.z);

                    if (t_get.GetMessBox())
                    {
                        t_get.GetMessBox().enabled = true;
                    }

                    IsStopControl = true;
                    ShowGuiDaoEffect(true);
                    return;
                }
                else if (t_get.type == TypeObstacle.Obstacle_JiaoShi)
                {
                    t_type = 2;
                    isQiao = true;
                    logLeftY = transform.position.y;
                    IsLeftQiao = true;
                    IsJiaoShi = true;
                    return;
                }
                else if (t_get.type == TypeObstacle.Obstacle_ChangScene)
                {
                    // Passes the offset inside the current 109-unit segment; for example, z 250
                    // gives 250 % 109 = 32.
                    GamingMannger.Instance.LoadNewScene(false, collisionInfo.name, transform.position.z % 109);
                }
                else if(t_get.type == TypeObstacle.Obstacle_RoleCoin1)
                {
                    GamingMannger.Instance.createRoleCoinFunc(0);
                }
                else if(t_get.type == TypeObstacle.Obstacle_RoleCoin2)
                {
                    GamingMannger.Instance.createRoleCoinFunc(1);
                }
            }

            // Reports the final kind to the obstacle: 1 for pass-through, 2 for a hit.
            t_get.setObstacleColliderFunc(t_type);
        }
        else if (collisionInfo.gameObject.CompareTag("fish"))
        {
            // The first fish touched sets up the fishing data and UI and starts its fishing
            // animation.
            if (obj_fish == null)
            {
                GamingMannger.Instance.onSetInitFishData(collisionInfo.gameObject);
                GamingMannger.Instance.onInitFishUI(true);
                obj_fish = collisionInfo.gameObject;
                GamingFishItem tempfish = obj_fish.GetComponent<GamingFishItem>();
                if (tempfish)
                {
                    fishingId = tempfish.fishnewId;
                    tempfish.playFishingAction();

                }

                // Triggers the first-fishing teaching step when that flag is set.
                if (GamingMannger.Instance.IsTeachData.IsFirstFishing)
                {
                    GamingMannger.Instance.onSetTeachFunc(TeachType.TeachStep5);
                }
            }
            else
            {
                GamingFishItem tempfishItem = collisionInfo.gameObject.GetComponent<GamingFishItem>();
                // Touching the same fish again only resumes the UI and restarts its fishing action
                // if it has gone back to Idle1. A different fish replaces the current one.
                if (tempfishItem && tempfishItem.fishnewId == fishingId)
                {
                    GamingMannger.Instance.goOnFishUI();

                    if (tempfishItem.getFishAction().IsPlaying("Idle1"))
                    {
                        tempfishItem.playFishingAction();
                    }
                }
                else
                {
                    GamingMannger.Instance.onSetInitFishData(collisionInfo.gameObject);
                    GamingMannger.Instance.onInitFishUI(true);
                    obj_fish = collisionInfo.gameObject;
                    GamingFishItem tempfish = obj_fish.GetComponent<GamingFishItem>();
                    if (tempfish)
                    {
                        fishingId = tempfish.fishnewId;

                        if (tempfishItem.getFishAction().IsPlaying("Idle1"))
                        {
                            tempfish.playFishingAction();
                        }
                    }
                }
            }
        }
        else if (collisionInfo.gameObject.CompareTag("fishball"))
        {
            //hit fishball game propmanager
            GamePropMannger t_pro = collisionInfo.GetComponent<GamePropMannger>();

            // A fish ball opens and returns. A magnet turns its box off and then runs the shared
            // item collision.
            if (t_pro && t_pro.propType == TypeGamingProp.Prop_FishBall)
            {
                t_pro.OpenFishBallFunc();
                return;
            }
            else if (t_pro && t_pro.propType == TypeGamingProp.Prop_FishMagnet)
            {
                t_pro.setBoxFunc(false);
                t_pro.SetProCollisionFunc();
            }
        }
    }

    /// <summary>
    /// Not gated by pause. Leaving any obstacle restores the full steering range, leaving an air
    /// spring hides the spray, and leaving a fish pauses the fishing UI.
    /// </summary>
    void OnTriggerExit(Collider collisionInfo)
    {
        if (collisionInfo.gameObject.CompareTag("Obstacle"))
        {
            if (!IsMove)
            {
                IsMove = true;
            }

            GameObstacle t_get = collisionInfo.GetComponentInParent<GameObstacle>();

            if (t_get.type == TypeObstacle.Obstacle_KongZhongTanHuangDian || t_get.type == TypeObstacle.Obstacle_KongZhongTanHuangDian)
            {
                if (obj_shuihua.activeSelf)
                {
                    obj_shuihua.SetActive(false);
                }
            }
        }
        else if (collisionInfo.gameObject.CompareTag("fish"))
        {
            GamingMannger.Instance.pauseFishUI();
        }
    }
    #endregion

    #region 人物碰撞监听
    /// <summary>
    /// Any collision with a tagged object turns gravity on before the water and obstacle cases are
    /// handled.
    /// </summary>
    void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.gameObject.CompareTag("Untagged"))
        {

        }
        else
        {
            if (_rigidbady)
            {
                _rigidbady.useGravity = true;
                if (collisionInfo.gameObject.CompareTag("water"))
                {
                    // Water contact straightens the tilt. The landing effects below run only when
                    // the contact ends a ramp or spring flight.
                    roleDeviationRestore();
                    if (isQiao || IsTanHang)
                    {
                        if (LuoShuiType == 0)
                        {
                            GamingMannger.Instance.effectCreate("Special_06c", transform.position);
                        }
                        else if (LuoShuiType == 1)
                        {
                            LuoShuiType = 0;
                            GamingMannger.Instance.effectCreate("Special_06c", transform.position);
                        }

                        //音效
                        AudioManager.Instance.Play(115);

                        IsRoleDown = false;
                        // Levels the pitch to 0 and keeps the current yaw and roll.
                        SetRoleRotion(new Vector3(0, T_transform.localEulerAngles.y, T_transform.localEulerAngles.z), 80);
                        IsLeftQiao = false;
                        IsJiaoShi = false;

                        obj_shuihua.SetActive(true);

                        // After a spring flight, restarts the delayed energy call (0.2 s).
                        if (IsTanHang)
                        {
                            if (_jumpAddSpeedCoroutine != null)
                            {
                                StopCoroutine(_jumpAddSpeedCoroutine);
                                _jumpAddSpeedCoroutine = null;
                            }
                            _jumpAddSpeedCoroutine = StartCoroutine(detimeJumpAddSpeed());
                        }

                        // The first water contact after a spring keeps IsGoOnY and only clears the
                        // spring marker; any later landing clears IsGoOnY.
                        if (IsgoinTanHuang)
                        {
                            IsgoinTanHuang = false;
                        }
                        else
                        {
                            IsGoOnY = false;
                        }
                    }
                    IsInSky = false;
                    isQiao = false;
                }
                else if (collisionInfo.gameObject.CompareTag("Obstacle"))
                {
                    // Looks for GameObstacle on the collider, then its parent, then its
                    // grandparent, so obstacle colliders must sit within two levels of it.
                    IsJiaoShi = false;
                    GameObstacle t_get = collisionInfo.gameObject.GetComponent<GameObstacle>();

                    if (!t_get)
                    {
                        t_get = collisionInfo.transform.parent.gameObject.GetComponent<GameObstacle>();
                    }

                    if (!t_get)
                    {
                        t_get = collisionInfo.transform.parent.parent.gameObject.GetComponent<GameObstacle>();
                    }

                    if (t_get)
                    {
                        // Ramps. getIsRockAddSpeed returns false here, so the energy call always
                        // runs. The code then sets the climbing state, counts the task, hides the
                        // spray after 0.2 s and pitches the model to -30.
                        if (t_get.type == TypeObstacle.Obstacle_XiaoTiaoTai || t_get.type == TypeObstacle.Obstacle_DaTiaoTai || t_get.type == TypeObstacle.Obstacle_ChangTiaoTai)
                        {
                            if (!getIsRockAddSpeed())
                            {
                                GamingMannger.Instance.onOpenEnergyFunc();
                            }

                            isQiao = true;
                            IsGonIn = false;
                            IsTanHang = false;
                            IsLeftQiao = false;
                            float t_roleNumber = -30f;

                            LuoShuiType = 0;
                            GamingMannger.Instance.setTaskData((int)FunctionType.obstacle, (int)t_get.type, (int)TaskBaseType.task_obstraint_many, 1);
                            StartCoroutine(DetimeSetPlayerWater());
                            SetRoleRotion(new Vector3(t_roleNumber, T_transform.localEulerAngles.y, T_transform.localEulerAngles.z), 80);
                        }
                        else if (t_get.type == TypeObstacle.Obstacle_JieYinDaoGui || t_get.type == TypeObstacle.Obstacle_ChangDaoGui)
                        {
                            if (!IsGoInGuiDao)
                            {
                                return;
                            }
                            isQiao = true;
                            IsGonIn = false;
                            float t_roleNumber = -30f;
                            GamingMannger.Instance.setTaskData((int)FunctionType.obstacle, (int)t_get.type, (int)TaskBaseType.task_obstraint_many, 1);

                            obj_shuihua.SetActive(false);

                            float t_h_number = -18f;
                            System.Random viewRandom = new System.Random();
                            int viewRandomInt = viewRandom.Next(0, 100);
                            if (viewRandomInt < 50)
                            {
                                IsDaoGuiEffectLeft = true;
                                t_h_number = 18f;
                            }
                            else
                            {
                                IsDaoGuiEffectLeft = false;
                            }

                            SetRoleRotion(new Vector3(t_roleNumber, t_h_number, T_transform.localEulerAngles.z), 80);
                            IsStopControl = true;
                            ShowGuiDaoEffect(true);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Skipped under rocket; staying on an obstacle marks IsStateQiao.
    /// </summary>
    void OnCollisionStay(Collision collisionInfo)
    {
        if (GamingMannger.Instance.IsRocket)
        {
            return;
        }
        if (collisionInfo.gameObject.CompareTag("Obstacle") && _rigidbady)
        {
            IsStateQiao = true;
        }
    }

    /// <summary>
    /// Leaving a ramp records the launch. Leaving an entry rail ends the effect and the control
    /// lock, and launches only if the rail was entered. Leaving a long rail does both and clears
    /// IsGoInGuiDao. Leaving water marks the boat as airborne.
    /// </summary>
    void OnCollisionExit(Collision collisionInfo)
    {
        IsStateQiao = false;
        if (collisionInfo.gameObject.CompareTag("Obstacle") && _rigidbady)
        {
            GameObstacle t_get = collisionInfo.gameObject.GetComponent<GameObstacle>();

            if (!t_get)
            {
                t_get = collisionInfo.transform.parent.gameObject.GetComponent<GameObstacle>();
            }

            if (!t_get)
            {
                t_get = collisionInfo.transform.parent.parent.gameObject.GetComponent<GameObstacle>();
            }

            if (t_get.type == TypeObstacle.Obstacle_XiaoTiaoTai || t_get.type == TypeObstacle.Obstacle_DaTiaoTai || t_get.type == TypeObstacle.Obstacle_ChangTiaoTai || t_get.type == TypeObstacle.Obstacle_JieYinDaoGui)
            {
                if (t_get.type == TypeObstacle.Obstacle_JieYinDaoGui)
                {
                    if (IsGoInGuiDao)
                    {
                        logLeftY = transform.position.y;
                        IsLeftQiao = true;
                    }

                    ShowGuiDaoEffect(false);
                    IsStopControl = false;
                }
                else
                {
                    logLeftY = transform.position.y;
                    IsLeftQiao = true;
                }
            }
            else if (t_get.type == TypeObstacle.Obstacle_ChangDaoGui && IsGoInGuiDao)
            {
                ShowGuiDaoEffect(false);
                IsStopControl = false;
                logLeftY = transform.position.y;
                IsLeftQiao = true;
                IsGoInGuiDao = false;
            }

        }
        else if (collisionInfo.gameObject.CompareTag("water") && _rigidbady)
        {
            IsInSky = true;
        }
    }
    #endregion


    /// <summary>
    /// Hides the spray 0.2 s after a ramp contact.
    /// </summary>
    IEnumerator DetimeSetPlayerWater()
    {
        yield return new WaitForSeconds(0.2f);
        obj_shuihua.SetActive(false);
    }

    #region 人物脱层摆动

    /// <summary>
    /// Tilts right in proportion to speed/max, capped at 1. For example, speed 0.24 with max 0.3
    /// gives a ratio of 0.8, which means yaw 6.4, roll -16 and rotate speed 160. Speeds at or below
    /// 0.2 and repeat calls while already tilted right do nothing. Coming from a left tilt, the
    /// model first snaps to pitch-only.
    /// </summary>
    private void roleRightDeviation(float _speed, float MaxSpeed)
    {
        if (_speed <= 0.2f)
        {
            return;
        }

        float t_nents = _speed / MaxSpeed;
        if (t_nents >= 1f)
        {
            t_nents = 1f;
        }

        float t_zNents = 8 * t_nents;

        float aa_ncents = -20 * t_nents;
        float t_time = 200 * t_nents;
        if (rolerotionType == 1)
        {
            return;
        }

        // Pitch is -30 while climbing, 30 while falling and 0 on water; otherwise the current
        // pitch is kept.
        var t_x = T_transform.localEulerAngles.x;
        if (isQiao && !IsLeftQiao && !IsRoleDown)
        {
            t_x = -30;
        }
        else if (IsRoleDown)
        {
            t_x = 30;
        }
        else if (!isQiao)
        {
            t_x = 0f;
        }
        if (rolerotionType == -1)
        {
            T_transform.localRotation = Quaternion.Euler(new Vector3(t_x, 0, 0));
        }
        SetRoleRotion(new Vector3(t_x, t_zNents, aa_ncents), t_time);
        rolerotionType = 1;
    }

    /// <summary>
    /// Mirror of roleRightDeviation with a lower 0.15 threshold: yaw -8 and roll 20 at full ratio.
    /// Coming from a right tilt, the model snaps to pitch-only first.
    /// </summary>
    private void roleLeftDeviation(float _speed, float MaxSpeed)
    {
        if (_speed <= 0.15f)
        {
            return;
        }

        float t_nents = _speed / MaxSpeed;
        if (t_nents >= 1f)
        {
            t_nents = 1f;
        }

        float t_fNents = -8 * t_nents;
        float l_ncents = 20 * t_nents;

        float t_time = 200 * t_nents;
        if (rolerotionType == -1)
        {
            return;
        }

        var t_x = T_transform.localEulerAngles.x;
        if (isQiao && !IsLeftQiao && !IsRoleDown)
        {
            t_x = -30;
        }
        else if (IsRoleDown)
        {
            t_x = 30;
        }
        else if (!isQiao)
        {
            t_x = 0f;
        }
        if (rolerotionType == 1)
        {
            T_transform.localRotation = Quaternion.Euler(new Vector3(t_x, 0, 0));
        }
        SetRoleRotion(new Vector3(t_x, t_fNents, l_ncents), t_time);
        rolerotionType = -1;
    }

    /// <summary>
    /// Straightens the yaw and roll at rotate speed 120. It is skipped when already straight, while
    /// the rail effect is visible and while nose-down; in the air it keeps the current pitch.
    /// </summary>
    private void roleDeviationRestore()
    {
        if (rolerotionType == 0 || _DaoGuiEffect.activeSelf || IsRoleDown)
        {
            return;
        }
        var t_x = T_transform.localEulerAngles.x;
        if (!isQiao)
        {
            t_x = 0f;
        }

        SetRoleRotion(new Vector3(t_x, 0, 0), 120);

        rolerotionType = 0;
    }

    #endregion

    //人物偏移回正
    private Coroutine resetPotionCoroutin;
    /// <summary>
    /// Clears its handle before restoring so callers can schedule another run.
    /// </summary>
    IEnumerator detimeroledeviateionResete()
    {
        yield return new WaitForSeconds(0.01f);
        resetPotionCoroutin = null;
        roleDeviationRestore();
    }

    #region 人物旋转与还原

    /// <summary>
    /// Speed-based linear rotation of hero1. It skips the tween when the current angles already
    /// equal the target.
    /// </summary>
    public void SetRoleRotion(Vector3 t_vec, float speed = 80.0f)
    {
        if (T_transform.localEulerAngles != t_vec)
        {
            Hashtable t_hashtable = new Hashtable();
            t_hashtable.Add("easeType", iTween.EaseType.linear);
            t_hashtable.Add("speed", speed);
            t_hashtable.Add("rotation", t_vec);
            iTween.RotateTo(T_transform.gameObject, t_hashtable);
        }
    }

    /// <summary>
    /// Time-based variant with an optional delay that can rotate any object.
    /// </summary>
    public void SetRoleRotion(Vector3 t_vec, GameObject _p_t, float time, float delay = 0f)
    {
        if (T_transform.localEulerAngles != t_vec)
        {
            Hashtable t_hashtable = new Hashtable();
            t_hashtable.Add("easeType", iTween.EaseType.linear);
            t_hashtable.Add("time", time);
            t_hashtable.Add("delay", delay);
            t_hashtable.Add("rotation", t_vec);
            iTween.RotateTo(_p_t, t_hashtable);
        }
    }

    #endregion

    #region 人物动作 游戏
    /// <summary>
    /// Drops y to 0 locally, then runs the timed death sequence.
    /// </summary>
    public void playPlayerDie()
    {
        transform.localPosition = new Vector3(transform.localPosition.x, 0, transform.localPosition.z);
        StartCoroutine(detimeDie());
    }

    /// <summary>
    /// Over about 2.5 s: the model flies toward the camera (1 below, 0.4 ahead), Delth2 starts at
    /// 0.5 s, the model drops at 1.7 s, and everything resets at 2.5 s. IsMove is restored only at
    /// the end.
    /// </summary>
    IEnumerator detimeDie()
    {
        roleDeviationRestore(); //人物偏移复原
        _roleAnimator1.Play("Idle1", false);

        float newX = Camera.main.transform.position.x;
        float newZ = Camera.main.transform.position.z;
        float newY = Camera.main.transform.position.y;

        setActionFly(); //摩托飞走

        SetRoleRotion(new Vector3(690, 180, 720), _roleAnimator.gameObject, 1f);
        roleflypotion(new Vector3(newX, newY - 1.0f, newZ + 0.4f), 1f);

        yield return new WaitForSeconds(0.5f);
        _roleAnimator1.Play("Delth2", false);

        yield return new WaitForSeconds(1.2f);

        roleflypotion(new Vector3(newX, newY - 2.6f, newZ - 0.3f), 0.4f, iTween.EaseType.linear);

        yield return new WaitForSeconds(0.8f);

        _roleAnimator.transform.localPosition = Vector3.zero;
        _roleAnimator.transform.localRotation = Quaternion.Euler(Vector3.zero);

        iTween.Stop(_motorbota);
        _motorbota.transform.localPosition = Vector3.zero;
        _motorbota.transform.localRotation = Quaternion.Euler(Vector3.zero);

        IsMove = true;
    }

    /// <summary>
    /// World-position tween of the animated model, easeInQuint by default.
    /// </summary>
    void roleflypotion(Vector3 potion, float time, iTween.EaseType easetype = iTween.EaseType.easeInQuint)
    {
        float speed = 0.5f;
        Hashtable t_hastable = new Hashtable();
        t_hastable.Add("easeType", easetype);
        t_hastable.Add("time", time);
        t_hastable.Add("position", potion);
        iTween.MoveTo(_roleAnimator.gameObject, t_hastable);
    }

    /// <summary>
    /// Moves a single axis: type 1 is x (linear), type 2 is y (linear), and any other value is z
    /// (easeInQuint).
    /// </summary>
    void roleflypotion(float x, float time, int type)
    {
        float speed = 0.5f;
        Hashtable t_hastable = new Hashtable();
        t_hastable.Add("time", time);

        if (type == 1)
        {
            t_hastable.Add("easeType", iTween.EaseType.linear);
            t_hastable.Add("x", x);
        }
        else if (type == 2)
        {
            t_hastable.Add("easeType", iTween.EaseType.linear);
            t_hastable.Add("y", x);
        }
        else
        {
            t_hastable.Add("easeType", iTween.EaseType.easeInQuint);
            t_hastable.Add("z", x);
        }


        iTween.MoveTo(_roleAnimator.gameObject, t_hastable);
    }

    public void playPlayerAddSpeed()
    {
        playPlayerResetAnimation("before");
    }

    public void playPlayerDeteSpeed()
    {
        playPlayerResetAnimation("after");
    }

    #endregion

    #region 钓鱼人物动作

    public void playFishAction()
    {
        _roleAnimator1.Play("Fish", true);
    }

    public void playIdleAction()
    {
        _roleAnimator1.Play("Idle3", true);
    }

    /// <summary>
    /// Queues the clip from its start. detimeplayResetAnimation then plays it backwards from the
    /// end after one clip length, so it ends in its first pose.
    /// </summary>
    public void playPlayerResetAnimation(string name)
    {
        AnimationState _state = _roleAnimator.PlayQueued(name);
        _state.time = 0;
        _state.speed = 1;

        float time = _state.length;

        StartCoroutine(detimeplayResetAnimation(time, name));
    }

    IEnumerator detimeplayResetAnimation(float time, string name)
    {
        yield return new WaitForSeconds(time);

        AnimationState _state = _roleAnimator.PlayQueued(name);
        _state.time = time;
        _state.speed = -1;
    }



    /// <summary>
    /// Deactivates the object after the delay if it still exists.
    /// </summary>
    IEnumerator detimeDeteObj(GameObject p_t, float t_time)
    {
        yield return new WaitForSeconds(t_time);
        if (p_t)
        {
            p_t.SetActive(false);
        }
    }
    #endregion

    #region 人物移动方法
    /// <summary>
    /// Linear iTween move of this object's x at speed 0.2.
    /// </summary>
    private void setroleMove(float _x)
    {
        float _roleAnimatorSpeed = 0.2f;

        Hashtable _hashtable = new Hashtable();
        _hashtable.Add("easeType", iTween.EaseType.linear);
        _hashtable.Add("speed", _roleAnimatorSpeed);
        _hashtable.Add("x", _x);
        iTween.MoveTo(gameObject, _hashtable);
    }

    #endregion

    private Coroutine rolehurtcor;
    #region 人物受到伤害放大缩小
    /// <summary>
    /// Flickers hero1 by ping-ponging its scale toward zero every 0.05 s for 3 s. A second call
    /// while one is running is ignored.
    /// </summary>
    private void startrolescale()
    {
        if (rolehurtcor != null)
        {
            return;
        }
        float newtime = 1.0f;
        Hashtable _hashtable = new Hashtable();
        _hashtable.Add("easeType", iTween.EaseType.linear);
        _hashtable.Add("time", 0.05f);
        _hashtable.Add("scale", Vector3.zero);
        _hashtable.Add("loopType", "pingPong");
        iTween.ScaleTo(T_transform.gameObject, _hashtable);

        rolehurtcor = StartCoroutine(stoprolescale());

    }

    /// <summary>
    /// Stops the flicker, restores scale one and clears the handle so the next hurt can start.
    /// </summary>
    IEnumerator stoprolescale()
    {
        yield return new WaitForSeconds(3f);
        iTween.Stop(T_transform.gameObject);
        StopCoroutine(rolehurtcor);
        T_transform.localScale = Vector3.one;
        rolehurtcor = null;
    }

    #endregion


    #region 冰冻特效与效果 IceCrystal

    private Coroutine _IceCortine;
    private Coroutine _jumpCoroutine;

    /// <summary>
    /// true also freezes Y position. Z position and all rotations stay frozen either way.
    /// </summary>
    private void freezepotionYRole(bool isclock)
    {
        if (isclock)
        {
            _rigidbady.constraints = (RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ);
            return;
        }
        _rigidbady.constraints = (RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ);
    }

    /// <summary>
    /// Starts a spring flight. It records the launch point, then sets the flags that the first
    /// block of TanHuangQiaoFlyFunc reads, ends any ramp state and zeroes the pitch at once.
    /// </summary>
    public void AirSpringMatFunc(float _ForeceY)
    {
        AudioManager.Instance.Play(122);

        obj_shuihua.SetActive(false);
        IsGoInHighPoint = false;
        QiaoPotion = gameObject.transform.position;
        QiaoPotion1 = gameObject.transform.position;
        IsTanHang = true;
        IsgoinTanHuang = true;
        IsGoOnY = true;
        IsPlayJumpAction = false;
        IsInSky = true;
        if (isQiao)
        {
            isQiao = false;
        }
        IsRoleDown = false;
        GamingMannger.Instance.resetScreenEffect(ScreenShowEffectType.Show_Jump, -1);

        T_transform.localEulerAngles = new Vector3(0, T_transform.localEulerAngles.y, T_transform.localEulerAngles.z);
    }

    /// <summary>
    /// Tweens only y toward the given position.
    /// </summary>
    private void setrolePotion(Vector3 potion, float t_time, iTween.EaseType t_type = iTween.EaseType.easeInQuint)
    {
        float speed = 0.2f;

        Hashtable t_hastable = new Hashtable();
        t_hastable.Add("easeType", t_type);
        t_hastable.Add("time", t_time);
        t_hastable.Add("y", potion.y);
        iTween.MoveTo(gameObject, t_hastable);
    }

    //冰霜状态开启监听
    void OpenIceState()
    {
        // No effect under rocket or safety. While an ice period is running, a repeat hit only sets
        // the flag again and does not extend it.
        if (GamingMannger.Instance.IsRocket || GamingMannger.Instance.IsSafety)
        {
            return;
        }

        isIceState = true;
        if (_IceCortine != null)
        {
            return;
        }

        GameObject t_game = Tools.AddGameEffect("Special_11", transform.GetChild(0));
        t_game.transform.transform.localPosition = new Vector3(0, 0, -0.69f);
        t_game.transform.localRotation = Quaternion.Euler(Vector3.zero);
        _IceCortine = StartCoroutine(detimeIce(1f, t_game));
        IceRotionFunc();
        effectXuanYun.SetActive(true);
    }

    /// <summary>
    /// Ends the ice period after the delay and removes its effect.
    /// </summary>
    IEnumerator detimeIce(float t_time, GameObject p_t)
    {
        yield return new WaitForSeconds(t_time);
        isIceState = false;
        IsAgainGoinIce = false;
        _IceCortine = null;
        effectXuanYun.SetActive(false);
        Destroy(p_t);
    }


    //速度加负数处理
    //冰
    private void onSetIceFunc()
    {
        // Slide used while frozen. Outside x -1.2..5.2 the slide stops. The first call raises a
        // speed below 1 to magnitude 1; each call then decays it by 1% before moving, for example
        // 1 gives 0.99 and a step of 0.0792.
        if (!isIceState)
        {
            return;
        }


        if (transform.position.x < -1.2f || transform.position.x > 5.2)
        {
            logBeforeSpeed = 0f;
            return;
        }

        if (Mathf.Abs(logBeforeSpeed) <= 1.0f && !IsAgainGoinIce)
        {
            if (logBeforeSpeed < 0)
            {
                logBeforeSpeed = -1.0f;
            }
            else
            {
                logBeforeSpeed = 1.0f;
            }

            IsAgainGoinIce = true;
        }

        float t_float = logBeforeSpeed;
        logBeforeSpeed = logBeforeSpeed - logBeforeSpeed * 0.01f;

        transform.Translate(logBeforeSpeed * 0.08f, 0, 0);
    }

    public void IceRotionFunc()
    {
    }
    #endregion

    #region 人物移动处理
    /// <summary>
    /// Reduces to comparing own x with the obstacle x. Example: boat at 2 and obstacle at 1.5 gives
    /// moveMin 2 and moveMax 5.22, so the boat cannot steer back toward the obstacle. Equal x
    /// leaves the range unchanged.
    /// </summary>
    private void SetMaxData(Vector3 _potion)
    {
        if (transform.position.x - boundaryMin - (_potion.x - boundaryMin) > 0)
        {
            moveMin = transform.position.x;
            moveMax = boundaryMax;
        }
        else if (transform.position.x - boundaryMin - (_potion.x - boundaryMin) < 0)
        {
            moveMax = transform.position.x;
            moveMin = boundaryMin;
        }

    }
    #endregion

    #region 加速度运动特效效果处理
    /// <summary>
    /// With IsAddEffect, the boost effect is created on hero1 the first time and reused after that,
    /// and opening it plays the "before" clip. Closing it is skipped while a rocket is active.
    /// Otherwise QiaoAddSpeedEffect[type] is toggled, so type must index that array. Speed lines
    /// always follow IsOpen.
    /// </summary>
    public void OpenAddSpeedEffect(bool IsOpen, bool IsAddEffect = true, int type = 0)
    {

        if (IsAddEffect)
        {

            if (IsOpen)
            {
                if (addSpeedEffect)
                {
                    addSpeedEffect.SetActive(true);
                }
                else
                {
                    addSpeedEffect = Tools.AddGameEffect("Special_02", T_transform);
                    addSpeedEffect.transform.localRotation = Quaternion.Euler(Vector3.zero);
                }

                playPlayerAddSpeed();
            }
            else
            {
                if (addSpeedEffect && !GamingMannger.Instance.IsRocket)
                {
                    addSpeedEffect.SetActive(false);
                }
            }
        }
        else
        {
            QiaoAddSpeedEffect[type].SetActive(IsOpen);
        }
        
        GamingMannger.Instance.speedLineEffect.SetActive(IsOpen);
    }
    #endregion

    #region 游戏开始与摩托飞走
    /// <summary>
    /// Places the parent at x 2, z -9.4, then moves it linearly to z -2.29 over 2 s.
    /// </summary>
    public void GameStartAction()
    {
        IsInSky = false;
        _roleAnimator1.Play("Idle3", false);
        transform.parent.position = new Vector3(2f, transform.parent.position.y, -9.4f);
        Hashtable t_hastable = new Hashtable();
        t_hastable.Add("easeType", iTween.EaseType.linear);
        t_hastable.Add("time", 2.0f);
        t_hastable.Add("position", new Vector3(transform.transform.parent.position.x, transform.transform.parent.position.y, -2.29f));
        iTween.MoveTo(transform.parent.gameObject, t_hastable);
    }

    /// <summary>
    /// Sends the motorboat 200 up and 100 back, at the camera's x, with iTween speed 1. It also
    /// loops a yaw spin to a random 4000..5599 degrees over 250 s.
    /// </summary>
    public void setActionFly()
    {
        float newtime = 1.0f;
        Hashtable t_hastable = new Hashtable();
        t_hastable.Add("speed", newtime);
        System.Random viewRandom = new System.Random();
        t_hastable.Add("position", new Vector3(Camera.main.transform.position.x, _motorbota.transform.position.y + 200.0f, _motorbota.transform.position.z - 100.0f));
        iTween.MoveTo(_motorbota, t_hastable);

        Hashtable hashtable_1 = new Hashtable();
        int t_number = viewRandom.Next(4000, 5600);
        hashtable_1.Add("rotation", new Vector3(0, t_number, 0));
        hashtable_1.Add("time", 250.0f);
        hashtable_1.Add("loopType", iTween.LoopType.loop);
        iTween.RotateTo(_motorbota, hashtable_1);
    }
    #endregion

    /// <summary>
    /// true makes the body dynamic and false makes it kinematic.
    /// </summary>
    public void setPlayerState(bool IsOpen)
    {
        _rigidbady.isKinematic = !IsOpen;
    }

    /// <summary>
    /// Schedules the jump clip once; it waits while a previous schedule is pending.
    /// </summary>
    private void PlayJumpAction(float _detime)
    {
        IsPlayJumpAction = true;
        if (_jumpCoroutine == null)
        {
            _jumpCoroutine = StartCoroutine(detimeplayJumpAction(_detime));
        }
    }

    /// <summary>
    /// The looping rail sound is created on first show and afterwards toggled through its object.
    /// The effect faces yaw 130, or -130 when the left side was drawn.
    /// </summary>
    private void ShowGuiDaoEffect(bool IsShow)
    {
        if (IsShow)
        {
            if (_DaoGuiSound)
            {
                if (!_DaoGuiSound.gameObject.activeSelf)
                {
                    _DaoGuiSound.gameObject.SetActive(IsShow);
                }
            }
            else
            {
                _DaoGuiSound = AudioManager.Instance.Play(187, true);
            }
        }
        else
        {
            if (_DaoGuiSound)
            {
                _DaoGuiSound.gameObject.SetActive(false);
            }
        }

        _DaoGuiEffect.SetActive(IsShow);

        if (IsShow)
        {
            float t_rotionz = 130;
            if (IsDaoGuiEffectLeft)
            {
                t_rotionz = -130;
            }
            _DaoGuiEffect.transform.localRotation = Quaternion.Euler(new Vector3(0, t_rotionz, 0));
        }
    }

    /// <summary>
    /// Plays Jump1 with a 40% chance (draws 0..39 of 0..99).
    /// </summary>
    IEnumerator detimeplayJumpAction(float t_time)
    {
        yield return new WaitForSeconds(t_time);
        _jumpCoroutine = null;
        System.Random _random = new System.Random();
        int newindex = _random.Next(0, 100);
        if (newindex < 40)
        {
            _roleAnimator1.Play("Jump1", false);
        }
    }

    #region 新的车头转动方式


    /// <summary>
    /// Follow mode. The target is the x of the ray hit, clamped to the active range, and the step
    /// is the difference capped by MoveMaxSpeed. Example at cap 0.3 with the target 3 right: the
    /// ramp adds 0.03 per step (0.03, 0.06, ...) until it reaches 0.3, then steps become 0.42
    /// because the target is 2.8 or more away.
    /// </summary>
    private void playerMoveFunc()
    {
        if (Input.GetMouseButton(0) && !IsStopControl && !GamingMannger.Instance.IsGoInSuiDao)
        {
            IsGoingCorl = true;
            GoingCorltime = 0;
            //三个触碰点
            Vector3 t_mousePotion;

            // With two or more touches, the first touch is used; otherwise the mouse position is
            // used.
            if (Input.touchCount >= 2)
            {
                t_mousePotion = Input.GetTouch(0).position;
            }
            else
            {
                t_mousePotion = Input.mousePosition;
                logBeforePotion = t_mousePotion;
            }
            logPlayerMousePotion = t_mousePotion;
            RaycastHit t_hitinfo = new RaycastHit();
            Ray ray = GamingMannger.Instance.newCameraMain.ScreenPointToRay(t_mousePotion);
            // The hit result is not checked. A miss leaves the hit point at zero, so the target
            // becomes x 0.
            Physics.Raycast(ray, out t_hitinfo);
            Vector3 newpotion_1 = t_hitinfo.point;

            if (IsMove)
            {
                if (newpotion_1.x >= boundaryMax)
                {
                    newpotion_1.x = boundaryMax;
                }
                else if (newpotion_1.x <= boundaryMin)
                {
                    newpotion_1.x = boundaryMin;
                }
            }
            else
            {
                if (newpotion_1.x >= moveMax)
                {
                    newpotion_1.x = moveMax;
                }
                else if (newpotion_1.x <= moveMin)
                {
                    newpotion_1.x = moveMin;
                }
            }


            Vector3 newpotion_2 = new Vector3(newpotion_1.x, transform.position.y, transform.position.z);

            int t_rotionnumber = 1;
            //加速获取当前运动速度
            float t_addSpeed = Global.Instance.AddSpeed.getTotalAddSpeed();

            t_addSpeed = (t_addSpeed + 2f) / 3f;

            MoveMaxSpeed = 0.3f * t_addSpeed;

            float t_detimer = (newpotion_2.x - transform.position.x);

            bool IsRoleUp = false;
            // Uses the uncapped distance, so only far targets get the 1.4 multiplier.
            if (Mathf.Abs(t_detimer) >= 2.8f)
            {
                IsRoleUp = true;
            }

            if (Mathf.Abs(t_detimer) >= MoveMaxSpeed)
            {
                if (t_detimer > 0.0f)
                {
                    t_detimer = MoveMaxSpeed;
                }
                else if (t_detimer < 0f)
                {
                    t_detimer = -MoveMaxSpeed;
                }
            }

            if (t_detimer > 0.01)
            {
                t_rotionnumber = 1;
                if (isIceState)
                {
                    onSetIceFunc(); //在冰块上sweep_up
                }
                else
                {
                    float t_speedFloat = t_detimer;
                    if (IsInSky)
                    {
                        t_detimer /= 3;
                        MoveMaxSpeed /= 3;
                    }

                    // Tiny differences creep at 10% of the difference (20% when moving left).
                    if (Mathf.Abs(t_detimer) < 0.03f)
                    {
                        t_speedFloat = t_detimer * 0.1f;
                    }
                    else
                    {
                        // A fresh press, or a change of direction, starts the ramp from zero. Once
                        // the ramp reaches the cap it hands over to the proportional multipliers.
                        if (logbeforeMoveSpeed == 0f)
                        {
                            IsClickMove = true;
                        }
                        else if (logbeforeMoveSpeed < 0f)
                        {
                            logbeforeMoveSpeed = 0;
                        }

                        if (IsClickMove)
                        {
                            logbeforeMoveSpeed += t_detimer * 0.1f;
                            t_speedFloat = logbeforeMoveSpeed;

                            if (t_speedFloat >= MoveMaxSpeed)
                            {
                                t_speedFloat = MoveMaxSpeed;
                                IsClickMove = false;
                            }
                        }
                        else
                        {
                            if (IsRoleUp && !IsInSky)
                            {
                                t_speedFloat = t_detimer * 1.4f;
                            }
                            else
                            {
                                t_speedFloat = t_detimer * 0.8f;
                            }
                        }
                    }


                    // Near the target, the code schedules a tilt restore. Otherwise it cancels any
                    // pending restore and tilts by speed.
                    if (Mathf.Abs(t_detimer) < 0.05f)
                    {
                        if (resetPotionCoroutin == null)
                        {
                            resetPotionCoroutin = StartCoroutine(detimeroledeviateionResete());
                        }
                    }
                    else
                    {

                        if (resetPotionCoroutin != null)
                        {
                            StopCoroutine(resetPotionCoroutin);
                            resetPotionCoroutin = null;
                        }
                        roleRightDeviation(Mathf.Abs(t_detimer), Mathf.Abs(MoveMaxSpeed));

                    }

                    transform.Translate(t_speedFloat * Vector3.right);
                }

            }
            else if (t_detimer < -0.01)
            {
                t_rotionnumber = -1;
                if (isIceState)
                {
                    onSetIceFunc(); //在冰块上sweep_up
                }
                else
                {
                    float t_speedFloat = t_detimer;
                    if (IsInSky)
                    {
                        t_detimer /= 3;
                        MoveMaxSpeed /= 3;
                    }

                    if (Mathf.Abs(t_detimer) < 0.03f)
                    {
                        t_speedFloat = t_detimer * 0.2f;
                    }
                    else
                    {
                        if (logbeforeMoveSpeed == 0f)
                        {
                            IsClickMove = true;
                        }
                        else if (logbeforeMoveSpeed > 0f)
                        {
                            logbeforeMoveSpeed = 0;
                        }

                        if (IsClickMove)
                        {
                            logbeforeMoveSpeed += t_detimer * 0.1f;
                            t_speedFloat = logbeforeMoveSpeed;

                            if (Mathf.Abs(t_speedFloat) >= Mathf.Abs(MoveMaxSpeed))
                            {
                                t_speedFloat = -MoveMaxSpeed;
                                IsClickMove = false;
                            }
                        }
                        else
                        {
                            if (IsRoleUp && !IsInSky)
                            {
                                t_speedFloat = t_detimer * 1.4f;
                            }
                            else
                            {
                                t_speedFloat = t_detimer * 0.8f;
                            }
                        }
                    }

                    if (Mathf.Abs(t_detimer) < 0.05f)
                    {
                        if (resetPotionCoroutin == null)
                        {
                            resetPotionCoroutin = StartCoroutine(detimeroledeviateionResete());
                        }
                    }
                    else
                    {
                        if (resetPotionCoroutin != null)
                        {
                            StopCoroutine(resetPotionCoroutin);
                            resetPotionCoroutin = null;
                        }
                        roleLeftDeviation(Mathf.Abs(t_detimer), Mathf.Abs(MoveMaxSpeed));
                    }

                    transform.Translate(t_speedFloat * Vector3.right);
                }

                t_rotionnumber = -1;
            }

            if (!isIceState)
            {
                // Stored so an ice hit continues the current sideways motion.
                logBeforeSpeed = t_detimer;
            }

            logbeforeX = newpotion_1.x;
        }
        else if (isIceState)
        {
            onSetIceFunc();
        }
    }

    #endregion

    #region 原地移动方式
    /// <summary>
    /// Moves along local z by MOVE_SPEED times the total speed multiplier times the fixed step.
    /// </summary>
    private void playerForwardFunc()
    {
        transform.Translate(0f, 0f, GameDefine.MOVE_SPEED * Global.Instance.AddSpeed.getTotalAddSpeed() * Time.fixedDeltaTime);

        // Creates the motor sound once and restarts it whenever it stopped and effects are
        // enabled.
        if (!_sound)
        {
            _sound = AudioManager.Instance.PlayMotorSound();
        }
        else
        {
            if (!_sound.isPlaying && Singleton<SetSystem>.GetInstance().Effect)
            {
                _sound.Play();
            }
        }

        // Integer segment check. At z 139, (139-30)/109 = 1, which exceeds index 0, so the index
        // becomes 1 and segment 0 is reported. It is skipped while in a tunnel.
        if (((int)transform.localPosition.z - 30) / 109 > logMoveIndex && !GamingMannger.Instance.IsGoInSuiDao)
        {
            logMoveIndex++;

            if (GamingMannger.Instance)
            {
                GamingMannger.Instance.onSetLevelMoveOver(logMoveIndex-1);
            }

        }

        // Reports distance in steps larger than 1 unit.
        if (Mathf.Abs(transform.localPosition.z) - logtransformZ > 1)
        {
            logtransformZ = Mathf.Abs(transform.localPosition.z);
            GamingMannger.Instance.SetPlayerDistance(logtransformZ);
        }
    }

    public void StopMotorSound()
    {
        if (_sound)
        {
            _sound.Stop();
        }
    }

    public void ReSetPlayerZ()
    {
        logtransformZ = 0f;
    }

    /// <summary>
    /// Resets both counters together for a new run.
    /// </summary>
    public void ReSetMoveIndex()
    {
        logMoveIndex = 0;
        logtransformZ = 0f;
    }

    #endregion

    #region 魔方使用和人物移动
    /// <summary>
    /// Picks the mode read in Awake.
    /// </summary>
    private void playerStartMove()
    {
        if (IsUseNewPlay)
        {
            playerNewMoveFunc();
        }
        else
        {
            playerMoveFunc();
        }
    }

    /// <summary>
    /// Ramp accumulator for press acceleration. It is signed by direction and reset when the
    /// direction flips, on UI hover and on button release.
    /// </summary>
    private float logbeforeMoveSpeed = 0f;
    /// <summary>
    /// True while the ramp is still accelerating toward the cap.
    /// </summary>
    private bool IsClickMove = false;

    //自动复 还原的修正
    private float logbeforeY;
    private float logbeforeX;
    private float getTime = 0;

    //新的移动方式

    private Vector3 logbeforemousepotion;
    private bool IsMouseUp = false;

    private Vector3 logRolePotion;
    /// <summary>
    /// Gap between the pointer hit x and the boat x at press time. It is subtracted so dragging
    /// moves the boat relative to where the press began.
    /// </summary>
    private float getvecDistance;

    /// <summary>
    /// Drag mode. Example: press with the hit at x 3 and the boat at 1 gives an offset of 2;
    /// dragging the hit to 3.5 then gives a difference of 3.5-1-2 = 0.5, capped to 0.3. The ramp,
    /// multipliers and tilt then work as in playerMoveFunc.
    /// </summary>
    private void playerNewMoveFunc()
    {


        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1) || Input.GetMouseButtonDown(2) && Input.touchCount < 2)
        {
            IsMouseUp = false;

            logbeforemousepotion = Input.mousePosition;
            RaycastHit t_hitinfo = new RaycastHit();
            Ray ray = GamingMannger.Instance.newCameraMain.ScreenPointToRay(Input.mousePosition);
            Physics.Raycast(ray, out t_hitinfo);
            Vector3 newpotion_1 = t_hitinfo.point;

            logPlayerMousePotion = newpotion_1;

            logRolePotion = transform.position;

            getvecDistance = (logPlayerMousePotion.x - logRolePotion.x);
        }

        if (Input.GetMouseButton(0) && !IsStopControl && !GamingMannger.Instance.IsGoInSuiDao)
        {
            IsGoingCorl = true;
            GoingCorltime = 0;

            //三个触碰点
            Vector3 t_mousePotion;

            if (Input.touchCount >= 2)
            {
                t_mousePotion = Input.GetTouch(0).position;
            }
            else
            {
                t_mousePotion = Input.mousePosition;
                logBeforePotion = t_mousePotion;
            }

            // Does nothing until the pointer has moved more than 1 pixel horizontally from the
            // press.
            if (Mathf.Abs(logbeforemousepotion.x - t_mousePotion.x) <= 1f || IsMouseUp)
            {
                return;
            }

            logPlayerMousePotion = t_mousePotion;
            RaycastHit t_hitinfo = new RaycastHit();
            Ray ray = GamingMannger.Instance.newCameraMain.ScreenPointToRay(t_mousePotion);
            Physics.Raycast(ray, out t_hitinfo);
            Vector3 newpotion_1 = t_hitinfo.point;

            Vector3 t_transform = transform.position;

            // Unlike follow mode, this clamps the boat position itself. In the narrowed range it
            // returns at the limit without steering.
            if (IsMove)
            {
                if (t_transform.x >= boundaryMax)
                {
                    t_transform.x = boundaryMax;
                    transform.position = t_transform;
                }
                else if (t_transform.x <= boundaryMin)
                {
                    t_transform.x = boundaryMin;
                    transform.position = t_transform;
                }
            }
            else
            {
                if (t_transform.x >= moveMax)
                {
                    t_transform.x = moveMax;
                    transform.position = t_transform;
                    return;
                }
                else if (t_transform.x <= moveMin)
                {
                    t_transform.x = moveMin;
                    transform.position = t_transform;
                    return;
                }
            }

            Vector3 newpotion_2 = new Vector3(newpotion_1.x, t_transform.y, t_transform.z);

            int t_rotionnumber = 1;
            //加速获取当前运动速度
            float t_addSpeed = Global.Instance.AddSpeed.getTotalAddSpeed();

            t_addSpeed = (t_addSpeed + 2f) / 3f;

            MoveMaxSpeed = 0.3f * t_addSpeed;

            float t_detimer = (newpotion_2.x - t_transform.x) - getvecDistance;

            bool IsRoleUp = false;
            if (Mathf.Abs(t_detimer) >= 2.8f)
            {
                IsRoleUp = true;
            }

            if (Mathf.Abs(t_detimer) >= MoveMaxSpeed)
            {
                if (t_detimer > 0.0f)
                {
                    t_detimer = MoveMaxSpeed;
                }
                else if (t_detimer < 0f)
                {
                    t_detimer = -MoveMaxSpeed;
                }
            }

            if (t_detimer > 0.01)
            {
                t_rotionnumber = 1;
                if (isIceState)
                {
                    onSetIceFunc(); //在冰块上sweep_up
                }
                else
                {
                    float t_speedFloat = t_detimer;
                    if (IsInSky)
                    {
                        t_detimer /= 3;
                        MoveMaxSpeed /= 3;
                    }

                    if (Mathf.Abs(t_detimer) < 0.03f)
                    {
                        t_speedFloat = t_detimer * 0.1f;
                    }
                    else
                    {
                        if (logbeforeMoveSpeed == 0f)
                        {
                            IsClickMove = true;
                        }
                        else if (logbeforeMoveSpeed < 0f)
                        {
                            logbeforeMoveSpeed = 0;
                        }

                        if (IsClickMove)
                        {
                            logbeforeMoveSpeed += t_detimer * 0.1f;
                            t_speedFloat = logbeforeMoveSpeed;

                            if (t_speedFloat >= MoveMaxSpeed)
                            {
                                t_speedFloat = MoveMaxSpeed;
                                IsClickMove = false;
                            }
                        }
                        else
                        {
                            if (IsRoleUp && !IsInSky)
                            {
                                t_speedFloat = t_detimer * 1.4f;
                            }
                            else
                            {
                                t_speedFloat = t_detimer * 0.8f;
                            }
                        }
                    }

                    if (Mathf.Abs(t_detimer) < 0.05f)
                    {
                        if (resetPotionCoroutin == null)
                        {
                            resetPotionCoroutin = StartCoroutine(detimeroledeviateionResete());
                        }
                    }
                    else
                    {
                        if (resetPotionCoroutin != null)
                        {
                            StopCoroutine(resetPotionCoroutin);
                            resetPotionCoroutin = null;
                        }
                        roleRightDeviation(Mathf.Abs(t_detimer), Mathf.Abs(MoveMaxSpeed));
                    }

                    transform.Translate(t_speedFloat * Vector3.right);
                }

            }
            else if (t_detimer < -0.01)
            {
                t_rotionnumber = -1;
                if (isIceState)
                {
                    onSetIceFunc(); //在冰块上sweep_up
                }
                else
                {
                    float t_speedFloat = t_detimer;
                    if (IsInSky)
                    {
                        t_detimer /= 3;
                        MoveMaxSpeed /= 3;
                    }

                    if (Mathf.Abs(t_detimer) < 0.03f)
                    {
                        t_speedFloat = t_detimer * 0.2f;
                    }
                    else
                    {
                        if (logbeforeMoveSpeed == 0f)
                        {
                            IsClickMove = true;
                        }
                        else if (logbeforeMoveSpeed > 0f)
                        {
                            logbeforeMoveSpeed = 0;
                        }

                        if (IsClickMove)
                        {
                            logbeforeMoveSpeed += t_detimer * 0.1f;
                            t_speedFloat = logbeforeMoveSpeed;

                            if (Mathf.Abs(t_speedFloat) >= Mathf.Abs(MoveMaxSpeed))
                            {
                                t_speedFloat = -MoveMaxSpeed;
                                IsClickMove = false;
                            }
                        }
                        else
                        {
                            if (IsRoleUp && !IsInSky)
                            {
                                t_speedFloat = t_detimer * 1.4f;
                            }
                            else
                            {
                                t_speedFloat = t_detimer * 0.8f;
                            }
                        }


                    }

                    if (Mathf.Abs(t_detimer) < 0.05f)
                    {
                        if (resetPotionCoroutin == null)
                        {
                            resetPotionCoroutin = StartCoroutine(detimeroledeviateionResete());
                        }
                    }
                    else
                    {
                        if (resetPotionCoroutin != null)
                        {
                            StopCoroutine(resetPotionCoroutin);
                            resetPotionCoroutin = null;
                        }
                        roleLeftDeviation(Mathf.Abs(t_detimer), Mathf.Abs(MoveMaxSpeed));
                    }

                    transform.Translate(t_speedFloat * Vector3.right);


                }

                t_rotionnumber = -1;
            }

            if (!isIceState)
            {
                logBeforeSpeed = t_detimer;
            }

            // Unlike follow mode, this records the target x with the offset not yet removed.
            logbeforeX = newpotion_2.x;
        }
        else if (isIceState)
        {
            onSetIceFunc();
        }
    }
    #endregion

    #region 人物飞跃处理
    /// <summary>
    /// Spring arc: y = -(d - 10) * 0.17d + base. For example, d 5 gives base + 4.25 (the peak,
    /// where the nose turns down), and d 10 returns to base. y is only written while it stays at -1
    /// or above and IsGoOnY holds.
    /// </summary>
    private void TanHuangQiaoFlyFunc()
    {
        if (IsTanHang)
        {
            Vector3 t_Potion = transform.position;
            float t_forwarddeti_z = Mathf.Abs(t_Potion.z - QiaoPotion.z);
            double newy_0 = 0;

            newy_0 = -(t_forwarddeti_z - 10) * (t_forwarddeti_z * 0.17) + QiaoPotion1.y;

            if (t_forwarddeti_z >= 5f && !IsGoInHighPoint)
            {
                IsGoInHighPoint = true;
                IsRoleDown = true;
                SetRoleRotion(new Vector3(30, T_transform.localRotation.y, T_transform.localRotation.z), 80);
            }

            if (newy_0 >= -1 && IsGoOnY)
            {
                transform.position = new Vector3(transform.position.x, (float)newy_0, transform.position.z);
                if (!IsPlayJumpAction)
                {
                    PlayJumpAction(0.1f);
                }
            }
        }

        // Ramp launch. The step after IsLeftQiao is set records the start, marks the boat
        // airborne, ends any spring flight and plays the launch sound.
        if (isQiao)
        {
            if (IsLeftQiao)
            {
                IsInSky = true;
                QiaoPotion = gameObject.transform.position;
                IsGoInHighPoint = false;
                QiaoPotion1 = gameObject.transform.position;
                IsLeftQiao = false;
                IsGoOnY = true;
                IsGonIn = true;
                IsPlayJumpAction = false;
                if (IsTanHang)
                {
                    IsTanHang = false;
                }

                AudioManager.Instance.Play(108);
            }

            if (!IsLeftQiao && IsGonIn)
            {
                Vector3 t_Potion = transform.position;
                float t_forwarddeti_z = Mathf.Abs(t_Potion.z - QiaoPotion.z);
                double newy_0 = 0;
                float checkeditems = 3f;

                // Three shapes: rocket -(d-10)*0.04d peaks at 1.0 at d 5, JiaoShi -(d-3)*0.5d
                // peaks at 1.125 at d 1.5, and the normal shape -(d-6)*0.1d peaks at 0.9 at d 3.
                // checkeditems is where the nose-down pitch starts.
                if (GamingMannger.Instance.IsRocket && !IsJiaoShi)
                {
                    newy_0 = -(t_forwarddeti_z - 10) * (t_forwarddeti_z * 0.04) + QiaoPotion1.y;
                    checkeditems = 5f;
                }
                else if (IsJiaoShi)
                {
                    newy_0 = -(t_forwarddeti_z - 3) * (t_forwarddeti_z * 0.5) + QiaoPotion1.y;
                    checkeditems = 1.5f;
                }
                else
                {
                    newy_0 = -(t_forwarddeti_z - 6) * (t_forwarddeti_z * 0.1) + QiaoPotion1.y;
                }

                if (t_forwarddeti_z >= checkeditems && !IsGoInHighPoint)
                {
                    IsGoInHighPoint = true;
                    IsRoleDown = true;
                    SetRoleRotion(new Vector3(30, T_transform.localRotation.y, T_transform.localRotation.z), 80);
                }

                if (newy_0 >= -1 && IsGoOnY)
                {
                    transform.position = new Vector3(transform.position.x, (float)newy_0, transform.position.z);

                    if (!IsPlayJumpAction && IsDaQiao)
                    {
                        PlayJumpAction(0.1f);
                        IsDaQiao = false;
                        IsRoleDown = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Variant of the arc logic. Its spring arc has no base-height term, so y counts from 0, and
    /// the ramp arc turns off the speed lines.
    /// </summary>
    private void TanHuangQiaoNewFlyFunc()
    {
        if (IsTanHang)
        {
            Vector3 t_Potion = transform.position;
            float t_forwarddeti_z = Mathf.Abs(t_Potion.z - QiaoPotion.z);
            double newy_0 = 0;

            newy_0 = -(t_forwarddeti_z - 10) * (t_forwarddeti_z * 0.17);

            if (newy_0 >= -1 && IsGoOnY)
            {
                transform.position = new Vector3(transform.position.x, (float)newy_0, transform.position.z);
                if (!IsPlayJumpAction)
                {
                    PlayJumpAction(0.1f);
                }
            }
        }

        if (isQiao)
        {
            if (IsLeftQiao)
            {
                QiaoPotion = gameObject.transform.position;
                QiaoPotion1 = gameObject.transform.position;
                IsLeftQiao = false;
                IsGoOnY = true;
                IsGonIn = true;
                IsPlayJumpAction = false;
                IsGoInHighPoint = false;
                if (IsTanHang)
                {
                    IsTanHang = false;
                }
            }

            if (!IsLeftQiao && IsGonIn)
            {
                Vector3 t_Potion = transform.position;
                float t_forwarddeti_z = Mathf.Abs(t_Potion.z - QiaoPotion.z);
                if (GamingMannger.Instance.speedLineEffect && GamingMannger.Instance.speedLineEffect.activeSelf)
                {
                    GamingMannger.Instance.onSetAddSpeedLine(false,false);
                }
                double newy_0 = -(t_forwarddeti_z - 6) * (t_forwarddeti_z * 0.1) + QiaoPotion1.y;
                if (newy_0 >= -1 && IsGoOnY)
                {
                    transform.position = new Vector3(transform.position.x, (float)newy_0, transform.position.z);
                    if (!IsPlayJumpAction && IsDaQiao)
                    {
                        PlayJumpAction(0.1f);
                        IsDaQiao = false;
                    }
                }
            }
        }
    }
    #endregion

    #region 加速度特效
    private Coroutine _addroleeffect = null;
    /// <summary>
    /// Shows the boost effect for 2 s and ignores calls while it is showing. The effect is created
    /// 1 unit higher the first time.
    /// </summary>
    public void addRoleEffect()
    {
        if (_addroleeffect != null)
        { return; }


        if (Special_10 == null)
        {
            Special_10 = Tools.AddGameEffect("Special_10", transform);
            Special_10.transform.localPosition = new Vector3(Special_10.transform.localPosition.x, Special_10.transform.localPosition.y + 1f, Special_10.transform.localPosition.z);
        }
        else
        {
            Special_10.SetActive(true);
        }

        _addroleeffect = StartCoroutine(deitimeeffect());
    }

    IEnumerator deitimeeffect()
    {
        yield return new WaitForSeconds(2f);

        if (Special_10)
        {
            Special_10.SetActive(false);
        }

        _addroleeffect = null;
    }
    #endregion

    #region 吸铁石特效
    /// <summary>
    /// Shows or hides the magnet effect child.
    /// </summary>
    public void ShowCitieEffect(bool Isshow)
    {

        CitieEffect.SetActive(Isshow);
    }

    public bool getCitieEffect()
    {
        return CitieEffect.activeSelf;
    }

    #endregion

    /// <summary>
    /// Pauses the game, which stops FixedUpdate's movement. It then moves the parent linearly to z
    /// 50 over 3 s and opens the end UI after 2 s.
    /// </summary>
    public void rolePassLevelLeft()
    {
        Global.Instance.IsGamePause = true;
        _rigidbady.useGravity = false;
        IsInSky = false;
        _roleAnimator1.Play("Idle3", false);
        Hashtable t_hastable = new Hashtable();
        t_hastable.Add("easeType", iTween.EaseType.linear);
        t_hastable.Add("time", 3.0f);
        t_hastable.Add("position", new Vector3(transform.transform.parent.position.x, transform.transform.parent.position.y, 50));
        iTween.MoveTo(transform.parent.gameObject, t_hastable);

        StartCoroutine(detimerolePassLevelLeft());
    }

    IEnumerator detimerolePassLevelLeft()
    {
        yield return new WaitForSeconds(2f);
        GamingMannger.Instance.GoInOverUI();

    }
    #region 水花特效

    /// <summary>
    /// Enables the spray variant for the current water type.
    /// </summary>
    private void onSetWaterHuaType()
    {
        if (GamingMannger.Instance.mortorWaterType == 1)
        {
            water_shuihua1.SetActive(true);
        }
        else if (GamingMannger.Instance.mortorWaterType == 2)
        {
            water_shuihua2.SetActive(true);
        }
        else if (GamingMannger.Instance.mortorWaterType == 3)
        {
            water_shuihua3.SetActive(true);
        }
        else
        {
            water_shuihua1.SetActive(true);
        }
    }
    #endregion

    #region 上监狱问题

    /// <summary>
    /// Moves the parent 1 unit forward in z over 2.8 s.
    /// </summary>
    public void UpAction()
    {
        Hashtable t_hastable = new Hashtable();
        t_hastable.Add("easeType", iTween.EaseType.linear);
        t_hastable.Add("time", 2.8f);
        t_hastable.Add("position", new Vector3(transform.transform.parent.position.x, transform.transform.parent.position.y, transform.transform.parent.position.z + 1));
        iTween.MoveTo(transform.parent.gameObject, t_hastable);
    }

    /// <summary>
    /// Moves the parent 1 unit back in z over 2.8 s.
    /// </summary>
    public void DownAction()
    {
        Hashtable t_hastable = new Hashtable();
        t_hastable.Add("easeType", iTween.EaseType.linear);
        t_hastable.Add("time", 2.8f);
        t_hastable.Add("position", new Vector3(transform.transform.parent.position.x, transform.transform.parent.position.y, transform.transform.parent.position.z - 1));
        iTween.MoveTo(transform.parent.gameObject, t_hastable);
    }
    #endregion

    public Vector2 getPlayerMousePotion()
    {
        return logPlayerMousePotion;
    }

    #region 人物跳跃刷新问题
    Coroutine _jumpAddSpeedCoroutine;
    /// <summary>
    /// Calls the energy function after the delay. The handle is cleared only on that path, which
    /// getIsRockAddSpeed's constant false always takes.
    /// </summary>
    IEnumerator detimeJumpAddSpeed(float t_time = 0.2f)
    {
        yield return new WaitForSeconds(t_time);
        if (!getIsRockAddSpeed())
        {
            GamingMannger.Instance.onOpenEnergyFunc();
            _jumpAddSpeedCoroutine = null;
        }
    }

    private bool getIsRockAddSpeed()
    {
        return false;
    }

    //重置加速状态
    public void resetAddSpeedEffect()
    {
        // Hides the boost effect only if it exists and is visible.
        if (addSpeedEffect && addSpeedEffect.activeSelf)
        {
            addSpeedEffect.SetActive(false);
        }
    }
    #endregion
}
