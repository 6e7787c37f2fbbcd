/*
 * Drives one collectible or power-up on the track. Depending on its type it spins, is pulled
 * toward the player, splits into a gold pair while double gold is on, or flies a two-hop arc as a
 * fish ball before striking. GamingMannger.Instance supplies the player, the mode flags and the
 * run distance that the per-FixedUpdate logic reads. When the prop is hit, SetProCollisionFunc
 * reports it to the manager, hides its visuals and deactivates the object half a second later.
 * enableInitProp, also reached through ResetProData, re-arms the prop and decides by mode and
 * random rolls whether collection and box props appear at all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GamePropMannger:MSBaseObject
{
	/// <summary>
	/// Prop kind; selects which of the effect, pull, double-gold, reset and fish-ball branches
	/// apply to this object.
	/// </summary>
	public TypeGamingProp propType;
	public string ItemId;
	BoxCollider _boxcollider;
    /// <summary>
    /// Set when the prop is collected so the magnet pull stops acting on it; enableInitProp clears
    /// it.
    /// </summary>
    bool isDesroy = false;
    /// <summary>
    /// Twin created for double gold; it is kept and repositioned on later resets instead of being
    /// instantiated again.
    /// </summary>
    GameObject doubleGlodObj;
    /// <summary>
    /// Marks that this prop has already split for double gold, so SetDoubleGoldFunc acts once per
    /// life; ResetProData clears it for gold.
    /// </summary>
    public bool IsCreateDooubleGlod = false;
    /// <summary>
    /// Set on the twin through setglodFunc so a copy never splits again.
    /// </summary>
    public bool IsCreateDooubleGlod1 = false;
    public PropState stateType;
    public bool IsMagnetGold = false;
    public float PropProbability = -1;
    bool IsStartRotion = false;
    bool IsOpenFishBallFunc = false;
    /// <summary>
    /// Last target position whose z change was large enough to allow a pull step in setPropAction.
    /// </summary>
    Vector3 logbeforeVec = Vector3.zero;
    /// <summary>
    /// Sideways offset between a gold prop and its double-gold twin: 0.5 by default, 0.3 for small
    /// gold (see Start).
    /// </summary>
    float picha = 0.5f;
    GameObject collitionObj;
    UIPlayTween _tweenplay;
    TweenRotation _tweenrotion;
    bool IsStartFishBall = false;
    bool IsOpenBallState = false;
    /// <summary>
    /// Origin of the current fish-ball arc; set at launch and again when the second hop begins.
    /// </summary>
    Vector3 fishballPotion = Vector3.zero;
	private void OnEnable()
	{
	}
    private void Awake()
    {
        // Gold and fish-ball props get no "Special_09" effect; every other type does.
        if (propType != TypeGamingProp.Prop_BigGold && propType != TypeGamingProp.Prop_SmallGold && propType != TypeGamingProp.Prop_FishBall)
        {
			Tools.AddGameEffect("Special_09",transform);
        }
    }
	void Start()
	{
		// Components are searched in children as well, so they may sit on child objects; later
		// uses null-check them.
		_tweenplay = transform.GetComponentInChildren<UIPlayTween>();
		_tweenrotion = transform.GetComponentInChildren<TweenRotation>();
		_boxcollider = gameObject.GetComponentInChildren<BoxCollider>();
        if (propType == TypeGamingProp.Prop_SmallGold)
        {
            picha = 0.3f;
        }
        // Only PropState_2 props spin, and the level key spins its first child rather than the
        // root.
        if (stateType == PropState.PropState_2)
        {
            if (propType == TypeGamingProp.Prop_LevelKey)
            {
                propRotion(transform.GetChild(0).gameObject);
            }
            else
            {
                propRotion(gameObject);
            }
        }
	}
    void FixedUpdate()
    {
        ///磁铁
        if (GamingMannger.Instance && GamingMannger.Instance.IsOpenMagnet||IsMagnetGold)
        {
            if (Mathf.Abs(transform.position.z - GamingMannger.Instance.playerRole.transform.position.z) <= 3)
            {
                if (propType == TypeGamingProp.Prop_SmallGold || propType == TypeGamingProp.Prop_BigGold)
                {
                    if (!isDesroy)
                    {
                        setPropAction(GamingMannger.Instance.playerRole.transform.position);
                    }
                }
            }
        }
        ///暗恋钥匙移动
        if (GamingMannger.Instance && propType == TypeGamingProp.Prop_LevelKey)
        {
            // The level key is pulled from 5 units away, with or without the magnet.
            if (Mathf.Abs(transform.position.z - GamingMannger.Instance.playerRole.transform.position.z) <= 5)
            {
                setPropAction(GamingMannger.Instance.playerRole.transform.position);
            }
        }
        //三倍金币
        SetDoubleGoldFunc();
        //鱼吃鱼道具
        if (IsStartFishBall)
        {
            UpdateFishBall();
        }
    }
    //触发
    public void SetProCollisionFunc()
    {
        isDesroy = true;
        if (GamingMannger.Instance)
        {
            GamingMannger.Instance.setColliderData(propType, gameObject);
        }
        if (propType == TypeGamingProp.Prop_DoubleFoverIntergral || propType == TypeGamingProp.Prop_DoubleIntegral)
        {
            GamingMannger.Instance.PropFlyFunc(propType,gameObject);
        }
        iTween.Stop(gameObject);
        transform.GetChild(0).gameObject.SetActive(false);
        if (propType == TypeGamingProp.Prop_Collection)
        {
            if (transform.childCount >= 2)
            {
                transform.GetChild(1).gameObject.SetActive(false);
            }
        }
        if (_boxcollider)
        {
            _boxcollider.enabled = false;
        }
        StartCoroutine(detimeDestory());
    }
    /// <summary>
    /// The collider is re-enabled before deactivation so the object is hittable when it comes back,
    /// and IsMagnetGold is cleared so the forced pull lasts one life.
    /// </summary>
    IEnumerator detimeDestory()
    {
        yield return new WaitForSeconds(0.5f);
        if (_boxcollider)
        {
            _boxcollider.enabled = true;
        }
        gameObject.SetActive(false);
        IsMagnetGold = false;
    }
    //移动
    void setPropAction(Vector3 potion)
    {
        float picha1 = Mathf.Abs(potion.x - logbeforeVec.x);
        float picha2 = Mathf.Abs(potion.z - logbeforeVec.z);
        if (picha2 >0.1f)
        { 
            logbeforeVec = potion;
            Vector3 newPotion = (potion - transform.position).normalized * 20f * Time.deltaTime;
            transform.Translate(newPotion, Space.World);
        }
    }
    ///三倍金币。
    void SetDoubleGoldFunc()
    {
        if (GamingMannger.Instance.isDoubleGold && !IsCreateDooubleGlod&&!IsCreateDooubleGlod1)
		{
            if (propType == TypeGamingProp.Prop_BigGold || propType == TypeGamingProp.Prop_SmallGold)
            {
                float disZ = Mathf.Abs(GamingMannger.Instance.playerRole.transform.position.z - transform.position.z);
                if (disZ <= 20)
                {
                    IsCreateDooubleGlod = true;
                    if (!doubleGlodObj)
                    {
                        iTween.Stop(gameObject);
                        doubleGlodObj = (GameObject)Instantiate(gameObject,transform.position,transform.rotation);
                        doubleGlodObj.transform.parent = transform;
                        doubleGlodObj.transform.localPosition = new Vector3(picha,0,0);
                        doubleGlodObj.transform.parent = transform.parent;
                        doubleGlodObj.GetComponent<GamePropMannger>().setglodFunc();
                    }
                    if (doubleGlodObj)
                    {
                        doubleGlodObj.transform.rotation = transform.rotation;
                    }
                    transform.localPosition = new Vector3(transform.localPosition.x - picha, transform.localPosition.y, transform.localPosition.z);
                }
            }
		}
    }
    /// <summary>
    /// Called on the clone right after it is created, and again from enableInitProp, to mark it as
    /// a twin.
    /// </summary>
    public void setglodFunc()
    {
        IsCreateDooubleGlod1 = true;
    }
    /// <summary>
    /// For gold, clears the split flag and hides the twin after re-showing its first child, which a
    /// collection hides; enableInitProp then re-places the twin.
    /// </summary>
    public void ResetProData()
    {
        if (propType == TypeGamingProp.Prop_BigGold || propType == TypeGamingProp.Prop_SmallGold)
        {
            IsCreateDooubleGlod = false;
            if (doubleGlodObj)
            {
                Transform childObj = doubleGlodObj.transform.GetChild(0);
                if (childObj)
                {
                    childObj.gameObject.SetActive(true);
                }
                doubleGlodObj.SetActive(false);
            }
        }
        enableInitProp();
    }
    #region 道具旋转
    /// <summary>
    /// iTween.RotateBy treats y as full turns, so this loops 360 turns every 2000 s (about 0.18
    /// turns per second) at linear speed.
    /// </summary>
    void propRotion(GameObject p_t)
    {
        Hashtable ht = new Hashtable();
        ht.Add("time", 2000f);
        ht.Add("y", 360);
        ht.Add("easeType", iTween.EaseType.linear);
        ht.Add("loopType", iTween.LoopType.loop);
        iTween.RotateBy(p_t, ht);
    }
    #endregion
    //初始化状态
    public void enableInitProp()
    {
		isDesroy = false;
        IsStartRotion = false;
        if (doubleGlodObj)
        {
            doubleGlodObj.transform.parent = transform;
            doubleGlodObj.transform.localPosition = new Vector3(picha, 0, 0);
            doubleGlodObj.transform.parent = transform.parent;
            doubleGlodObj.GetComponent<GamePropMannger>().setglodFunc();
        }
        #region 海星
        // In statistic mode, collection props appear only while isStartCollection is set. The
        // chance is distance/1500 capped at 1, times 100, checked against rd.Next(0,100) <= that
        // value. At distance 750 the threshold is 50, so 51 of 100 rolls show the prop; at
        // distance 0 only a roll of 0 does.
        if (propType == TypeGamingProp.Prop_Collection)
        {
            if (GamingMannger.Instance.gameModelType == GameingModelConditionType.gamemodel_Stattistic)
            {
                #region 统计模式
                if (!GamingMannger.Instance.isStartCollection)
                {
                    if (_boxcollider)
                    {
                        _boxcollider.enabled = false;
                    }
                    gameObject.SetActive(false);
                    return;
                }
                else
                {
                    if (ReadXml.Instance.m_GameCollection.ContainsKey(GamingMannger.Instance.getCollectionId))
                    {
                        float picha = GamingMannger.Instance.logPlayerDistance / 1500f;
                        if (picha >= 1)
                        {
                            picha = 1;
                        }
                        picha *= 100;
                        System.Random rd = new System.Random();
                        int result = rd.Next(0,100);
                        if (result <= picha)
                        {
                            string cIonName = ReadXml.Instance.m_GameCollection[GamingMannger.Instance.getCollectionId].tools_icon;
                            if (collitionObj)
                            {
                                collitionObj.SetActive(true);
                            }
                            else
                            {
                                // The collection model is loaded by its icon name from
                                // modelPref/Prop as a child; later resets reactivate that same
                                // object instead of loading again.
                                collitionObj = Instantiate(Resources.Load("modelPref/Prop/"+cIonName),transform) as GameObject;
                            }
                            gameObject.SetActive(true);
                            if (_boxcollider)
                            {
                                _boxcollider.enabled = true;
                            }
                        }
                        else
                        {
                            if (_boxcollider)
                            {
                                _boxcollider.enabled = false;
                            }
                            gameObject.SetActive(false);
                            return;
                        }
                    }
                    else
                    {
                        if (_boxcollider)
                        {
                            _boxcollider.enabled = false;
                        }
                        gameObject.SetActive(false);
                        return;
                    }
                }
                #endregion
            }
            else
            {
                // Outside statistic mode the prop shows whenever the collection id is known; if
                // the id is unknown nothing is hidden here.
                if (ReadXml.Instance.m_GameCollection.ContainsKey(GamingMannger.Instance.getCollectionId))
                {
                    string cIonName = ReadXml.Instance.m_GameCollection[GamingMannger.Instance.getCollectionId].tools_icon;
                    if (collitionObj)
                    {
                        collitionObj.SetActive(true);
                    }
                    else
                    {
                        collitionObj = Instantiate(Resources.Load("modelPref/Prop/" + cIonName), transform) as GameObject;
                    }
                    gameObject.SetActive(true);
                    if (_boxcollider)
                    {
                        _boxcollider.enabled = true;
                    }
                }
            }
        }
        //宝箱
        else if (propType == TypeGamingProp.Prop_LevelBox)
        {
            // At most one box per run: once a roll succeeds, isGetBox is set and every later box
            // hides itself. The chance is distance/2000 capped at 1, times 100, so distance 1000
            // gives a threshold of 50.
            if (!GamingMannger.Instance.isGetBox)
            {
                float picha = GamingMannger.Instance.logPlayerDistance / 2000;
                if (picha >= 1)
                {
                    picha = 1;
                }
                picha *= 100;
                System.Random rd = new System.Random();
                int result = rd.Next(0, 100);
                if (result <= picha)
                {
                    if (_boxcollider)
                    {
                        _boxcollider.enabled = true;
                    }
                    gameObject.SetActive(true);
                    GamingMannger.Instance.isGetBox = true;
                }
                else
                {
                    if (_boxcollider)
                    {
                        _boxcollider.enabled = false;
                    }
                    gameObject.SetActive(false);
                    return;
                }
            }
            else
            {
                if (_boxcollider)
                {
                    _boxcollider.enabled = false;
                }
                gameObject.SetActive(false);
                return;
            }
        }
        //暗恋钥匙
        else if (propType == TypeGamingProp.Prop_LevelKey)
        {
            // The level key is hidden in level-task mode.
            if (Global.Instance.getIsLevelTaskModel)
            {
                gameObject.SetActive(false);
            }
        }
        #endregion
        #region 鱼吃鱼
        // Undoes OpenFishBallFunc's flight setup: the collider becomes a trigger again and the
        // rotation tween stops.
        if (propType == TypeGamingProp.Prop_FishBall)
        {
            if (_boxcollider)
            {
                _boxcollider.isTrigger = true;
            }
            if (_tweenrotion)
            {
                _tweenrotion.enabled = false;
            }
        }
        #endregion
        if (_boxcollider)
        {
            if (!_boxcollider.enabled)
            {
                _boxcollider.enabled = true;
            }
        }
    }
    public void SetMagnetGold()
    {
        IsMagnetGold = true;
    }
    #region 鱼吃鱼
    /// <summary>
    /// Launches the fish-ball flight once; further calls are ignored until the flight ends. During
    /// flight the collider is solid rather than a trigger.
    /// </summary>
    public void OpenFishBallFunc()
    {
        if (IsStartFishBall)
        {
            return;
        }
        AudioManager.Instance.Play(110);
        if (_tweenplay)
        {
            _tweenplay.Play(true);
        }
        IsStartFishBall = true;
        IsOpenBallState = true;
        fishballPotion = transform.position;
        if (_boxcollider)
        {
            _boxcollider.isTrigger = false;
        }
    }
    /// <summary>
    /// Height follows py = -(d - 15) * (d * 0.05) + start.y, where d is the z distance from the arc
    /// origin. It stays at or above the start for d from 0 to 15 and peaks at d = 7.5, 2.8125 units
    /// up. While above the start it moves forward at four times the boosted move speed and steers
    /// 0.2 units per step toward the fish when more than 0.5 away. When the first arc ends it
    /// starts a second hop from the current position and fires the manager's effects; when the
    /// second ends it collects itself.
    /// </summary>
    void UpdateFishBall()
    {
        Vector3 vec = transform.position;
        float picha = Mathf.Abs(vec.z - fishballPotion.z);
        double py = -(picha - 15) * (picha * 0.05) + fishballPotion.y;
        if (py >= fishballPotion.y)
        {
            float fishX = 0.0f;
            if (GamingMannger.Instance.getFishData())
            {
                if (Mathf.Abs(GamingMannger.Instance.getFishData().transform.localPosition.x - transform.localPosition.x) > 0.5f)
                {
                    if (transform.localPosition.x > GamingMannger.Instance.getFishData().transform.localPosition.x)
                    {
                        fishX = -0.2f;
                    }
                    else
                    {
                        fishX = 0.2f;
                    }
                }
                else
                {
                    fishX = 0.0f;
                }
            }
            transform.Translate(fishX, 0f, GameDefine.MOVE_SPEED * Global.Instance.AddSpeed.getTotalAddSpeed()*Time.fixedDeltaTime*4);
            transform.position = new Vector3(transform.position.x, (float)py, transform.position.z);
        }
        else
        {
            if (IsOpenBallState)
            {
                IsOpenBallState = false;
                fishballPotion = transform.position;
                GamingMannger.Instance.FishBallAtkEffect();
                GamingMannger.Instance.FishBallFunc();
            }
            else
            {
                IsStartFishBall = false;
                IsOpenFishBallFunc = true;
                FishBallAtkFunc();
            }
        }
    }
    /// <summary>
    /// IsOpenFishBallFunc is set only when the second arc ends, so outside calls before then do
    /// nothing and the collection runs at most once.
    /// </summary>
    public void FishBallAtkFunc()
    {
        if (IsOpenFishBallFunc)
        {
            SetProCollisionFunc();
            IsOpenFishBallFunc = false;
        }
    }
    #endregion
    /// <summary>
    /// Lets other code switch the prop's hit box on or off; it does nothing if no BoxCollider was
    /// found.
    /// </summary>
    public void setBoxFunc(bool isOpen)
    {
        if (_boxcollider)
        {
            _boxcollider.enabled = isOpen;
        }
    }
}
