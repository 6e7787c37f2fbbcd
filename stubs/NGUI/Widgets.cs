// Stand-in for NGUI (widgets): labels keep their text, sprites their name and fill, widgets their colour and size.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
    Color mColor = Color.white;
    Material mMaterial;

    public Color color { get { return mColor; } set { mColor = value; } }
    public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;
    public int depth { get; set; }

    // Each widget draws with its own material here (there is no atlas).
    public Material material { get { return mMaterial ?? (mMaterial = new Material()); } set { mMaterial = value; } }

    // There is no art, so a widget's size is what was set.
    public void MakePixelPerfect() { }
}

public class UIBasicSprite : UIWidget
{
    float mFill = 1f;

    public float fillAmount { get { return mFill; } set { mFill = Mathf.Clamp01(value); } }
}

public class UISprite : UIBasicSprite
{
    public string spriteName { get; set; }
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture { get; set; }
}

public class UILabel : UIWidget
{
    public string text { get; set; } = "";
}

// Lays its active children out in one row, cellWidth apart, on Start and after repositionNow is set.
public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;
    public bool repositionNow { get; set; }

    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf) list.Add(t);
        }
        return list;
    }

    public Transform GetChild(int index)
    {
        List<Transform> list = GetChildList();
        return index >= 0 && index < list.Count ? list[index] : null;
    }

    public void Reposition()
    {
        List<Transform> list = GetChildList();
        for (int i = 0; i < list.Count; i++)
            list[i].localPosition = new Vector3(cellWidth * i, 0f, list[i].localPosition.z);
    }

    void Start() { Reposition(); }

    void Update()
    {
        if (!repositionNow) return;
        repositionNow = false;
        Reposition();
    }
}
