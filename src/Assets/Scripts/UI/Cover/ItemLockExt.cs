/*
 * Places a lock or unlock icon over a point in the 3D scene. SetItemInfo stores the pool record,
 * finds the scene camera, plays transition t0, positions the icon through SetPos, and then picks
 * the icon image from the pool or rank type. SetPos needs both the record and the camera to be set
 * first. It scales by the screen size that was read when the component was built.
 */
using System;
using System.Globalization;
using FairyGUI;
using FairyGUI.Utils;
using Talvenor.Cover;
using UnityEngine;

public class ItemLockExt : UI_yc_tb_main
{
    PoolInfo m_info;
    UnityEngine.Camera m_gameCamera;
    int m_screeny;
    int m_screenx;

    public PoolType m_poolType;

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);

        // The screen size is read only once, here, and SetPos divides by these values to rescale
        // positions into the 720x1280 layout.
        m_screeny = Screen.height;
        m_screenx = Screen.width;
    }

    public void SetItemInfo(PoolInfo info,PoolType type)
    {
        m_info = info;
        m_poolType = type;

        m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();

        m_t0.Play();
        SetPos();
        // Only pool types two and three change the image; any other type keeps whatever the loader
        // already showed.
        if(type == PoolType.two)
        {
            m_zzq_01.url = UIPackage.GetItemURL("Cover", "yc_tb_jiesuo_01");
        }
        else if (type == PoolType.three)
        {
            m_zzq_01.url = UIPackage.GetItemURL("Cover", "yc_tb_jiesuo_02");
        }
    }

    public void SetItemInfo(PoolInfo info,DanType type)
    {
        m_info = info;

        m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();

        m_t0.Play();
        SetPos();

        string icon = string.Empty;

        // QT assigns no image name and leaves the icon string empty; each of the other four ranks
        // picks one of four images.
        switch(type)
        {
            case DanType.QT:
                break;
            case DanType.BY:
                icon = "yc_tb_jiesuo_03";
                break;
            case DanType.HJ:
                icon = "yc_tb_jiesuo_01";
                break;
            case DanType.ZS:
                icon = "yc_tb_jiesuo_04";
                break;
            case DanType.WZ:
                icon = "yc_tb_jiesuo_02";
                break;
        }

        m_zzq_01.url = UIPackage.GetItemURL("Cover", icon);
    }

    public void SetPos()
    {
        // Without a camera the icon is not moved.
        if(m_gameCamera!=null)
        {
            // levelUp_pos must hold three comma-separated numbers, parsed with the invariant
            // culture so a value such as 1.5 reads the same on any device locale.
            string[] strs = m_info.levelUp_pos.Split(',');
            Vector3 firstPos = m_gameCamera.WorldToScreenPoint(new Vector3(float.Parse(strs[0], CultureInfo.InvariantCulture), float.Parse(strs[1], CultureInfo.InvariantCulture), float.Parse(strs[2], CultureInfo.InvariantCulture)));
            // Scales screen pixels into the 720x1280 layout, so on a 1080x1920 screen a projection
            // of (540, 960) becomes (360, 640).
            firstPos = new Vector3(firstPos.x / m_screenx * 720, firstPos.y / m_screeny * 1280, firstPos.z);

            // Screen Y grows upward but the UI's Y grows downward, so Y is flipped and the height
            // is subtracted, which puts the icon's bottom edge on the point; in the example this
            // gives x = 360 - width/2 and y = 640 - height.
            displayObject.SetPosition(firstPos.x - width/2,1280 - firstPos.y - height,firstPos.z);
        }
    }
}
