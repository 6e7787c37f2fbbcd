/*
 * Runs the building animations in the pool scene. For each new or still-running upgrade, a hammer
 * model is spawned and the target part is passed to its house with ChangeGameObjectMaterial(name,
 * false) or HideBuild. A coroutine then waits out the build time, restores the finished parts and
 * removes their hammers. StartTime registers a new upgrade with PoolLevelUpSystem, and
 * HaveLevelUpBuild replays the upgrades still pending when the scene opens. After every finish
 * check, the sceneCall chain refreshes the three houses and FishMainPanel, and a PlusTimePanel
 * opens if at least one build completed. The houses and the panel are looked up by GameObject name
 * each time they are used.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static SystemTools;
using FairyGUI;

public class PoolSceneManager : MonoBehaviour {

    /// <summary>
    /// Multicast chain run by TimeUp after every finish check. Start adds the three houses' InitMap
    /// first and then the FishMainPanel refresh methods, and a delegate chain runs them in that
    /// order.
    /// </summary>
    private VoidCallBack sceneCall;
    /// <summary>
    /// Number of finished builds that PoolLevelUpSystem reports when the component wakes.
    /// </summary>
    public int m_plusTime;
    /// <summary>
    /// Pool the current build belongs to. BuildAni reads it to choose a house, so callers must set
    /// it before each BuildAni call.
    /// </summary>
    private PoolType m_poolType;
    /// <summary>
    /// Live hammer models, and for each one the pool it was spawned for. The pool is stored per
    /// object because m_poolType is overwritten by the next build, and BuildFinish still needs the
    /// original house.
    /// </summary>
    private List<GameObject> m_allRoleObj = new List<GameObject>();
    private Dictionary<GameObject, PoolType> m_rolePoolType = new Dictionary<GameObject, PoolType>();
    /// <summary>
    /// Hammer numbers that GetHammerIndex must avoid. The random pick only ends once it draws a
    /// number that is not in this list.
    /// </summary>
    private List<int> m_hammer = new List<int>();
    /// <summary>
    /// Local position the camera tweens to in VisitMoveCamera.
    /// </summary>
    private Vector3 m_visitPos = new Vector3(-84.8f, 14f, 21f); 
    void Awake()
    {
        m_plusTime = Singleton<PoolLevelUpSystem>.GetInstance().BuildIsLevelUpFinish().Count;
    }

	void Start () {

        // Start needs scene objects named House, House2, House3 and FishMainPanel. GameObject.Find
        // returns null for a missing or inactive object, and GetComponent on that null then
        // throws.
        HouseOne houseOne = GameObject.Find("House").GetComponent<HouseOne>();
        sceneCall += houseOne.InitMap;

        HouseTwo houseTwo = GameObject.Find("House2").GetComponent<HouseTwo>();
        sceneCall += houseTwo.InitMap;

        HouseThree houseThree = GameObject.Find("House3").GetComponent<HouseThree>();
        sceneCall += houseThree.InitMap;

        FishMainPanel fish = GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>();
        sceneCall += fish.ShowHouseOnePrompt;
        sceneCall += fish.HaveLevelUpBuild;
        sceneCall += fish.SetVisitBtn;

        // Called after the chain is built, so resumed builds already have the full refresh chain
        // when they finish.
        HaveLevelUpBuild();
	}

    public void VisitMoveCamera(VoidCallBack call)
    {
        // The callback sits inside the setter, so it runs on every tween step of the 0.5 s move,
        // not only once at the end.
        DG.Tweening.DOTween.To(() => transform.localPosition, x => { transform.localPosition = x; if (call != null) call(); }, m_visitPos, 0.5f);
    }

    public void StartTime(PoolInfo info, PoolType type)
    {
        // m_poolType is set before BuildAni, so the new part goes to the right house.
        m_poolType = type;
        Singleton<PoolLevelUpSystem>.GetInstance().LevelUpPool(info);

        BuildAni(PoolInfo.GetPartType(info.up_point), info.levelUp_pos,info.model_name);

        // The wait is the build time plus one second. For example, build_time 30 runs the finish
        // check after 31 s.
        StartCoroutine("BuildFinish", info.build_time + 1);
    }

    /// <summary>
    /// 界面打开 还存在升级建筑
    /// </summary>
    protected void HaveLevelUpBuild()
    {
        List<PoolLevelUpData> data = Singleton<PoolLevelUpSystem>.GetInstance().GetLevelUpData();
        for (int i = 0; i < data.Count; i++)
        {
            for (int j = 0; j < data[i].m_levelUpData.Count; j++)
            {
                // The outer index selects the pool: entry 0 is pool one, 1 is two and 2 is three.
                // Any later entry keeps whichever pool type was set last.
                switch (i)
                {
                    case 0:
                        m_poolType = PoolType.one;
                        break;
                    case 1:
                        m_poolType = PoolType.two;
                        break;
                    case 2:
                        m_poolType = PoolType.three;
                        break;
                }
                // Remaining seconds are the stored end time minus the current game time. For
                // example, end 500 and now 440 give 60, and the finish check waits 61 s. A build
                // already past its end gives a zero or negative wait, and that check runs on the
                // next frame.
                float tagTime = data[i].m_levelUpData[j].m_serTime - GameTimeSystem.GetInstance().GetTime();
                // The coroutine starts before BuildAni adds the hammer. It yields at once, so the
                // hammer always exists before any finish check runs.
                BuildIsLevelUp(tagTime + 1);
                BuildAni(data[i].m_levelUpData[j].m_type, data[i].m_levelUpData[j].m_pos, data[i].m_levelUpData[j].m_modelName);
            }
        }
    }

    protected int GetHammerIndex()
    {
        int index = 1;
        while (true)
        {
            // Integer Random.Range excludes the upper bound, so the index is 1, 2 or 3, which
            // picks Hero_hammer1 to Hero_hammer3.
            index = Random.Range(1, 4);
            bool isIn = false;
            for (int i = 0; i < m_hammer.Count; i++)
            {
                if (index == m_hammer[i])
                {
                    isIn = true;
                    break;
                }
            }
            if (!isIn)
            {
                break;
            }
        }
        return index;
    }

    /// <summary>
    /// 建造动画
    /// </summary>
    protected void BuildAni(PoolPartType type,string pos,string name)
    {
        // Loads one hammer prefab from Resources. Every clone is renamed to the same name.
        string str = "modelPref/ShowRole/Hero_hammer" + GetHammerIndex().ToString();
        Object obj = Resources.Load<GameObject>(str);
        GameObject go = (GameObject)GameObject.Instantiate(obj);
        go.transform.localScale = new Vector3(2f, 2f, 2f);
        go.name = "Hero_hammer";

        Debug.LogError(type + "  " + m_poolType);
        // A normal part type marks a single part. Pool one hides path and dressB parts, pool two
        // hides dressA and dressB, and pool three never hides. All other parts go to
        // ChangeGameObjectMaterial with false. null_type means the pool itself is upgrading, so
        // the house's ShowPool is called instead.
        if (type != PoolPartType.null_type)
        {
            switch (m_poolType)
            {
                case PoolType.one:
                    if (type == PoolPartType.path||type== PoolPartType.dressB)
                    {
                        HouseOne houseOneB = GameObject.Find("House").GetComponent<HouseOne>();
                        houseOneB.HideBuild(name);
                    }
                    else
                    {
                        HouseOne houseOne = GameObject.Find("House").GetComponent<HouseOne>();
                        houseOne.ChangeGameObjectMaterial(name, false);
                    }
                    break;
                case PoolType.two:
                    if (type == PoolPartType.dressA||type==PoolPartType.dressB)
                    {
                        Debug.LogError("xxxx");
                        HouseTwo houseTwoB = GameObject.Find("House2").GetComponent<HouseTwo>();
                        houseTwoB.HideBuild(name);
                    }
                    else
                    {
                        HouseTwo houseTwo = GameObject.Find("House2").GetComponent<HouseTwo>();
                        houseTwo.ChangeGameObjectMaterial(name, false);
                    }
                    break;
                case PoolType.three:
                    HouseThree houseThree = GameObject.Find("House3").GetComponent<HouseThree>();
                    houseThree.ChangeGameObjectMaterial(name, false);
                    break;
            }
        }
        else
        {
            switch (m_poolType)
            {
                case PoolType.one:
                    HouseOne houseOne = GameObject.Find("House").GetComponent<HouseOne>();
                    houseOne.ShowPool();
                    break;
                case PoolType.two:
                    HouseTwo houseTwo = GameObject.Find("House2").GetComponent<HouseTwo>();
                    houseTwo.ShowPool();
                    break;
                case PoolType.three:
                    HouseThree houseThree = GameObject.Find("House3").GetComponent<HouseThree>();
                    houseThree.ShowPool();
                    break;
            }
        }
        // The hammer stores its position and model name. BuildFinish matches finished positions
        // against GetPos and uses ModelName to restore the part.
        HammerAction action = go.GetComponentInChildren<HammerAction>();
        action.SetPos(pos);
        action.ModelName = name;
        m_rolePoolType[go] = m_poolType;
        m_allRoleObj.Add(go);
    }

    /// <summary>
    /// 建造完成
    /// </summary>
    private void BuildIsLevelUp(float time)
    {
        
        StartCoroutine("BuildFinish", time);
    }

    private void TimeUp()
    {
        // Null only when no method has been added yet, which is the case before Start.
        if (sceneCall != null)
        {
            sceneCall();
        }
    }

    IEnumerator BuildFinish(float time)
    {
      
        // Each running coroutine rechecks the whole finished list, not only its own build. An
        // earlier coroutine may therefore already have removed a later build's hammer.
        yield return new WaitForSeconds(time);
         AudioManager.Instance.Play(243);
        List<string> pos = Singleton<PoolLevelUpSystem>.GetInstance().BuildIsLevelUpFinish();
        bool haveFinish = false;
        // For each finished position, the first hammer standing there is restored and removed. The
        // break right after RemoveAt keeps shifted elements from being skipped, so each position
        // removes at most one hammer. Positions with no hammer are ignored.
        for (int i = 0; i < pos.Count; i++)
        {
            for (int j = 0; j < m_allRoleObj.Count; j++)
            {
                HammerAction child = m_allRoleObj[j].GetComponentInChildren<HammerAction>();
                if (pos[i] == child.GetPos())
                {
                    // Uses the pool stored at spawn time, not m_poolType, which may already belong
                    // to a later build.
                    switch (m_rolePoolType[m_allRoleObj[j]])
                    {
                        case PoolType.one:
                            HouseOne houseOne = GameObject.Find("House").GetComponent<HouseOne>();
                            houseOne.ChangeGameObjectMaterial(child.ModelName, true);
                            break;
                        case PoolType.two:
                            HouseTwo houseTwo = GameObject.Find("House2").GetComponent<HouseTwo>();
                            houseTwo.ChangeGameObjectMaterial(child.ModelName, true);
                            break;
                        case PoolType.three:
                            HouseThree houseThree = GameObject.Find("House3").GetComponent<HouseThree>();
                            houseThree.ChangeGameObjectMaterial(child.ModelName, true);
                            break;
                    }
                 
                    Destroy(m_allRoleObj[j]);
                    m_allRoleObj.RemoveAt(j);
                    haveFinish = true;
                    break;
                }
            }
        }
        // The refresh chain runs even when nothing finished.
        TimeUp();


        // The bonus panel opens only when at least one hammer was removed.
        if (haveFinish) TimeAni();
    }


    /// <summary>
    /// Runs the same finish check immediately, without waiting. A part is restored only if
    /// PoolLevelUpSystem already lists its position as finished.
    /// </summary>
    public void BuildFinish()
    {
         AudioManager.Instance.Play(243);
        List<string> pos = Singleton<PoolLevelUpSystem>.GetInstance().BuildIsLevelUpFinish();
        bool haveFinish = false;
        for (int i = 0; i < pos.Count; i++)
        {
            for (int j = 0; j < m_allRoleObj.Count; j++)
            {
                HammerAction child = m_allRoleObj[j].GetComponentInChildren<HammerAction>();
                if (pos[i] == child.GetPos())
                {
                    switch (m_rolePoolType[m_allRoleObj[j]])
                    {
                        case PoolType.one:
                            HouseOne houseOne = GameObject.Find("House").GetComponent<HouseOne>();
                            houseOne.ChangeGameObjectMaterial(child.ModelName, true);
                            break;
                        case PoolType.two:
                            HouseTwo houseTwo = GameObject.Find("House2").GetComponent<HouseTwo>();
                            houseTwo.ChangeGameObjectMaterial(child.ModelName, true);
                            break;
                        case PoolType.three:
                            HouseThree houseThree = GameObject.Find("House3").GetComponent<HouseThree>();
                            houseThree.ChangeGameObjectMaterial(child.ModelName, true);
                            break;
                    }
                    Destroy(m_allRoleObj[j]);
                    m_allRoleObj.RemoveAt(j);
                    haveFinish = true;
                    break;
                }
            }
        }
        TimeUp();
        if (haveFinish) TimeAni();
    }

    private void TimeAni()
    {
        // Opens PlusTimePanel. Closing it calls FishMainPanel.TimeAni.
        PlusTimePanel panel = BasePanelManager.CreatePanel<PlusTimePanel>("PlusTimePanel",0);

        FishMainPanel fish = GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>();

        panel.SetCloseCallBack(fish.TimeAni);
    }

}
