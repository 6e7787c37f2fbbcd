/*
 * Drives one fish that the player meets along z. When enabled it takes fish data from
 * GamingMannger, and in adventure or level mode Start replaces that with the next entry of the
 * level's fish list. The model is reused from a per-name cache or instantiated. FixedUpdate then
 * runs a distance-driven state machine: within 1.5 units the fish activates and registers with
 * GamingMannger. Fish with a nonzero level type then flee faster (state 1) and switch to potion
 * type 2 beyond FishDistance. Type-2 fish can be magnet-pulled (state 2) into potion type 3, which
 * reverts after 5 s. GamingMannger calls the public methods to play animations, send the fish away
 * or start the magnet.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GamingFishItem : MSBaseObject {
	public FishType type = FishType.Fishtype_Random;
	private int _fishId;
	public int fishId {
		get {
			return _fishId;
		}
		set {
			_fishId = value;
		}
	}
	public FishATKType atkType;
	private FishPotionType _potionType;
	public FishPotionType potionType {
		get {
			return _potionType;
		}
		set {
			_potionType = value;
		}
	}
	/// <summary>
	/// Absolute z gap to the player at which a fleeing fish in state 1 and potion type 1 moves to
	/// potion type 2.
	/// </summary>
	public float FishDistance = 15;
	public bool IsMove;
	public bool IsWall;
	public bool IsAtk;
	public bool IsOpenInvisible;
	public BoxCollider _boxCollider;
	public GameObject fisheffectObj;
	private bool IsTishi;
	private MeshRenderer _remderer;
	private GameObject fishModel;

	private Animation _fishAction;
	public int fishLevelType;

	public int AIINDEX;
	private GameFishAISingleManager m_AISIngleManager;

	private int _randomValue;
	private float randomTime;

	/// <summary>
	/// Set by openState1 and cleared when the fish reaches FishDistance, so the type 2 switch
	/// happens once per flight.
	/// </summary>
	private bool IsOpenState1;
	private bool IsOpenState2;
	public bool IsLeft;
	/// <summary>
	/// Multiplies every forward step: 1 normally, 5 while fleeing in state 1, and -1 after
	/// openState2.
	/// </summary>
	private float AddSpeedNum = 1;
	public bool IsScessfull;
	public bool IsOpenLeft;
	/// <summary>
	/// Keyed by model resource name. Each model instantiated here stays a child of this fish and is
	/// re-activated on later uses instead of loaded again.
	/// </summary>
	private Dictionary<string,GameObject> _modelDic = new Dictionary<string, GameObject>();
	private GameObject fisheffect1;
	private GameObject fisheffect2;
	/// <summary>
	/// False until the player first comes within 1.5 units of z. While false the fish does not move
	/// and only shows the approach hint.
	/// </summary>
	public bool EnableAI;
	/// <summary>
	/// Handle of the running 5 s magnet timer, kept so a new magnet hit can restart it.
	/// </summary>
	private Coroutine _coroutine;
	private int t_count;
	private int logphaseId;
	public string fishnewId = string.Empty;
	void Awake() {
		_boxCollider = transform.GetComponent<BoxCollider>();
		fisheffectObj = transform.Find("buyu").gameObject;
		fisheffect1 = transform.Find("Special_01").gameObject;
		fisheffect2 = transform.Find("Special_02").gameObject;
		
		fisheffectObj.SetActive(false);
	}

	void OnEnable() {
		// The parent assignments below add cached models after the existing children. Deactivating
		// every child from index 3 on keeps a model from an earlier use from showing next to the
		// new one.
		if(transform.childCount > 3) {
			for(int i = 3;i < transform.childCount;i++) {
				transform.GetChild(i).gameObject.SetActive(false);
			}
		}
		Game_Fish t_data = null;
		t_data = GamingMannger.Instance.getReadlyDistance();
		IsOpenState1 = false;
		IsOpenState2 = false;
		IsTishi = false;
		IsLeft = false;
		IsMove = false;
		fisheffect2.SetActive(false);
		fisheffect1.SetActive(true);
		EnableAI = false;
		// With no ready data the flags are still reset, but no model is chosen and the collider
		// and attack type keep their earlier values. The same holds when the aquatic id is missing
		// from m_fishInfo.
		if(t_data != null) {
			if(!ReadXml.Instance.m_fishInfo.ContainsKey(t_data.aquatic_id))
				return;
			string t_modelStr = ReadXml.Instance.m_fishInfo[t_data.aquatic_id].aquatic_model;
			fishLevelType = t_data.level_type;
			if(_modelDic.ContainsKey(t_modelStr)) {
				fishModel = _modelDic[t_modelStr];
				fishModel.SetActive(true);
				fishModel.transform.parent = transform;
				fishModel.transform.localPosition = Vector3.zero;
			} else {
				fishModel = Instantiate(Resources.Load("modelPref/Fish/" + t_modelStr)) as GameObject;
				fishModel.transform.parent = transform;
				fishModel.transform.localPosition = Vector3.zero;
				_modelDic.Add(t_modelStr,fishModel);
			}
			if(fishModel) {
				_fishAction = fishModel.GetComponentInChildren<Animation>();
			}

			// The log id joins the model name with the player's logged distance.
			fishnewId = t_modelStr + GamingMannger.Instance.logPlayerDistance;

			aquatic_info t_info = ReadXml.Instance.m_fishInfo[t_data.aquatic_id];
			fishId = t_info.aquatic_id;
			int f_atkType = t_info.attack_type;

			_boxCollider.enabled = true;
			t_count++;
			atkType = (FishATKType)f_atkType;
		}
	}
	/// <summary>
	/// Runs once, after the first OnEnable. In adventure or level mode it replaces that choice with
	/// the fish list entry at passlevelFishIndex, then advances the index so the next fish takes
	/// the next entry.
	/// </summary>
	void Start() {
		// Taken once. openFishInvisible toggles only this first MeshRenderer found under the fish.
		_remderer = transform.GetComponentInChildren<MeshRenderer>();
		if(ReadXml.Instance.m_passLevel.ContainsKey(Global.Instance.currentAdventureId) && GamingMannger.Instance.gameModelType == GameModelType.GameModelType_Adventure) {
			Game_PassLevel t_data = ReadXml.Instance.m_passLevel[Global.Instance.currentAdventureId];
			// int.Parse throws if any comma-separated entry is not an integer.
			string[] t_fishListStr = t_data.fishlist.Split(',');
			string[] t_fishLeveltypeListStr = t_data.leveltypelist.Split(',');
			List<int> t_fishList = new List<int>();
			List<int> t_fishLeveltypeList = new List<int>();
			for(int i = 0;i < t_fishListStr.Length;i++) {
				t_fishList.Add(int.Parse(t_fishListStr[i]));
			}
			for(int j = 0;j < t_fishLeveltypeListStr.Length;j++) {
				t_fishLeveltypeList.Add(int.Parse(t_fishLeveltypeListStr[j]));
			}
			// Fallback id when the list is too short. With fishlist "501002,501003", index 1 gives
			// 501003 and index 2 gives 501001, with level type 0 if leveltypelist is that short.
			fishId = 501001;
			int f_leveltype = 0;
			if(GamingMannger.Instance.passlevelFishIndex < t_fishList.Count) {
				fishId = t_fishList[GamingMannger.Instance.passlevelFishIndex];
			}
			if(GamingMannger.Instance.passlevelFishIndex < t_fishLeveltypeList.Count)
				f_leveltype = t_fishLeveltypeList[GamingMannger.Instance.passlevelFishIndex];
			if(!ReadXml.Instance.m_fishInfo.ContainsKey(fishId))
				return;
			string t_modelStr = ReadXml.Instance.m_fishInfo[fishId].aquatic_model;
			fishLevelType = f_leveltype;
			if(_modelDic.ContainsKey(t_modelStr)) {
				fishModel = _modelDic[t_modelStr];
				fishModel.SetActive(true);
				fishModel.transform.parent = transform;
				fishModel.transform.localPosition = Vector3.zero;
			} else {
				fishModel = Instantiate(Resources.Load("modelPref/Fish/" + t_modelStr)) as GameObject;
				fishModel.transform.parent = transform;
				fishModel.transform.localPosition = Vector3.zero;
				_modelDic.Add(t_modelStr,fishModel);
			}
			if(fishModel) {
				_fishAction = fishModel.GetComponentInChildren<Animation>();
			}

			fishnewId = t_modelStr + GamingMannger.Instance.logPlayerDistance;

			aquatic_info t_info = ReadXml.Instance.m_fishInfo[fishId];
			fishId = t_info.aquatic_id;
			int f_atkType = t_info.attack_type;

			_boxCollider.enabled = true;
			t_count++;
			atkType = (FishATKType)f_atkType;
			GamingMannger.Instance.passlevelFishIndex += 1;
		} else if(ReadXml.Instance.m_gameswimminglevel.ContainsKey(Global.Instance.currentAdventureId) && GamingMannger.Instance.gameModelType == GameModelType.GameModelType_Level){
			Game_SwimmingLevel t_data = ReadXml.Instance.m_gameswimminglevel[Global.Instance.currentAdventureId];
			string[] t_fishListStr = t_data.fishlist.Split(',');
			string[] t_fishLeveltypeListStr = t_data.leveltypelist.Split(',');
			List<int> t_fishList = new List<int>();
			List<int> t_fishLeveltypeList = new List<int>();
			for(int i = 0;i < t_fishListStr.Length;i++) {
				t_fishList.Add(int.Parse(t_fishListStr[i]));
			}
			for(int j = 0;j < t_fishLeveltypeListStr.Length;j++) {
				t_fishLeveltypeList.Add(int.Parse(t_fishLeveltypeListStr[j]));
			}
			fishId = 501001;
			int f_leveltype = 0;
			if(GamingMannger.Instance.passlevelFishIndex < t_fishList.Count) {
				fishId = t_fishList[GamingMannger.Instance.passlevelFishIndex];
			}
			if(GamingMannger.Instance.passlevelFishIndex < t_fishLeveltypeList.Count)
				f_leveltype = t_fishLeveltypeList[GamingMannger.Instance.passlevelFishIndex];
			if(!ReadXml.Instance.m_fishInfo.ContainsKey(fishId))
				return;
			string t_modelStr = ReadXml.Instance.m_fishInfo[fishId].aquatic_model;
			fishLevelType = f_leveltype;
			if(_modelDic.ContainsKey(t_modelStr)) {
				fishModel = _modelDic[t_modelStr];
				fishModel.SetActive(true);
				fishModel.transform.parent = transform;
				fishModel.transform.localPosition = Vector3.zero;
			} else {
				fishModel = Instantiate(Resources.Load("modelPref/Fish/" + t_modelStr)) as GameObject;
				fishModel.transform.parent = transform;
				fishModel.transform.localPosition = Vector3.zero;
				_modelDic.Add(t_modelStr,fishModel);
			}
			if(fishModel) {
				_fishAction = fishModel.GetComponentInChildren<Animation>();
			}
			
			fishnewId = t_modelStr + GamingMannger.Instance.logPlayerDistance;
			
			aquatic_info t_info = ReadXml.Instance.m_fishInfo[fishId];
			fishId = t_info.aquatic_id;
			int f_atkType = t_info.attack_type;
			
			_boxCollider.enabled = true;
			t_count++;
			atkType = (FishATKType)f_atkType;
			GamingMannger.Instance.passlevelFishIndex += 1;
		}
	}
	
	/// <summary>
	/// Stops the fish UI only when this fish is the one GamingMannger is tracking.
	/// </summary>
	void OnDisable() {
		if(GamingMannger.Instance && GamingMannger.Instance.getFishData() == this) {
			GamingMannger.Instance.StopFishUI();
		}
	}
	

	
	void OnTriggerEnter(Collider collisionInfo) {
		// IsWall is consumed by FishMove2 and FishMove3, which reverse the sideways direction and
		// clear it.
		if(collisionInfo.gameObject.tag == "wall"&&!IsWall) {
			IsWall = true;
		} else if(collisionInfo.gameObject.tag == "fishball" && potionType == FishPotionType.FishPotionType_2) {
			GamePropMannger t_mannger = collisionInfo.gameObject.GetComponent<GamePropMannger>();
			if(t_mannger)
				t_mannger.FishBallAtkFunc();
		}
	}

	// Update is called once per frame
	void FixedUpdate () {
		// Once sent away, the fish moves at three times normal speed, and every tick the fish
		// manager object is hidden and fishing marked stopped. IsLeft is cleared only in OnEnable.
		if(IsLeft) {
			FishMoveleft();
			GamingMannger.Instance.fishManngerData.gameObject.SetActive(false);
			GamingMannger.Instance.isStartFish = false;
		}
		// First approach within 1.5 units of z activates AI once, registers this fish with
		// GamingMannger, and starts fleeing for a nonzero level type.
		if(Mathf.Abs(GamingMannger.Instance.playerRole.transform.position.z - transform.position.z) < 1.5f && !EnableAI) {
			EnableAI = true;
			AddSpeedNum = 1;
			potionType = FishPotionType.FishPotionType_1;
			GamingMannger.Instance.onSetInitFishData(this.gameObject);
			GamingMannger.Instance.onInitFishUI(false);
			if(fishLevelType != 0)
				OpenStateFunc();
			GamingMannger.Instance.isStartFish = true;
		} else if(Mathf.Abs(GamingMannger.Instance.playerRole.transform.position.z - transform.position.z) >= FishDistance && potionType == FishPotionType.FishPotionType_1 && IsOpenState1 && EnableAI) {
			IsOpenState1 = false;
			AddSpeedNum = 1;
			potionType = FishPotionType.FishPotionType_2;
			// Level type 1 triggers the first-fish-ball teaching step, and level type 2 the
			// first-magnet step, only while those first-time flags are set.
			if(fishLevelType == 1 && GamingMannger.Instance.IsTeachData.IsFristFishBall) {
				GamingMannger.Instance.onSetTeachFunc(TeachType.TeachStep8);
			} else if(fishLevelType == 2 && GamingMannger.Instance.IsTeachData.IsFristFishMagnet) {
				GamingMannger.Instance.onSetTeachFunc(TeachType.TeachStep9);
			}
		} else if(Mathf.Abs(GamingMannger.Instance.playerRole.transform.position.z - transform.position.z) < 1.5f && IsOpenState2 && EnableAI) {
			if(fishLevelType == 2 && GamingMannger.Instance.IsTeachData.IsFristFishMagnet) {
				GamingMannger.Instance.onSetTeachFunc(TeachType.TeachStep10);
			}
			IsOpenState2 = false;
			AddSpeedNum = 1;
			potionType = FishPotionType.FishPotionType_3;
			GamingMannger.Instance.FishClickCountFunc();

			if(_coroutine != null) {
				StopCoroutine(_coroutine);
				_coroutine = null;
			}
			_coroutine = StartCoroutine(DetimefishMagnetOver());
		}

		// Movement and attacks run only after activation and while the game is not paused.
		if(EnableAI&&!Global.Instance.IsGamePause) {

			IsMove = true;
			//开始移动
			if(!IsOpenState2) {
				if(potionType == FishPotionType.FishPotionType_3) {
					FishMove1();
				} else if(type == FishType.FishType_1) {
					FishMove1();
				} else if(type == FishType.FishType_2) {
					FishMove2();
				} else if(type == FishType.FishType_3) {
					FishMove3();
				} else if(type == FishType.Fishtype_Random) {
					FishMoveRandom();
				}
			} else if((GamingMannger.Instance.playerRole.transform.position.x - transform.position.x) > 0.8f && potionType == FishPotionType.FishPotionType_3) {
				transform.Translate(0.2f,0,0);
			} else if((GamingMannger.Instance.playerRole.transform.position.x - transform.position.x) < -0.8f && potionType == FishPotionType.FishPotionType_3) {
				transform.Translate(-0.2f,0,0);
			}
			
			//鱼开始攻击飞行道具
			if(IsAtk) {
				
				// This also overwrites _randomValue, which FishMoveRandom uses to choose its
				// pattern until its next reroll.
				System.Random roleRandom = new System.Random();
				_randomValue = roleRandom.Next(0,800);
				
				if(atkType == FishATKType.FishATKType_1) {
					FishAtk1();
				} else if(atkType == FishATKType.FishATKType_2) {
					FishAtk2();
				} else if(atkType == FishATKType.FishATKType_3) {
					FishAtk3();
				}
				IsAtk = false;
			}
		} else {
			// Before activation, the approach hint shows once per enable when within 30 units,
			// since IsTishi is reset in OnEnable.
			if(Mathf.Abs(GamingMannger.Instance.playerRole.transform.position.z - transform.position.z) < 30f && !Global.Instance.IsGamePause) {
				if(!IsTishi) {
					GamingMannger.Instance.onFuncFishEffect(1);
					IsTishi = true;
				}
			}
		}
	}

	void FishMoveleft(float _time = 1) {
		// Forward step per fixed tick is MOVE_SPEED times the total add-speed times fixedDeltaTime
		// times AddSpeedNum. This one adds a factor of 3.
		transform.Translate(0,0,(GameDefine.MOVE_SPEED * Global.Instance.AddSpeed.getTotalAddSpeed() * 3) * Time.fixedDeltaTime * _time * AddSpeedNum);
	}

	void FishMove1(float _time = 1) {
		transform.Translate(0,0,(GameDefine.MOVE_SPEED * Global.Instance.AddSpeed.getTotalAddSpeed()) * Time.fixedDeltaTime * _time * AddSpeedNum);
	}
	
	/// <summary>
	/// Sideways step per tick, shared by FishMove2, FishMove3 and FishMoveRandom, so a wall flip in
	/// one carries over to the others.
	/// </summary>
	float _speed = 0.05f;
	void FishMove2(float _time = 1) {
		if(IsWall) {
			_speed = -_speed;
			IsWall = false;
		}
		transform.Translate(_speed,0,(GameDefine.MOVE_SPEED * Global.Instance.AddSpeed.getTotalAddSpeed()) * Time.fixedDeltaTime * _time * AddSpeedNum);
	}
	
	float newtime;
	float newspeed;
	void FishMove3(float _time = 1) {
		if(IsWall) {
			_speed = -_speed;
			IsWall = false;
		}
		// Every 0.2 s the sideways step grows by 0.05 in its current direction. Once its size
		// reaches 0.2 it drops back to 0.01 with the same sign, so the sideways push builds up and
		// resets repeatedly.
		if(newtime >= 0.2f) {
			newtime = 0;
			if(_speed < 0) {
				_speed -= 0.05f;
			} else {
				_speed += 0.05f;
			}
		}
		if(Mathf.Abs(_speed) >= 0.2f) {
			if(_speed < 0) {
				_speed = -0.01f;
			} else {
				_speed = 0.01f;
			}
		}
		newtime += Time.fixedDeltaTime;
		transform.Translate(_speed,0,(GameDefine.MOVE_SPEED * Global.Instance.AddSpeed.getTotalAddSpeed()) * Time.fixedDeltaTime * _time * AddSpeedNum);
	}

	void FishMoveRandom() {
		// Every 2 s it rerolls 0 to 799, and an even roll flips direction when x is below 5. Below
		// 400 swims straight, 400 to 599 zigzags, and 600 to 799 uses the growing zigzag. On first
		// use the roll is 0, so the fish goes straight until the first reroll.
		if(randomTime >= 2) {
			System.Random roleRandom = new System.Random();
			_randomValue = roleRandom.Next(0,800);
			randomTime = 0;
			if(_randomValue % 2 == 0) {
				if(transform.position.x < 5) {
					_speed = -_speed;
				}
			}
		}
		if(_randomValue < 400) {
			FishMove1();
		} else if(_randomValue >= 400 && _randomValue < 600) {
			FishMove2();
		} else if(_randomValue >= 600 && _randomValue < 800) {
			FishMove3();
		}
		randomTime += Time.fixedDeltaTime;
	}

	/// <summary>
	/// Same dispatch as FixedUpdate, callable from outside. Clearing IsAtk means each setting of
	/// the flag yields one attack.
	/// </summary>
	public void FishAtk() {
		if(IsAtk) {
			
			if(atkType == FishATKType.FishATKType_1) {
				FishAtk1();
			} else if(atkType == FishATKType.FishATKType_2) {
				FishAtk2();
			} else if(atkType == FishATKType.FishATKType_3) {
				FishAtk3();
			}
			IsAtk = false;
		}
	}

	//1 放下黑屏
	void FishAtk1() {
		GamingMannger.Instance.SetHaiOuHeiPing();
	}

	//2 隐藏鼓励牌上的按钮
	void FishAtk2() {
		openFishInvisible(false);//隐藏按钮
	}

	//3 显示UI上按钮时效
	void FishAtk3() {
		Debug.LogError("进入进攻3");
		GamingMannger.Instance.setObstacleColliderData(TypeObstacle.Obstacle_Null);
	}
	
	IEnumerator detimeFishAtk3() {
		yield return new WaitForSeconds(1);
	}
	
	/// <summary>
	/// The argument is whether the fish is visible, and IsOpenInvisible is set to its inverse.
	/// Nothing changes when no renderer was found.
	/// </summary>
	public void openFishInvisible(bool isInvisible) {
		if(_remderer) {
			_remderer.enabled = isInvisible;
			IsOpenInvisible = !isInvisible;
		}
	}

	Game_Mission getLevelName(int _distance) {
		string leveType = string.Empty;
		Game_Mission m_newMission = null;
		int mission_phase = -1;
		bool isFirst = true;
		// Checks the first mission of each phase for the current scene and an inclusive point
		// range. If several match, the last one enumerated wins. With no match it returns null and
		// leaves logphaseId unchanged.
		foreach (KeyValuePair<int,List<Game_Mission>> item in ReadXml.Instance.m_GameNewMission)
		{
			Game_Mission t_mission = item.Value[0];
			if(t_mission.scene_id == GamingMannger.Instance.GetSceneId && t_mission.point_min <= _distance && _distance <= t_mission.point_max) {
				isFirst = false;
				mission_phase = item.Key;
			}
		}
		if(mission_phase != -1) {
			logphaseId = mission_phase;
			m_newMission = ReadXml.Instance.m_GameNewMission[mission_phase][0];
			leveType =  m_newMission.level_name;
		}
		return m_newMission;
	}

	/// <summary>
	/// Disabling the collider stops further trigger hits. The model is hidden after 1 s, or at once
	/// when this component no longer exists and cannot run a coroutine.
	/// </summary>
	public void onSetFishShow() {
		_boxCollider.enabled = false;
		IsScessfull = true;
		fisheffect1.SetActive(false);
		if(this)
			StartCoroutine(deitmefish());
		else if(fishModel)
			fishModel.SetActive(false);
	}

	IEnumerator deitmefish() {
		yield return new WaitForSeconds(1);
		if(fishModel)
			fishModel.SetActive(false);
	}

	public void FishIingEffect(bool IsShow) {
		fisheffectObj.SetActive(IsShow);
	}

	public void playFishIdleAction() {
		if(_fishAction) {
			_fishAction.Play("Idle1");
			addAction(false);
		}
	}

	public void playFishBallAction() {
		if(_fishAction) {
			_fishAction.Play("Jump");
			addAction(false);
			StartCoroutine(detimeplayIdle());
		}
	}

	/// <summary>
	/// Waits for the Jump clip to finish before returning to idle.
	/// </summary>
	IEnumerator detimeplayIdle() {
		yield return new WaitUntil(() => {
			return !_fishAction.IsPlaying("Jump");
		});
		playFishIdleAction();
	}

	public void playFishingAction() {
		if(_fishAction) {
			_fishAction.Play("Struggle");
			addAction(true);
			if(!fisheffectObj.activeSelf)
				FishIingEffect(true);
		}
	}

	public Animation getFishAction() {
		return _fishAction;
	}

	/// <summary>
	/// The ping-pong tween moves the model between local x 0 and 0.7. It is added once per model,
	/// then only enabled or disabled.
	/// </summary>
	void addAction(bool IsAdd) {
		if(IsAdd) {
			TweenPosition t_temp = fishModel.GetComponent<TweenPosition>();
			if(t_temp) {
				t_temp.enabled = true;
			} else {
				t_temp = fishModel.AddComponent<TweenPosition>();
				t_temp.from = new Vector3(0,0,0);
				t_temp.to = new Vector3(0.7f,0,0);
				t_temp.style = UITweener.Style.PingPong;
			}
		} else {
			TweenPosition t_temp = fishModel.GetComponent<TweenPosition>();
			if(t_temp) {
				t_temp.enabled = false;
			}
		}
	}

	/// <summary>
	/// Returns the model's world position, or the origin when no model is set.
	/// </summary>
	public Vector3 getFishPotion() {
		if(fishModel) {
			return fishModel.transform.position;
		}
		return Vector3.zero;
	}

	void openState1() {
		IsOpenState1 = true;
		AddSpeedNum = 5;
	}
	
	void openState2() {
		IsOpenState2 = true;
		AddSpeedNum = -1;
	}

	/// <summary>
	/// Level types 1 and 2 both start fleeing, and type 0 does nothing.
	/// </summary>
	void OpenStateFunc() {
		if(fishLevelType == 1) {
			openState1();
		} else if(fishLevelType == 2) {
			openState1();
		}
	}

	/// <summary>
	/// Only raises the flag and effect; FixedUpdate applies the fast exit every tick.
	/// </summary>
	public void FishLeftFunc() {
		fisheffect2.SetActive(true);
		IsLeft = true;
	}

	public void OpenFishMagnetFunc() {
		// The magnet is ignored when the fish is already pulled in, within 1.5 units of z, or not
		// level type 2.
		if(potionType == FishPotionType.FishPotionType_3 || Mathf.Abs(GamingMannger.Instance.playerRole.transform.position.z - transform.position.z) < 1.5f)
			return;
		
		if(fishLevelType != 2)
			return;
		openState2();
	}
	
	/// <summary>
	/// After 5 s the fish returns to potion type 1 and flees again for a nonzero level type, then
	/// tells the manager to close the magnet box.
	/// </summary>
	IEnumerator DetimefishMagnetOver() {
		yield return new WaitForSeconds(5);
		potionType = FishPotionType.FishPotionType_1;
		if(fishLevelType != 0)
			OpenStateFunc();
		_coroutine = null;
		GamingMannger.Instance.FishMagnetClickBox(false);
	}
}
