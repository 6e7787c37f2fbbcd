/*
 * Shows the result panel after a catch. OnInitData looks the fish up in ReadXml, fills in its
 * picture, name and description, hides everything, and starts a staged reveal. The fish card grows
 * and rotates, the success panel slides in, and then the description and the continue area appear.
 * Taps on the continue area are ignored until detime2 sets IsGoOnGame, about 2.3 s in; after that
 * a tap hides the panel and calls GamingMannger.onFuncGoOnGame(false).
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GamingFishOver : MonoBehaviour
{
	private GameObject sucess_obj;
	private GameObject fish_obj;
	private UITexture fishtexture;
	private UILabel fishName;
	private UILabel fishDes;
	private GameObject LaGoOn;
	private GameObject Button_GoOn;
    private bool IsGoOnGame=false;
    private UIPlayTween _tweenplay;
    private GameObject fish_NewObj;
    private UISprite spFishFlag;
	void Awake ()
	{
		Transform p_tr=transform;
		sucess_obj=p_tr.Find("scessful").gameObject;
		fish_obj=p_tr.Find("fish").gameObject;
		fishtexture=p_tr.Find("fish").Find("value").GetComponent<UITexture>();
		fishName=p_tr.Find("fish").Find("name").GetComponent<UILabel>();
		LaGoOn=p_tr.Find("goon").gameObject;
		Button_GoOn=p_tr.Find("onClickbg").gameObject;
        _tweenplay=p_tr.Find("baiping").GetComponent<UIPlayTween>();
        fishDes=p_tr.Find("scessful").Find("des").GetComponent<UILabel>();
        fish_NewObj=p_tr.Find("fish").Find("new").gameObject;

        UIEventListener.Get(Button_GoOn).onClick=onClickGoOnGame;
        spFishFlag=p_tr.Find("fish").Find("fishflag").GetComponent<UISprite>();
	}
	void OnEnable()
	{
	}

	void Update()
	{

	}
  //初始化数据
  public void OnInitData(int fishId,bool IsNewFish)
  {
    // Unknown fish ids return without touching the panel.
    if(!ReadXml.Instance.m_fishInfo.ContainsKey(fishId))
    {
      return;
    }

    aquatic_info _Info=ReadXml.Instance.m_fishInfo[fishId];
    fish_NewObj.SetActive(IsNewFish);
    // A new fish shows the new marker and its own name. A repeat fish shows its piece item's name
    // and icon instead; if that item is missing, the name keeps its previous text.
    spFishFlag.gameObject.SetActive(!IsNewFish);
    // Parks the success panel left of the screen at x = -(screen width + its width), e.g. -(1280 +
    // 600) = -1880, so the later move to x 0 slides it in.
    sucess_obj.transform.localPosition=new Vector3(-(Screen.width+sucess_obj.GetComponent<UISprite>().width),sucess_obj.transform.localPosition.y,sucess_obj.transform.localPosition.z);
    // Zero scale hides the fish card until the reveal grows it.
    fish_obj.transform.localScale=Vector3.zero;
    fish_obj.transform.localRotation=Quaternion.Euler(Vector3.zero);
    LaGoOn.SetActive(false);
    IsGoOnGame=false;
    Button_GoOn.SetActive(false);
    fishtexture.mainTexture=Resources.Load("fishTexture/"+_Info.aquatic_model) as Texture;
    fishDes.text=_Info.aquatic_desc;
    fishDes.gameObject.SetActive(false);
    if(IsNewFish)
    {
      fishName.text=_Info.aquatic_name;
    }
    else
    {
      int id=_Info.aquatic_pieceid;
      if(ReadXml.Instance.m_GameItem.ContainsKey(id))
      {
        Game_Item _iteminfo=ReadXml.Instance.m_GameItem[id];
        fishName.text=_iteminfo.item_name;
        spFishFlag.spriteName=_iteminfo.item_icon;
        spFishFlag.MakePixelPerfect();
      }
    }
    _tweenplay.Play(true);
    AudioManager.Instance.Play(186);
    StartCoroutine(deiteme1(1));
  }
  //动画时间描述
  IEnumerator deiteme1(float time)
  {
    // Timeline: wait 0.5 s, then scale to full size and rotate toward z 720 over 0.8 s, then slide
    // the success panel over 1 s. 0.2 s into the slide the continue area and description appear,
    // and detime2 allows continuing 0.8 s after that.
    yield return new WaitForSeconds(0.5f);
    Hashtable args=new Hashtable();
    args.Add("easeType",iTween.EaseType.easeInQuart);
    args.Add("time",0.8f);
    args.Add("scale",Vector3.one);
    iTween.ScaleTo(fish_obj,args);

    Hashtable args1=new Hashtable();
    args1.Add("easeType",iTween.EaseType.easeInQuart);
    args1.Add("time",0.8f);
    args1.Add("z",720f);
    iTween.RotateTo(fish_obj,args1);
    yield return new WaitForSeconds(0.8f);
    Hashtable args2=new Hashtable();
    args2.Add("easeType",iTween.EaseType.easeInQuart);
    args2.Add("time",1.0f);
    args2.Add("x",0);
    
    iTween.MoveTo(sucess_obj,args2);
    yield return new WaitForSeconds(0.2f);
    Button_GoOn.SetActive(true);

    fishDes.gameObject.SetActive(true);
    StartCoroutine(detime2(0.8f));
    yield return new WaitForSeconds(0.6f);

  }
  IEnumerator detime2(float t_time)
  {
    yield return new WaitForSeconds(t_time);
    LaGoOn.SetActive(true);
    IsGoOnGame=true;
  }

	void onClickGoOnGame(GameObject p_t)
	{
    // Clicks before the reveal finishes do nothing.
    if(!IsGoOnGame){return;}//不可继续
    gameObject.SetActive(false);

    GamingMannger.Instance.onFuncGoOnGame(false);
	}
}
