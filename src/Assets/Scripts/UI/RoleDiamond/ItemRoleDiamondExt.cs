/*
 * Builds a collectible diamond marker that follows a world position every frame. On its first
 * click it plays a sound, removes the diamond from the player's data, adds one to the diamond
 * count and plays an explosion effect. It then disposes itself after transition t1. SetInfo must
 * run before the first update, because OnUpdate uses the camera that SetInfo finds.
 */
using FairyGUI;
using FairyGUI.Utils;
using Talvenor.Cover;
using UnityEngine;

public class ItemRoleDiamondExt : UI_yc_zuanshi
{
    UnityEngine.Camera m_gameCamera;
    bool m_isClick = false;

    float m_time = 0;

    Vector3 m_pos = Vector3.zero;

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);

        onClick.Add(OnItemClick);
    }

    public void SetInfo(Vector3 pos)
    {
        m_pos = pos;
        m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
        m_t0.Play();
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        Vector3 ponter = m_gameCamera.WorldToScreenPoint(m_pos);
        // Maps the position into the 720x1280 layout with Y flipped, then offsets it by -20 and
        // -140. On a 1080x1920 screen a projection of (540, 480) gives (340, 820).
        displayObject.SetPosition(ponter.x / Screen.width * 720 - 20, (Screen.height - ponter.y) / Screen.height * 1280 - 140, 0);


        if(m_isClick)
        {
            m_time += Time.deltaTime;
        }
    }

    protected void OnItemClick()
    {
        // Stops a second click during t1 from collecting the same diamond twice.
        if (m_isClick)
        {
            return;
        }
        AudioManager.Instance.Play(SoundIndex.SOUND_INDEX_BUMB);
        m_isClick = true;
        PlayerInfoSystem.GetInstance().RemoveDiaond(m_pos);
        ItemSystem.GetInstance().DiamondCount ++;

        m_t1.Play(Delete);

        GameObject effect = SystemTools.GetEffectObject("effect_zha");
        GoWrapper wrapper = new GoWrapper(effect);
        m_eff.SetNativeObject(wrapper);
    }

    void Delete()
    {
        // Disposal is deferred through Timers.inst.CallLater instead of running inside t1's
        // completion callback.
        Timers.inst.CallLater(dispose);
    }

    void dispose(object param)
    {
        this.Dispose();
    }
}
