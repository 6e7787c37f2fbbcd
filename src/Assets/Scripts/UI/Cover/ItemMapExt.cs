/*
 * Builds a map-selection tile. Construction fetches controller c1, the water graph and transition
 * t0, and hooks the click handler. SetItemInfo then records the map index, selects the matching
 * controller page, applies the lock display, shows the player's top score and plays t0. A click
 * plays the button sound, and only for maps 0 and 1 does it run the callbacks registered through
 * SetClickCallBack.
 */
using System.Collections.Generic;
using FairyGUI;
using FairyGUI.Utils;
using Talvenor.Cover;
using UnityEngine;

public class ItemMapExt : UI_Map
{
    Controller m_ctrl;

    int m_mapIndex;

    GGraph m_effect;
    Transition m_moveEff;

    SystemTools.VoidCallBack m_callBack;

    public override void ConstructFromXML(XML cxml)
    {
        base.ConstructFromXML(cxml);
        m_ctrl = GetController("c1");
        BindEvent();
        m_effect = GetChild("graph_water").asGraph;

        m_moveEff = GetTransition("t0");
    }

    public void BindEvent()
    {
        onClick.Add(OnItemClick);
    }

    public void RemoveEvent()
    {
        onClick.Remove(OnItemClick);
    }

    public void SetItemInfo(int mapIndex)
    {
        m_mapIndex = mapIndex;
        SetCtrl(mapIndex);

        SetLock();

        this.m_Main_Title_02.text = PlayerInfoSystem.GetInstance().TopScore.ToString();

        m_moveEff.Play();
    }

    public void SetClickCallBack(SystemTools.VoidCallBack call = null)
    {
        // Callbacks accumulate with +=, so registering twice runs both on every click; passing
        // null adds nothing.
        m_callBack += call;
    }

    public void SetLock()
    {
        if(LevelSystem.GetInstance().GetMapLock(m_mapIndex))
        {
            GetChild("n6").asImage.grayed = false;
            GetChild("map_05").asImage.grayed = false;
        }
        else
        {
            GetChild("n6").asImage.grayed = false;
            GetChild("map_05").asImage.grayed = false;
        }
    }

    public void SetCtrl(int index)
    {
        // The map index is used directly as the page index of controller c1, so it must fall
        // within that controller's page count.
        m_ctrl.selectedIndex = index;
    }

    void OnItemClick()
    {
        AudioManager.Instance.Play(SoundIndex.SOUND_INDEX_BUTTON);
        // Indices 2, 3 and any other value only play the sound.
        switch(m_mapIndex)
        {
            case 0:
                if(m_callBack != null)
                {
                    m_callBack();
                }
                break;
            case 1:
                if(m_callBack!=null)
                {
                    m_callBack();
                }
                break;
            case 2:
                break;
            case 3:
                break;
            default:
                break;
        }
    }

    void ShowWaterEffect()
    {
        GameObject effect = SystemTools.GetEffectObject("effect_lang");
        GoWrapper wrapper = new GoWrapper(effect);
        m_effect.SetNativeObject(wrapper);
    }
}
