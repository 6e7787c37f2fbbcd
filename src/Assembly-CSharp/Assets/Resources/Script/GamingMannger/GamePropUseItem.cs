/*
 * Shows one active prop in the HUD as an icon sprite and a timer sprite whose fill amount is set
 * directly from the given value.
 */
using UnityEngine;

public class GamePropUseItem : MonoBehaviour
{
    //道具时间背景
    UISprite propUseTime;
    //道具图标
    UISprite propUsePropDes;

    void Awake()
    {
        Transform transf = this.transform;
        propUseTime = transf.Find("useTime").GetComponent<UISprite>();
        propUsePropDes = transf.Find("useProp").GetComponent<UISprite>();
    }

    //传进道具的图标名和道具的时间
    public void onSetPropUseData(string _textureName, float t_num)
    {
        // An empty name keeps the current icon; a negative time keeps the current fill.
        if (!string.Equals(_textureName, string.Empty))
        {
            propUsePropDes.spriteName = _textureName;
        }
        if (t_num >= 0)
        {
            propUseTime.fillAmount = t_num;
        }
    }
}
