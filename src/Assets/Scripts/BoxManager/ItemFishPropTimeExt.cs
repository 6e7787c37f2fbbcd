/*
 * Clock badge that follows a fish model on screen and fills as the fish's output timer runs.
 * SetItemInfo must come before the first update.
 */
using UnityEngine;
using FairyGUI;
using Talvenor.FishBox;
public class ItemFishPropTimeExt : UI_con_clock
{
    private GameObject m_obj;
    private Camera m_gameCamera;

    private int m_fishId;

    public override void ConstructFromXML(FairyGUI.Utils.XML xml)
    {
        base.ConstructFromXML(xml);
    }
    public void SetItemInfo(GameObject obj,int fishId)
    {
        m_fishId = fishId;
        m_obj = obj;
        m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
    }
    protected override void OnUpdate()
    {
        base.OnUpdate();
        float time = Singleton<FishSystem>.GetInstance().GetFishTime(m_fishId);
        aquatic_level info = Singleton<FishSystem>.GetInstance().GetLevelUpInfo(m_fishId);
        // output_count is shown elsewhere in hours, so times 3600 gives seconds; for example,
        // output_count 2 and time 3600 gives a value of 50.
        m_clock.value = time * 100 / (info.output_count * 3600);
        Vector3 pos = m_gameCamera.WorldToScreenPoint(m_obj.transform.position);

        // Uses the model's world position, scales it to the 720x1280 layout with y flipped, then
        // shifts the badge by -20 and -140.
        displayObject.SetPosition(pos.x / Screen.width * 720 - 20, (Screen.height - pos.y) / Screen.height * 1280 - 140, 0);
    }
}
