/*
 * Pops up a feedback image picked by type, loaded from "fishTexture/". It starts at twice its
 * pixel size and iTween shrinks it to normal over 0.5 s. Type 4 also turns the speed line off
 * after 3 s, and any type other than 2, 3 or 4 shows "fish_found".
 */
using UnityEngine;
using System.Collections;

public class GamingFishEffect : MonoBehaviour {

	private UITexture _value;
	// Use this for initialization
	void Awake () {
		_value = transform.Find("scessful").GetComponent<UITexture>();
	}
	
	public void onInit (int type) {
		 string _textureRes = "fish_found";
		if(type == 2) {
			_textureRes = "fish_atk";
		} else if(type == 3) {
			_textureRes = "fish_fail";
		} else if(type == 4) {
			_textureRes = "game_addspeed";
			StartCoroutine(detimefunc());
		}
		_value.mainTexture = Resources.Load("fishTexture/" + _textureRes) as Texture;
		_value.MakePixelPerfect();
		// Setting scale 2 before ScaleTo to Vector3.one gives the shrink-in effect with
		// easeInQuart.
		_value.transform.localScale = Vector3.one * 2;
		Hashtable t_tabl = new Hashtable();
		t_tabl.Add("easeType",iTween.EaseType.easeInQuart);
		t_tabl.Add("time",0.5f);
		t_tabl.Add("scale",Vector3.one);
		iTween.ScaleTo(_value.gameObject,t_tabl);
	}

	IEnumerator detimefunc() {
		yield return new WaitForSeconds(3);
	
		// The manager may no longer exist by the time the 3 s wait ends, so this is checked before
		// turning the speed line off.
		if(GamingMannger.Instance != null) {
			GamingMannger.Instance.onSetAddSpeedLine(false);	
		}
	}
}
