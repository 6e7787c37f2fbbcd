/*
 * Shows a loading screen between scenes. The static LoadLevel stores the target scene and starting
 * bar fill, then switches to TGameChange, and Start later reads those statics. Start picks a
 * background and progress bar, sets a rotating tip and starts an asynchronous load with activation
 * held back. Update fills the visible bar each frame and lets the scene activate once the bar is
 * full.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;


public class GameChangeScene : MonoBehaviour {
	private AsyncOperation async = null;//Caclulate the Loading progress of your operation
	private UILabel  LaloadingValue;//Loding current percent
	/// <summary>
	/// Static, so the value set by LoadLevel is still there when Start runs after the scene switch.
	/// </summary>
	private static string nextSceneName = null;
	public GameObject bg_obj;
	public GameObject bg01_obj;
	public GameObject bg02_obj;
	public UISprite Sprite_Tip;
	public UISprite jindutiao;
	public UISprite jindutiao1;
	private static string beforeSceneName;
	public bool IsStartLoading = false;
	public bool IsStartLoading1 = false;
	private float loadingSpeed = 0.001f;
	private bool IsOverLoading = false;
	private static float StartJinDu = 0.0f;

	/// <summary>
	/// Tip suffixes are shown in turn, and the position is kept in Global's tip data, so each
	/// loading screen shows the next tip.
	/// </summary>
	private string[] normalTipList = { "1", "2",  "3", "4", "5", "6"};
	private string[] poolTipList = { "1" , "2", "6"};
	private string[] poolGameTipList = {"6", "2", "1" };
	
	void Awake () {
	}

	void Start () {
		loadingSpeed = 0.001f;
		if(nextSceneName == "TGameGate")
		{
			bg_obj.SetActive(false);
			bg01_obj.SetActive(true);
		}
		else if(nextSceneName == "TGameMenu")
		{
			if(Global.Instance.IsFristGoinScene)
			{
				Global.Instance.IsFristGoinScene = false;
				bg_obj.SetActive(false);
				bg01_obj.SetActive(true);
				bg02_obj.SetActive(false);
			}
			else
			{
				bg_obj.SetActive(true);
				bg01_obj.SetActive(false);
				bg02_obj.SetActive(false);
			}
			// Coming back from FishPool uses the default background, overriding the first-entry
			// choice above.
			if(beforeSceneName == "FishPool")
			{
				bg_obj.SetActive(true);
				bg01_obj.SetActive(false);
				bg02_obj.SetActive(false);
			}
			if(Global.Instance.getGameQuality == ECurrentGameQuality.ECurrentGameQuality_Dalvik && !Global.Instance.getIsGameQualityGood && Global.Instance.currentGameModelType == GameModelType.GameModelType_Normal)
			{
				DesignContentScale.SetScale(ScreenType.ScreenType_Two);
			}

		}
		else if(nextSceneName == "FishPool")
		{
			bg_obj.SetActive(true);
			bg01_obj.SetActive(false);
			bg02_obj.SetActive(false);
		}
		else
		{
			bg_obj.SetActive(true);
			bg01_obj.SetActive(false);
		}
		
		if(nextSceneName == "TFightScene")
		{
			if((Global.Instance) && Global.Instance.getGameQuality == ECurrentGameQuality.ECurrentGameQuality_Dalvik && Global.Instance.getIsGameQualityGood && Global.Instance.currentGameModelType == GameModelType.GameModelType_Normal)
			{
				DesignContentScale.SetScale(ScreenType.ScreenType_One);
			}
		}
		if(nextSceneName == "TFightScene" && Global.Instance.getIsGoInTeachLevel)
		{
			onSetSpriteTip("Tip1");
		}
		else
		{
			onSetSpriteTip();
		}
		jindutiao.fillAmount = 0;
		jindutiao1.fillAmount = 0;
		// Only the bar of an already active background is driven, and the flag set here also
		// decides in AsyncLoadScene whether activation is held back.
		if(bg02_obj.activeSelf)
		{
			jindutiao.fillAmount = StartJinDu;
			IsStartLoading = true;
		}
		if(bg01_obj.activeSelf)
		{
			jindutiao1.fillAmount = StartJinDu;
			IsStartLoading1 = true;
		}
		StartCoroutine(AsyncLoadScene(nextSceneName));
	}

	void Update ()
	{
		// Speed is added twice a frame. This bar releases the scene only after secondLoading has
		// set IsOverLoading and raised the speed to 0.03.
		if(IsStartLoading)
		{
			jindutiao.fillAmount += loadingSpeed;
			if(jindutiao.fillAmount >= 1 && IsOverLoading && async != null)
			{
				async.allowSceneActivation = true; 
			}
			jindutiao.fillAmount += loadingSpeed;
		}
		if(IsStartLoading1)
		{
			jindutiao1.fillAmount += loadingSpeed;
			// Unity holds progress at 0.9 while activation is blocked, so a finished load rushes
			// the bar at 0.05 up to 0.9. After that it creeps at 0.0008: 0.1 / (2 × 0.0008) ≈ 63
			// frames to reach 1.
			if(async != null && async.progress >= 0.9f && jindutiao1.fillAmount < 0.9f)
			{
				loadingSpeed = 0.05f;
			}
			else if(jindutiao1.fillAmount >= 0.9f)
			{
				loadingSpeed = 0.0008f;
			}
			if(jindutiao1.fillAmount >= 1 && async != null)
			{
				async.allowSceneActivation = true;
			}
			jindutiao1.fillAmount += loadingSpeed;
		}
	}
	public void secondLoading()
	{
		loadingSpeed = 0.03f;
		IsOverLoading = true;
	}
	
	/// <summary>
	/// Loads TGameChange synchronously; the target scene itself is loaded later through
	/// AsyncLoadScene.
	/// </summary>
	public static void LoadLevel(string _nextSceneName,float _jindu){
		StartJinDu = _jindu;
		nextSceneName = _nextSceneName;
		if(Global.Instance)
		{
			beforeSceneName = Global.Instance.getLogBeforeSceneName;
		}
		SceneManager.LoadScene("TGameChange");//change current scene to TGameChange
	}
	IEnumerator AsyncLoadScene(string sceneName)
	{
		// Waits one fixed step, by which time Start has set the bar flags checked below.
		yield return new WaitForFixedUpdate();
		async = SceneManager.LoadSceneAsync(sceneName);
		if(IsStartLoading)
		{
			// With activation blocked, the loaded scene waits until Update allows it. If neither
			// bar is active, the scene switches as soon as loading ends.
			async.allowSceneActivation = false;
		}
		if(IsStartLoading1)
		{
			async.allowSceneActivation = false;
		}
		yield return async.isDone;
	}

	void OnDestroy()
	{
		async = null;
	}


	private void onSetSpriteTip(string tipName = "")
	{
		if(nextSceneName == "TFightScene")
		{
			if(Global.Instance.currentGameModelType == GameModelType.GameModelType_Level)
			{
				// Wraps the shared index. For example, indexPoolGame 3 resets to 0, shows Tip6 and
				// leaves 1 for next time.
				if(Global.Instance.getGamingTipData.indexPoolGame >= poolGameTipList.Length)
				{
					Global.Instance.getGamingTipData.indexPoolGame = 0;
				}
				tipName = "Tip" + poolGameTipList[Global.Instance.getGamingTipData.indexPoolGame];
				Global.Instance.getGamingTipData.indexPoolGame++;
			}
			else
			{
				if(Global.Instance.getGamingTipData.indexNormal >= normalTipList.Length)
				{
					Global.Instance.getGamingTipData.indexNormal = 0;
				}
				tipName = "Tip" + normalTipList[Global.Instance.getGamingTipData.indexNormal];
				Global.Instance.getGamingTipData.indexNormal++;
			}

		}
		else if(nextSceneName == "FishPool" || nextSceneName == "TGameMenu")
		{
			if(Global.Instance.getGamingTipData.indexPool >= poolTipList.Length)
			{
				Global.Instance.getGamingTipData.indexPool = 0;
			}
			tipName = "Tip" + poolTipList[Global.Instance.getGamingTipData.indexPool];
			Global.Instance.getGamingTipData.indexPool++;
		}
		if(Global.Instance)
		{
			Global.Instance.getSceneTipName = tipName;
		}
		Sprite_Tip.spriteName = tipName;
		Sprite_Tip.MakePixelPerfect();
	}

	
	
}
