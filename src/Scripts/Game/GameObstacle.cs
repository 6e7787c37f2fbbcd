/*
 * Runs one obstacle whose behaviour is chosen by its TypeObstacle value. Awake caches child
 * effects and the ReadXml scene-item row; Start picks a collider and sets up per-type motion and
 * an optional gold prop; Update moves several types once the player is close along z. Trigger
 * contacts fling the obstacle away, flag wall hits for turning movers, or destroy a ShuiLei on
 * water, while setObstacleColliderFunc reports impacts to GamingMannger unless the obstacle is
 * already flying. DestoryObstacle hides the model and deactivates the object a second later, and
 * resetObsatData stops tweens and restores colliders and per-type parts.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

public class GameObstacle :MSBaseObject
    {
    /// <summary>
    /// Awake uses this as an int key into ReadXml's scene-item table, so it must already hold its
    /// value when the object is created.
    /// </summary>
    public TypeObstacle type;
    /// <summary>
    /// ObstancleState_1 and _2 start a looping vertical bob in openObstacleState, _0 lets water
    /// destroy a ShuiLei, and projectiles from createShuiLei are given ObstancleState_null.
    /// </summary>
    public ObstancleState obstacleStateType;
    public Rigidbody _rightBody;
    /// <summary>
    /// Filled in Start from the first one present: a BoxCollider, then a CapsuleCollider, then the
    /// child MeshCollider found in Awake.
    /// </summary>
    public Collider _boxcollider;
    Animation _animation;
    /// <summary>
    /// Set by a wall trigger and cleared by Update or openFishFunc when they reverse _speed, so
    /// each wall hit causes one turn.
    /// </summary>
    bool IsWall;
    /// <summary>
    /// True while a DaHuangYa turn is in progress; Update returns early until detimeHuangYaRotion
    /// clears it, so the object does not slide during the turn.
    /// </summary>
    bool IsRotion;
    Vector3 logPotion=Vector3.zero;
    GameObject DestoryEffect;
    public float HuangYaminX=-1;
    public float HuangYamaxX=5;
    /// <summary>
    /// Sideways step per frame for DaHuangYa and ZhangYu; its sign flips on each wall hit, e.g. 0.1
    /// becomes -0.1.
    /// </summary>
    float _speed=0.1f;
    GamePropMannger glodPropMannger;
    Transform fisheffect, fisheluoshuiffect,fishcoin1,fishcoin2;
    Game_SceneItem itemData;
    /// <summary>
    /// Set by setActionFly and cleared only by resetObsatData; while true, impacts are not
    /// forwarded to setObstacleColliderData.
    /// </summary>
    bool Isfly;
    GameObject TanHuangEffect;
    MeshCollider _box2;
    public bool isHuangYaRotion;
    /// <summary>
    /// Makes the three-shot volley in openSpeedBoatFunc start only once.
    /// </summary>
    bool iscreateShuiLei;
    /// <summary>
    /// Vertical step per frame in openSpeedBoatFunc: 0 until the volley fires, then 0.2 so the
    /// obstacle climbs while it keeps moving forward.
    /// </summary>
    float _valueY = 0;
    /// <summary>
    /// Jump state for ShaYu: IsGoinJump runs the arc, t_time counts the 0.5 s wait before it, and
    /// the two bools make each nose tilt of the arc fire once.
    /// </summary>
    bool IsGoinJump;
    float t_time = 0;
    bool isfishfrist ,isfishsecend;
    void Awake() {
        _box2 = this.transform.GetComponentInChildren<MeshCollider>();
        fisheffect = this.transform.Find("effect");
        fisheluoshuiffect = this.transform.Find("effect1");
        fishcoin1 = this.transform.Find("coin1");
        fishcoin2 = this.transform.Find("coin2");
        // The splash child starts hidden; TanHuangQiaoFlyFunc shows it and fishJumMove hides it
        // again.
        if (fisheluoshuiffect)
        {
            fisheluoshuiffect.gameObject.SetActive(false);
        }
        // When the table has no row for this type, itemData stays null.
        if (ReadXml.Instance.m_GameSceneItem.ContainsKey((int)type))
        {
            itemData = ReadXml.Instance.m_GameSceneItem[(int)type];
        }
    }
    
	// Use this for initialization
	void Start () {
        BoxCollider _box = null;
        CapsuleCollider _capsulcollider = null;
        _animation = this.transform.GetComponentInChildren<Animation>();
        _box = this.transform.GetComponent<BoxCollider>();
        _capsulcollider = this.transform.GetComponent<CapsuleCollider>();
        // The order sets priority: a BoxCollider wins over a CapsuleCollider, which wins over the
        // child MeshCollider.
        if (_box)
        {
            _boxcollider = _box;
        }else if (_capsulcollider)
        {
            _boxcollider = _capsulcollider;
        }
        else if (_box2)
        {
            _boxcollider = _box2;
        }
        _rightBody = this.gameObject.GetComponent<Rigidbody>();
        if (type == TypeObstacle.Obstacle_DaHuangYa)
        {
            // Starts the DaHuangYa model at y = 90; setHuangYaRotion later turns it between +90
            // and -90 from that sign.
            transform.GetChild(0).localRotation = Quaternion.Euler(new Vector3(0, 90, 0));
        }
        else if (type == TypeObstacle.Obstacle_ShuiPao)
        {
            openShuiPiaoFunc();
        }else if (type==TypeObstacle.Obstacle_HaiOu|| type == TypeObstacle.Obstacle_ReQiQiu)             //贴地
        {
            // Fixes the starting height at 1.3; openSpeedBoatFunc lifts it to 2 when the volley
            // starts.
            transform.position = new Vector3(transform.position.x,1.3f, transform.position.z);
        }
        else if (type == TypeObstacle.Obstacle_KongZhongTanHuangDian || type == TypeObstacle.Obstacle_KongZhongTanHuangDian)
        {
            if (TanHuangEffect == null)
            {
                TanHuangEffect = Tools.AddGameEffect("Special_15", this.transform);
                TanHuangEffect.SetActive(false);
            }
        }

        if (ReadXml.Instance.m_GameSceneItem.ContainsKey((int)type))
        {
            Game_SceneItem itemDate = ReadXml.Instance.m_GameSceneItem[(int)type];
            // A positive sideimpact_gold places a gold prop 1.2 units above the obstacle and keeps
            // its GamePropMannger; resetObsatData puts it back at that height.
            if (itemDate.sideimpact_gold > 0)
            {
                GameObject _gold = (GameObject)Instantiate(Resources.Load("modelPref/Prop/prop_1_1"),transform);
                _gold.transform.localPosition = new Vector3(0, 1.2f, 0);
                glodPropMannger = _gold.GetComponent<GamePropMannger>();
                glodPropMannger.IsCreateDooubleGlod1 = true;
            }
        }
        // Runs after all per-type setup so the bob tween starts last.
        openObstacleState();
    }

    void Update()
    {

        // Movement is skipped only when the game is paused and IsGoInSuiDao is also set; a pause
        // alone does not stop it.
        if (Global.Instance.IsGamePause&& GamingMannger.Instance.IsGoInSuiDao)
        {
            return;
        }
        if (type == TypeObstacle.Obstacle_KuaiTing || type == TypeObstacle.Obstacle_QianShuiTing  || type == TypeObstacle.Obstacle_HaiOu || type == TypeObstacle.Obstacle_ReQiQiu)
        {
            openSpeedBoatFunc();
        }
        else if (type == TypeObstacle.Obstacle_JingYu || type == TypeObstacle.Obstacle_ShaYu || type == TypeObstacle.Obstacle_ZhangYu)
        {
            openFishFunc();
        }
        if (type == TypeObstacle.Obstacle_DaHuangYa)
        {
            // DaHuangYa acts only within 20 units of the player along z.
            if (Mathf.Abs(GamingMannger.Instance.playerRole.transform.position.z - transform.position.z) < 20)
            {
                if (IsRotion)
                {
                    return;
                }
                else
                {
                    // Example: after a wall hit, _speed goes from 0.1 to -0.1; the model's y of 90
                    // stays 90 after mapping to -180..180, so a turn to -90 is requested. Update
                    // always asks for the sign opposite to the current one, so setHuangYaRotion's
                    // early return does not fire from here.
                    if (IsWall)
                    {
                        _speed = -_speed;
                        IsWall = false;
                        IsRotion = true;
                        float value = transform.GetChild(0).localRotation.eulerAngles.y;
                        if (value > 180)
                        {
                            value = value - 360;
                        }
                        if (value > 0)
                        {
                            setHuangYaRotion(-1);
                        }
                        else
                        {
                            setHuangYaRotion(1);
                        }
                    }
                }
                // Moves the root sideways in its own space, while only the child model turns.
                this.transform.Translate(_speed, 0, 0);
            }
        }
    }
    void OnTriggerEnter(Collider collisionInfo)
    {
        // A coinrole-tagged collider flings every type away except the listed ones, which ignore
        // it; because of the else-if chain, such a contact never reaches the wall or water checks.
        if (collisionInfo.gameObject.CompareTag("coinrole"))
        {

            if (type == TypeObstacle.Obstacle_ChangDaoGui || type == TypeObstacle.Obstacle_ChangTiaoTai
         || type == TypeObstacle.Obstacle_DaTiaoTai || type == TypeObstacle.Obstacle_JiaoShi || type == TypeObstacle.Obstacle_XiaoTiaoTai
         || type == TypeObstacle.Obstacle_RoleCoin1 || type == TypeObstacle.Obstacle_RoleCoin2 || type == TypeObstacle.Obstacle_KongZhongTanHuangDian
         || type == TypeObstacle.Obstacle_KongZhongTanHuangDian || type == TypeObstacle.Obstacle_ChangScene)
            {
                return;
            }
            else
                setActionFly();
        }
        else if (type == TypeObstacle.Obstacle_DaHuangYa || type == TypeObstacle.Obstacle_ZhangYu)
        {
            // Only sets the flag; the reversal happens on the next Update through IsWall.
            if (collisionInfo.gameObject.CompareTag("wall"))
            {
                if (!IsWall)
                {
                    IsWall = true;
                }
            }
        }
        else if (type == TypeObstacle.Obstacle_ShuiLei)
        { 
            if (collisionInfo.gameObject.CompareTag("water"))
            {
                // Only a ShuiLei in state _0 is destroyed by water, so projectiles spawned with
                // state null survive contact with it.
                if (obstacleStateType == ObstancleState.ObstancleState_0)
                {
                    DestoryObstacle();
                }

            }
        }
    }
    public void setObstacleColliderFunc(int collidertype)
    {
        // The listed types ignore impacts completely, including the task counter below.
        if (type== TypeObstacle.Obstacle_XiaoTiaoTai ||type== TypeObstacle.Obstacle_DaTiaoTai ||type== TypeObstacle.Obstacle_ChangTiaoTai || type == TypeObstacle.Obstacle_RoleCoin1 || type == TypeObstacle.Obstacle_RoleCoin2)
        {
            return;
        }
        // A collidertype of 2 wobbles FuBiao, and wobbles TanLiFuBiao only when it carries a gold
        // prop, also triggering that prop's magnet effect.
        if (collidertype==2 && glodPropMannger  &&type== TypeObstacle.Obstacle_TanLiFuBiao)
        {
            glodPropMannger.SetMagnetGold();
            colliderEffect();
        }else if(collidertype == 2&& type == TypeObstacle.Obstacle_FuBiao)
        {
            colliderEffect();
        }
        else if(type== TypeObstacle.Obstacle_JiuShengQuan)
        {
             
            // JiuShengQuan passes 2 to UpdateEnergyCB and shows floating text with its
            // sideimpact_point.
            GamingMannger.Instance.UpdateEnergyCB(2);
            GamingMannger.Instance.create3DWenZi(this.gameObject, itemData.sideimpact_point);
        }
        // The task counter is updated for every impact that reaches this line, including one on a
        // flying obstacle, because the Isfly check comes after it.
        GamingMannger.Instance.setTaskData(1,-1, 2, 1);                       //撞到物品
        if (GamingMannger.Instance)
        {
            // A flying obstacle has already been handled, so it is not reported again.
            if (Isfly)
            {
                return;
            }
            GamingMannger.Instance.setObstacleColliderData(type,this,collidertype);
        }
    }
    //销毁自己
    public void DestoryObstacle()
    {
        // Turning the collider off stops repeat hits during the one second before detimedestory
        // deactivates the object.
        if (_boxcollider)
        {
            _boxcollider.enabled = false;
        }
        // Hides the model, which is child 0; the root stays active until the coroutine ends.
        this.transform.GetChild(0).gameObject.SetActive(false);
        StartCoroutine(detimedestory());
        if (type == TypeObstacle.Obstacle_ShuiLei|| type == TypeObstacle.Obstacle_HaiOuDan)
        {
            effectFunc("Special_08");
        }else if (type == TypeObstacle.Obstacle_BingKuai || type == TypeObstacle.Obstacle_YiDongBingKuai)
        {
            effectFunc("Special_18");
            
        }else if (type==TypeObstacle.Obstacle_JiuShengQuan)
        {
            AudioManager.Instance.Play(193, 0.8f);
            if (!GamingMannger.Instance.IsPlayQiQiuEffect)
            {
                effectFunc("effect_qiqiu");
                GamingMannger.Instance.QiqiuFunc();
            }
            return;
        }else if(type== TypeObstacle.Obstacle_KongZhongTanHuangDian)
        {
            if (TanHuangEffect)
            {
                TanHuangEffect.SetActive(true);
            }
        }else
            effectFunc("Special_05");
        AudioManager.Instance.Play(106);
    }
    void effectFunc(string effectname)
    {
        // DestoryEffect is created once with the first name passed; later calls only toggle that
        // same object off and on, whatever name they pass.
        if (DestoryEffect == null)
        {
            DestoryEffect = Tools.AddGameEffect(effectname, this.transform);
        }
        else
        {
            DestoryEffect.SetActive(false);
            DestoryEffect.SetActive(true);
        }
    }
    public IEnumerator detimedestory()
    {
        yield return new WaitForSeconds(1f);
        // Re-enables the collider and hides TanHuangEffect before deactivating, so the object
        // comes back with working collisions if it is made active again.
        if (_boxcollider)
        {
            _boxcollider.enabled = true;
        }
        if (TanHuangEffect)
        {
            TanHuangEffect.SetActive(false);
        }
        this.gameObject.SetActive(false);
    }
    //飞走
    public void setActionFly()
    {
        AudioManager.Instance.Play(106);
        // Turns the collider off and sets Isfly, then tweens the object up 100 and forward 50 to
        // 199 while it spins in an endless loop.
        if (_boxcollider)
        {
            _boxcollider.enabled = false;
        }
        Isfly = true;
        float _animationspeed = 4;
        Hashtable _tween = new Hashtable();
        _tween.Add("speed", _animationspeed);
        float xnum = -100;
        // Picks the sideways direction: a negative player-minus-obstacle x (player to the left)
        // gives +100, a positive one gives -100, and an equal x gives 0, so the obstacle flies
        // away from the player.
        if (GamingMannger.Instance.playerRole.transform.position.x - this.transform.position.x < 0)
        {
            xnum = 100;
        }else if(GamingMannger.Instance.playerRole.transform.position.x - this.transform.position.x == 0)
        {
            xnum = 0;
        }
        // The generator is seeded with the current second (0 to 59), so obstacles flung in the
        // same second get the same forward offset and spin.
        System.DateTime currentTime = DateTime.Now.ToLocalTime();
        int second = currentTime.Second;
        System.Random r1 = new System.Random(second);
        int value = r1.Next(50,200);
        _tween.Add("position", new Vector3(this.transform.localPosition.x+ xnum, this.transform.localPosition.y  + 100, this.transform.localPosition.z +value));
        iTween.MoveTo(this.gameObject, _tween);

        Hashtable _rotiontween = new Hashtable();
        // Next(2000, 3600) gives 2000 to 3599 degrees on all three axes, with the rotation tween
        // looping.
        int rotionvalue = r1.Next(2000,3600);
        _rotiontween.Add("rotation", new Vector3(rotionvalue, rotionvalue, rotionvalue));
        _rotiontween.Add("loopType", iTween.LoopType.loop);
        iTween.RotateTo(this.gameObject, _rotiontween);
    }
    /// <summary>
    /// The type argument is a direction sign, +1 or -1, and the target y is 90 times it.
    /// </summary>
    void setHuangYaRotion(int type)
    {
        // Maps y into -180..180, e.g. 270 becomes -90, so that its sign can be compared with type.
        float value = transform.GetChild(0).localRotation.eulerAngles.y;
        if (value > 180)
        {
            value = value - 360;
        }
        if((type<0&&value<0)|| (type > 0 && value>0))                  //判断方向现在的方向和下次旋转的方向一样的话就不旋转
        {
            return;
        }
        // isHuangYaRotion stays true until the coroutine completes.
        isHuangYaRotion = true;
        float _time = 1;
        Hashtable _rotiontween = new Hashtable();
        _rotiontween.Add("easeType", iTween.EaseType.linear);
        _rotiontween.Add("time",_time);
        _rotiontween.Add("y", 90*type);
        iTween.RotateTo(this.transform.GetChild(0).gameObject, _rotiontween);
        // The coroutine waits out the same tween time and then snaps the exact angle.
        StartCoroutine(detimeHuangYaRotion(_time, 90*type));
    }
    IEnumerator detimeHuangYaRotion(float time,float rotionvalue)
    {
        yield return new WaitForSeconds(time);
        // Snaps the model's y to exactly +90 or -90, taking x and z from the root's rotation, then
        // clears both flags so Update can move the object again.
        this.transform.GetChild(0).localRotation = Quaternion.Euler(new Vector3(this.transform.localRotation.eulerAngles.x, rotionvalue, this.transform.localRotation.eulerAngles.z));
        isHuangYaRotion = false;
        IsRotion = false;
    }
    //-----------------------------------------水炮
    void openShuiPiaoFunc()
    {
        float _animationspeed = 40;
        // Resets the rotation first so the looping spin to y = 720 always starts from zero.
        transform.localRotation = Quaternion.Euler(Vector3.zero);
        Hashtable _tween = new Hashtable();
        _tween.Add("easeType", iTween.EaseType.linear);
        _tween.Add("speed", _animationspeed);
        _tween.Add("loopType", "loop");
        _tween.Add("y",720);
        iTween.RotateTo(this.gameObject, _tween);
    }
    //-----------------------------------------快艇
    void openSpeedBoatFunc()
    {
        if (Mathf.Abs(GamingMannger.Instance.playerRole.transform.position.z - this.transform.position.z) < 35)           //速艇 35米开始移动
        {
            if (type == TypeObstacle.Obstacle_QianShuiTing)
            {
                // A QianShuiTing within 3 units sinks and is destroyed instead of moving on.
                if (Mathf.Abs(GamingMannger.Instance.playerRole.transform.position.z - this.transform.position.z) < 3)
                {
                    onColliderSubmarineFunc();
                    return;
                }
            }
                // Moves forward along local z by 1.5 × MOVE_SPEED × fixedDeltaTime on each call,
                // and up by _valueY once the volley has started.
                transform.Translate(0, _valueY, GameDefine.MOVE_SPEED * 1.5f * Time.fixedDeltaTime);
            if (type == TypeObstacle.Obstacle_HaiOu || type == TypeObstacle.Obstacle_ReQiQiu)
            {
                tanObstacleAni();                       //海鸥
                if (Mathf.Abs(GamingMannger.Instance.playerRole.transform.position.z - this.transform.position.z) < 25 && !iscreateShuiLei)       //2 海鸥海龟开始创建水垒
                {
                    // Runs once: it raises the obstacle to y = 2, sets the climb step and starts
                    // the three-shot coroutine with a type-specific prefab and sound.
                    transform.position = new Vector3(transform.position.x, 2, transform.position.z);
                    iscreateShuiLei = true;
                    _valueY = 0.2f;            //发射水垒后海鸥
                    if (type == TypeObstacle.Obstacle_HaiOu)
                    {
                        AudioManager.Instance.Play(134);
                        StartCoroutine(createShuiLei("item_8"));
                    }
                    else if (type == TypeObstacle.Obstacle_ReQiQiu)
                    {
                        AudioManager.Instance.Play(127);
                        StartCoroutine(createShuiLei("item_7"));
                    }
                    return;
                }
                else if (Mathf.Abs(GamingMannger.Instance.playerRole.transform.position.x - this.transform.position.x) > 0.2)
                {
                    float lookat = (GamingMannger.Instance.playerRole.transform.position.x - transform.position.x) * 0.1f;
                    transform.Translate(-lookat, 0, GameDefine.MOVE_SPEED * 0.2f * Time.fixedDeltaTime);
                }
            }
        }
    }

    void openFishFunc()
    {
        if (Mathf.Abs(GamingMannger.Instance.playerRole.transform.position.z - this.transform.position.z) < 35)
        {
            transform.Translate(0, 0, GameDefine.MOVE_SPEED * 1.5f * Time.fixedDeltaTime);
            if (type == TypeObstacle.Obstacle_ZhangYu)
            {
                // ZhangYu patrols sideways between walls, flipping _speed on each flagged hit, the
                // same way DaHuangYa does but without turning.
                if (IsWall)
                {
                    _speed = -_speed;
                    IsWall = false;
                }
                transform.Translate(_speed, 0, 0);
            }
            else if (type == TypeObstacle.Obstacle_ShaYu)
            {
                // ShaYu within 25 units waits 0.5 s, counted in fixedDeltaTime per call, then
                // records its position as logPotion and starts the jump arc from there.
                if (Mathf.Abs(GamingMannger.Instance.playerRole.transform.position.z - this.transform.position.z) < 25)
                {
                    if (IsGoinJump)
                    {
                        fishJumMove();
                    }
                    else
                    {
                        t_time += Time.fixedDeltaTime;
                        if (t_time >= 0.5f)
                        {
                            t_time = 0;
                            IsGoinJump = true;
                            logPotion = this.transform.position;
                        }
                    }
                }
            }else if(type == TypeObstacle.Obstacle_JingYu)
            {
                // JingYu sets GamingMannger's isJingYuSound on every call while it is within 35
                // units.
                GamingMannger.Instance.isJingYuSound = true;
            }
        }
    }
    void fishJumMove()
    {
        // The jump ends when y falls below zero: it snaps to 0, clears the jump flags, brings the
        // splash effect back under this object, levels the pitch and shows the trail effect.
        if (this.transform.position.y<0)
        {
            transform.position = new Vector3(transform.position.x, 0, transform.position.z);
            IsGoinJump = false;
            isfishsecend = false;
            if (fisheluoshuiffect)
            {
                fisheluoshuiffect.gameObject.SetActive(false);
                fisheluoshuiffect.parent = this.transform;
                fisheluoshuiffect.localPosition = Vector3.zero;
            }
            
            UpAction(0);
            if (fisheffect)
            {
                fisheffect.gameObject.SetActive(true);
            }
            AudioManager.Instance.Play(238);
            return;
        }
        TanHuangQiaoFlyFunc();
    }
    void TanHuangQiaoFlyFunc()
    {
        // The height comes from the z distance travelled since logPotion.
        Vector3 localpotion = this.transform.position;
        float valueZ = Mathf.Abs(localpotion.z - logPotion.z);
        double valueY =0;
        // The first 2 units tilt the nose to -25, hide the trail and detach the splash effect to
        // the parent so that it stays where the jump started.
        if (valueZ >=0 && valueZ < 2 && !isfishfrist)
        {
            isfishfrist = true;
            UpAction(-25);
            if (fisheffect)
            {
                fisheffect.gameObject.SetActive(false);
            }
            if (fisheluoshuiffect)
            {
                fisheluoshuiffect.gameObject.SetActive(false);
                fisheluoshuiffect.gameObject.SetActive(true);
                fisheluoshuiffect.parent = this.transform.parent;
            }
           
        }
        else if (valueZ >= 2&&valueZ<4 && !isfishsecend)
        {
            isfishfrist = false;
            isfishsecend = true;
            UpAction(25);
        }
        // With half the distance as h, y = -(h - 4) × h × 0.8. A distance of 4 gives h = 2 and the
        // peak, y = 3.2; 8 gives y = 0; 10 gives y = -4, which ends the jump in fishJumMove on the
        // next call.
        valueZ = valueZ * 0.5f;
        valueY = -(valueZ - 4) * (valueZ*0.8);
        this.transform.position = new Vector3(transform.position.x, (float)valueY, transform.position.z);
    }
    public void UpAction(float _x)
    {
        // Maps a negative pitch into 0..360, e.g. -25 becomes 335, and keeps the current y and z
        // while tweening at speed 100.
        if (_x < 0)
        {
            _x = 360 + _x;
        }
        Hashtable _tween = new Hashtable();
        _tween.Add("easeType", iTween.EaseType.linear);
        _tween.Add("speed", 100f);
        _tween.Add("rotation", new Vector3(_x, this.transform.localEulerAngles.y, this.transform.localEulerAngles.z));
        iTween.RotateTo(this.gameObject, _tween);
    }

    IEnumerator createShuiLei(string prefName)
    {
        // Fires three shots 0.3 s apart from the obstacle's current position.
        for (int i = 0; i < 3; i++)
        {
            yield return new WaitForSeconds(0.3f);
            GameObject _p_t = (GameObject)Instantiate(Resources.Load("modelPref/Gear/"+prefName));
            _p_t.transform.position = transform.position;
            if (type == TypeObstacle.Obstacle_ReQiQiu)
            {
                // The splash effect sits at y = -0.5 under the parent and is destroyed after 0.5
                // s.
                GameObject _effect = Tools.AddGameEffect("Special_13",this.transform.parent);
                _effect.transform.position = new Vector3(this.transform.position.x,-0.5f,this.transform.position.z);
                AudioManager.Instance.Play(128);
                UnityEngine.Object.Destroy(_effect,0.5f);
            }else if (type == TypeObstacle.Obstacle_HaiOu)
            {
                GameObject _effect = Tools.AddGameEffect("Special_14", this.transform.parent);
                _effect.transform.position = new Vector3(this.transform.position.x, -0.5f, this.transform.position.z);
                AudioManager.Instance.Play(135);
                UnityEngine.Object.Destroy(_effect, 0.5f);
            }
            GameObstacle _obastable = _p_t.GetComponent<GameObstacle>();
            // State null keeps water from destroying the shot; it then drops to y = -0.5 over 0.3
            // s and is parented alongside this obstacle.
            _obastable.obstacleStateType = ObstancleState.ObstancleState_null;
            _obastable.onChangePotion(new Vector3(0, -0.5f, 0), 0.3f, _p_t);
            _p_t.transform.parent = transform.parent;
        }
    }
    public void onColliderSubmarineFunc()
    {
        StartCoroutine(detimeColliderfunc());
    }
    IEnumerator detimeColliderfunc()
    {
        // Sinks to y = -3 over 0.5 s, then destroys the object after 0.6 s, after the tween has
        // ended.
        onChangePotion(new Vector3(0, -3, 0), 0.5f, this.gameObject);
        yield return new WaitForSeconds(0.6f);
        Destroy(this.gameObject);
    }
   public void onChangePotion(Vector3 potion,float t_time,GameObject p_t)
    {
        // Only potion.y is used, as an absolute y target; x and z stay as they are, and the object
        // moved is p_t, not necessarily this one.
        Hashtable _tween = new Hashtable();
        _tween.Add("easeType", iTween.EaseType.linear);
        _tween.Add("time", t_time);
        _tween.Add("y", potion.y);
        iTween.MoveTo(p_t, _tween);
    }

    void onChangePotion1(Vector3 potion, float t_time, GameObject p_t)
    {
        Hashtable _tween = new Hashtable();
        _tween.Add("easeType", iTween.EaseType.linear);
        _tween.Add("time", t_time);
        _tween.Add("potion", potion);
        iTween.MoveTo(p_t, _tween);
    }
    void openObstacleState()
    {
        // State _1 bobs by 0.3 units and state _2 by 0.08, each taking 1 s per direction.
        if(obstacleStateType== ObstancleState.ObstancleState_1)
        {
            onChangeLoopPotion(new Vector3(0,-0.3f,0),1);
        }
        else if (obstacleStateType == ObstancleState.ObstancleState_2)
        {
            onChangeLoopPotion(new Vector3(0, -0.08f, 0), 1);
        }
    }
    void stateUpDown()
    {
    }
    void onChangeLoopPotion(Vector3 potion, float t_time)
    {
        // MoveBy moves relative to the current position, and ping-pong makes it swing back and
        // forth without end; iTween.Stop on this object ends it.
        Hashtable _tween = new Hashtable();
        _tween.Add("easeType", iTween.EaseType.linear);
        _tween.Add("loopType", iTween.LoopType.pingPong);
        _tween.Add("time", t_time);
        _tween.Add("y", potion.y);
        iTween.MoveBy(this.gameObject, _tween);
    }
   public  void tanObstacleAni()
    {
        if(type== TypeObstacle.Obstacle_KongZhongTanHuangDian&& type == TypeObstacle.Obstacle_KongZhongTanHuangDian)
        {
            if (TanHuangEffect)
            {
                TanHuangEffect.SetActive(true);
                _animation.Play("Play");
            }
            StartCoroutine(TanHuangFunc());
        }
        else if(_animation&& !_animation.IsPlaying("Idle"))
        {
            _animation.Play("Idle");
        }
    }

    public IEnumerator TanHuangFunc()
    {
        yield return new WaitForSeconds(1f);
        if (TanHuangEffect)
        {
            TanHuangEffect.SetActive(false);
        }
    }

    //碰撞元素
    void colliderEffect()
    {
        // Rocks the model, child 0, to z = 15 and back every 0.2 s; the coroutine stops it after 2
        // s.
        GameObject _currentobj = this.transform.GetChild(0).gameObject;
        Hashtable _tween = new Hashtable();
        _tween.Add("loopType", iTween.LoopType.pingPong);
        _tween.Add("time", 0.2f);
        _tween.Add("z", 15);
        iTween.RotateTo(this.transform.GetChild(0).gameObject, _tween);
        StartCoroutine(deitmecollidereffect(_currentobj));
    }
    IEnumerator deitmecollidereffect(GameObject _currentobj)
    {
        
        yield return new WaitForSeconds(2f);
        iTween.Stop(_currentobj);
    }
    public void resetObsatData()
    {
        // Clears the fly flag first, then stops every tween on the model and the root, which ends
        // the spin, the wobble and the bob, before the per-type state is restored.
        Isfly = false;
        // Without a child it returns right after clearing Isfly, leaving tweens and colliders as
        // they are.
        if (this.transform.childCount < 1) { return; }
        Transform _tran = this.transform.GetChild(0);
        if (_tran)
        {
            iTween.Stop(_tran.gameObject);
        }
        iTween.Stop(this.gameObject);
        if (_boxcollider)
        {
            _boxcollider.enabled = true;
        }
        if (type == TypeObstacle.Obstacle_FuBiao|| type == TypeObstacle.Obstacle_TanLiFuBiao)               //磁铁 父表
        {
            if (_tran)
            {
                // Levels the model and puts the gold prop, with its first child, back 1.2 units
                // above the obstacle.
                _tran.localEulerAngles = Vector3.zero;
                if (glodPropMannger)
                {
                    glodPropMannger.gameObject.SetActive(true);
                    if (glodPropMannger.transform.GetChild(0))
                    {
                        glodPropMannger.transform.GetChild(0).gameObject.SetActive(true);
                    }
                    glodPropMannger.transform.localPosition = new Vector3(0, 1.2f, 0);
                }
            }
        }else if(type== TypeObstacle.Obstacle_KongZhongTanHuangDian|| type == TypeObstacle.Obstacle_KongZhongTanHuangDian)
        {
            if (_animation)
            {
                _animation.Play("Idle");
            }
        } else if (type == TypeObstacle.Obstacle_JieYinDaoGui)
        {
            // For JieYinDaoGui the child MeshCollider is turned off.
            if (GetMessBox())
            {
                GetMessBox().enabled = false;
            }
        }
        else if (type == TypeObstacle.Obstacle_ShuiPao)
        {
            // The spin tween was stopped above, so it has to be restarted here.
            openShuiPiaoFunc();
        }
        else if (type == TypeObstacle.Obstacle_JingYu)
        {
            // Re-shows both coin children with their first child and BoxCollider.
            if (fishcoin1)
            {
                fishcoin1.gameObject.SetActive(true);
                fishcoin1.GetChild(0).gameObject.SetActive(true);
                fishcoin1.GetComponent<BoxCollider>().enabled = true;
            }
            if (fishcoin2)
            {
                fishcoin2.gameObject.SetActive(true);
                fishcoin2.GetChild(0).gameObject.SetActive(true);
                fishcoin2.GetComponent<BoxCollider>().enabled = true;

            }
        }
        // Restarts the bob that the iTween.Stop call above cancelled.
        openObstacleState();
    }
    public MeshCollider GetMessBox()
    {
        return _box2;
    }
}
