/*
 * Renders numbers as rows of digit sprites in an NGUI grid. LabelMannger splits a value with
 * Tools.getListNum, reuses or hides existing child items, and loads extra items from
 * Resources/UIPref according to its type. Each LabelItem sets its sprite name from its number and
 * type. After filling, the grid is asked to reposition and is scaled down uniformly when the row
 * is wider than the allowed number of cells.
 */
using UnityEngine;
using System.Collections.Generic;
public class LabelItem : MonoBehaviour
{
    public numType type;
    public void onSetNumData( int num,numType _type)
    {
        type = _type;
        UISprite _sp = GetComponent<UISprite>();
        // Gold uses the bare number as the sprite name; the other types add a prefix, so 3 as
        // SpecialTime becomes number_03. Other types keep the current sprite but are still resized
        // by MakePixelPerfect.
        if (type == numType.Gold)
        {
            _sp.spriteName = num.ToString();
        }
        else if (type == numType.SpecialTime)
        {
            _sp.spriteName = "number_0" + num;
        }
        else if (type == numType.Achievement)
        {
            _sp.spriteName = "Achievement_" + num;
        }
        else if (type == numType.OverScore)
        {
            _sp.spriteName = "overscore_" + num;
        }
        else if (type == numType.OverGold)
        {
            _sp.spriteName = "overgold_" + num;
        }
        _sp.MakePixelPerfect();
    }
}
public class LabelMannger : MonoBehaviour
{
    private UIGrid _uiGril;
    public numType type;
    private int index = 5;
    void Awake()
    {
        _uiGril = gameObject.GetComponent<UIGrid>();
        // type must be set in the inspector before Awake: Achievement gets 45 px cells, every
        // other type gets 25.
        if (type == numType.Achievement)
        {
            _uiGril.cellWidth = 45;
            index = 4;
        }
        else
        {
            _uiGril.cellWidth = 25;
        }
    }
    public void onSetLabelFunc( int totalNum,int labelsize = 5, int depth = -1)
    {
        List<int> goldNumStr = Tools.getListNum(totalNum);
        // When there are more children than entries, the extras are hidden, not destroyed, so a
        // longer number later can reuse them.
        if (transform.childCount > goldNumStr.Count)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                if (i > goldNumStr.Count - 1)
                {
                    transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    GameObject obj = transform.GetChild(i).gameObject;
                    obj.SetActive(true);
                    obj.GetComponent<LabelItem>().onSetNumData(goldNumStr[i], type);
                }
            }
        }
        else
        {
            // Otherwise every existing child is reused and the rest are instantiated from the
            // type's prefab. A depth of -1 keeps the prefab's depth, and only newly made items get
            // the override.
            for (int i = 0; i < goldNumStr.Count; i++)
            {
                GameObject obj = null;
                if (i < transform.childCount)
                {
                    obj = transform.GetChild(i).gameObject;
                    obj.SetActive(true);
                }
                else
                {
                    string path = "labelItemPref";
                    if (type == numType.SpecialTime)
                        path = "labelTimePref";
                    else if (type == numType.Achievement)
                    {
                        path = "labelAchievement";
                    }
                    else if (type == numType.OverScore)
                    {
                        path = "labelOverScore";
                    }
                    else if (type == numType.OverGold)
                    {
                        path = "labelOverGold";
                    }
                    obj = Instantiate(Resources.Load("UIPref/" + path), transform) as GameObject;
                    if (depth != -1)
                    {
                        obj.GetComponent<UISprite>().depth = depth;
                    }
                }
                obj.GetComponent<LabelItem>().onSetNumData(goldNumStr[i], type);
            }

        }
        if (_uiGril)
        {
            _uiGril.repositionNow = true;
            if (transform.childCount > 0)
            {
                // Fit check: with labelsize 5 and 25 px cells the limit is 125. If the last child
                // sits at x 150, the grid is scaled to 125/150, about 0.83.
                if (transform.GetChild(transform.childCount - 1).localPosition.x > labelsize * _uiGril.cellWidth)
                {
                    float len = _uiGril.GetChild(_uiGril.transform.childCount - 1).localPosition.x;
                    _uiGril.transform.localScale = Vector3.one * (labelsize * _uiGril.cellWidth / len);
                }
            }
        }
    }

    public void ResetData()
    {
        // Adds one more item showing 0 from the type's prefab; existing children are left as they
        // are.
        string path = "labelItemPref";
        if (type == numType.SpecialTime)
            path = "labelTimePref";
        else if (type == numType.Achievement)
        {
            path = "labelAchievement";
        }
        else if (type == numType.OverScore)
        {
            path = "labelOverScore";
        }
        else if (type == numType.OverGold)
        {
            path = "labelOverGold";
        }
        GameObject obj = Instantiate(Resources.Load("UIPref/" + path), transform) as GameObject;
        obj.GetComponent<LabelItem>().onSetNumData(0, type);
    }

}
