/*
 * Runs a start countdown each time this overlay is enabled. Update shows one step every 0.5 s, and
 * getStringData gives the sprite name for it: "3", "2", "1", then "GO". Each step plays the tween
 * forward, and detimeDaojishi reverses it 0.25 s later. On the "GO" step the same coroutine clears
 * the global pause, re-enables the player, may start the first teaching step, applies any rock set
 * by onSetRock, and deactivates this object.
 */
using UnityEngine;
using System.Collections;

public class GamingDaoJiShiMannger : MonoBehaviour {
	private UISprite spDaoJiShi;
	private UIPlayTween tweenDaojishi;
	private float t_dieTime = -1;
	private bool IsStartDaoJiShi;
	private bool IsRock;
	private float t_smallTime;
	private float t_bigTime;
	// Use this for initialization
	void Awake () {
		spDaoJiShi = this.transform.Find("daojishi").Find("num").GetComponent<UISprite>();
		tweenDaojishi = this.transform.Find("daojishi").GetComponent<UIPlayTween>();
	}

	/// <summary>
	/// Resetting here lets the same overlay run a full countdown every time it is re-enabled.
	/// </summary>
	void OnEnable() {
		IsStartDaoJiShi = true;
		t_smallTime = 0;
		t_bigTime = 0;
		spDaoJiShi.spriteName = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
		// t_bigTime runs 0, 1, 2, 3, so there are four steps. The time is added after the check,
		// so the first digit appears only after 0.5 s has built up.
		if(IsStartDaoJiShi && t_bigTime <= 3) {
			if(t_smallTime >= 0.5f) {
				t_smallTime = 0;
				tweenDaojishi.gameObject.SetActive(true);
				tweenDaojishi.Play(true);
				if(t_bigTime >= 3) {
					spDaoJiShi.spriteName = getStringData((int)t_bigTime);
					StartCoroutine(detimeDaojishi(true));
					spDaoJiShi.MakePixelPerfect();
				} else {
					spDaoJiShi.spriteName = getStringData((int)t_bigTime);
					StartCoroutine(detimeDaojishi(false));
					spDaoJiShi.MakePixelPerfect();
				}
				t_bigTime++;
			}
			t_smallTime += Time.deltaTime;
		}
	}

	IEnumerator detimeDaojishi(bool IsZuiHou) {
		if(IsZuiHou) {
			Global.Instance.IsGamePause = false;
			IsStartDaoJiShi = false;
			Global.Instance.IsGamePause = false;
			GamingMannger.Instance.playerControl.setPlayerState(true);
			if(Global.Instance.getIsGoInTeachLevel) {
				if(!GamingMannger.Instance.getNewTeachData.IsOverStartStep) {
					GamingMannger.Instance.onSetNewTeachFunc(NewTeachType.TeachStep1);
				}
			}
			if(IsRock) {
				GamingMannger.Instance.setRockCB(t_dieTime);
				IsRock = false;
			}
			if(GamingMannger.Instance.isStartBeforeAction) {
				GamingMannger.Instance.isStartBeforeAction = false;
			}
			yield return new WaitForSeconds(0.25f);
			tweenDaojishi.Play(false);
			gameObject.SetActive(false);
		} else {
			yield return new WaitForSeconds(0.25f);
			tweenDaojishi.Play(false);
		}
	}
	
	/// <summary>
	/// Maps step index to sprite name: 0 gives "3", 2 gives "1", and 3 gives "GO" because 3 - 3 is
	/// not above 0.
	/// </summary>
	string getStringData(int _value) {
		if(3 - _value > 0) {
			return (3 - _value).ToString();
		} else
			return "GO";
	}

	/// <summary>
	/// The flag and time persist until the final countdown step passes t_dieTime to setRockCB and
	/// clears IsRock. The default is -1.
	/// </summary>
	public void onSetRock(float _time = -1) {
		IsRock = true;
		t_dieTime = _time;
	}
}
