/*
 * When the scene starts, opens the main fish panel and the pool panel. If the PoolSceneManager on
 * the GameCamera object reports added time, a plus-time panel is set to open once the pool panel
 * closes.
 */
using System;
using UnityEngine;

public class FishSceneStartUI : MonoBehaviour
{
    private void Start()
    {
        FishMainPanel mainPanel = BasePanelManager.CreatePanel<FishMainPanel>("FishMainPanel");
        NewPoolPanel poolPanel = BasePanelManager.CreatePanel<NewPoolPanel>("NewPoolPanel");
        poolPanel.SetAni(AniType.two);
        if (GameObject.Find("GameCamera").GetComponent<PoolSceneManager>().m_plusTime > 0)
        {
            poolPanel.SetCloseCallBack(TimeAniPanel);
        }
    }

    private void TimeAniPanel()
    {
        PlusTimePanel timePanel = BasePanelManager.CreatePanel<PlusTimePanel>("PlusTimePanel");
        // CreatePanel names the panel's object after its panel name, so Find can locate the main
        // panel created in Start.
        FishMainPanel _mainPanel = GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>();
        timePanel.SetCloseCallBack(_mainPanel.TimeAni);
        timePanel.SetNum(GameObject.Find("GameCamera").GetComponent<PoolSceneManager>().m_plusTime);
    }

    private void LoadModel()
    {
        string model = "modelPref/House/House";
        System.Object prefabLoad = Resources.Load<GameObject>(model);
        GameObject Model = (GameObject)GameObject.Instantiate((GameObject)prefabLoad);
        Model.name = "House";
        Model.AddComponent<HouseOne>();
        Model.transform.localPosition = new Vector3(-94.54f, 0, 4.51f);
    }
}
