/*
 * Drives the scene objects of pool 3's house. It reads the pool's level data and the pool 3 rows
 * of the pool table, and for each of seven building parts it shows the model that matches that
 * part's current level. Awake builds a name-to-GameObject map that every later method indexes, so
 * Awake has to run before InitMap, ChangeGameObjectMaterial or the spawn methods.
 * ChangeGameObjectMaterial and SetPool share m_obj, the set of models held in preview state, and
 * SetPool leaves those models visible. It also lists the parts that can be upgraded next, and
 * spawns visiting roles and swimming fish under fixed child objects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HouseThree : MonoBehaviour
{
    private PoolLevelUpData m_data;
    /// <summary>
    /// Pool table rows with pool_id 3, kept in the order ReadXml lists them. SetPool relies on that
    /// order: it treats a row's position among the rows of the same up_point as the level that row
    /// stands for.
    /// </summary>
    private List<PoolInfo> m_formData = new List<PoolInfo>();

    /// <summary>
    /// Maps each model name to its scene object under House3. GameObject.Find returns null for a
    /// path it cannot find, and that null is stored as it is.
    /// </summary>
    private Dictionary<string, GameObject> m_allObj = new Dictionary<string, GameObject>();

    /// <summary>
    /// Models currently shown with the preview material. SetPool does not hide these even when they
    /// are not the current level.
    /// </summary>
    private Dictionary<string, GameObject> m_obj = new Dictionary<string, GameObject>();

    void Awake()
    {
        m_data = Singleton<PoolLevelUpSystem>.GetInstance().GetPoolData(3);
        for (int i = 0; i < ReadXml.Instance.m_poolInfo.Count; i++)
        {
            if (ReadXml.Instance.m_poolInfo[i].pool_id == 3)
            {
                m_formData.Add(ReadXml.Instance.m_poolInfo[i]);
            }
        }
        for (int i = 0; i < m_formData.Count; i++)
        {
            string objName = "House3/" + m_formData[i].model_name;
            GameObject go = GameObject.Find(objName);
            // Dictionary.Add throws if two pool 3 rows share a model_name, so names have to be
            // unique within the pool.
            m_allObj.Add(m_formData[i].model_name, go);
        }
    }

    /// <summary>
    /// With normal false, puts the model into preview: it hides every model of the same part (same
    /// up_point), including this one, and then reactivates only this one with the fangzi material.
    /// With normal true, it drops the model from the preview set, gives it the ttzh material and
    /// deactivates it.
    /// </summary>
    public void ChangeGameObjectMaterial(string objName,bool normal)
    {
        Material mtl;
        if (normal)
        {
            mtl = Resources.Load<Material>("ttzh");
            if (m_obj.ContainsKey(objName))
            {
                m_obj.Remove(objName);
            }
           
        }
        else
        {
            mtl = Resources.Load<Material>("fangzi");
            if (!m_obj.ContainsKey(objName))
            {
                m_obj.Add(objName, m_allObj[objName]);
            }
            PoolInfo info = null;
            for (int i = 0; i < m_formData.Count; i++)
            {
                if (objName == m_formData[i].model_name)
                {
                    info = m_formData[i];
                    break;
                }
            }
            for (int i = 0; i < m_formData.Count; i++)
            {
                if (info.up_point == m_formData[i].up_point)
                {
                    m_allObj[m_formData[i].model_name].SetActive(false);
                }
            }
        }
        // Every slot of the materials array is overwritten, and the array is assigned back below
        // for the change to take effect. The true argument lets the lookup find a renderer on an
        // inactive child.
        Material[] mtls =m_allObj[objName].GetComponentInChildren<Renderer>(true).materials;
        for (int i = 0; i < mtls.Length; i++)
        {
            mtls[i] = mtl;
        }
        m_allObj[objName].SetActive(!normal);
        m_allObj[objName].GetComponentInChildren<Renderer>(true).materials = mtls;
    }

	// Use this for initialization
	void Start () 
    {
        InitMap();
        //在主界面展示池里有的游泳鱼
        if (Singleton<PoolLevelUpSystem>.GetInstance().FishPoolCanFish(3))
        {
            // ShowFish is called by name, so renaming it would stop this call from running it. It
            // runs 0.2 seconds after Start rather than inside it.
            Invoke("ShowFish", 0.2f);
        }
        
	}

    public void InitMap()
    {
        // With no level data for pool 3, nothing is shown or hidden, and the scene objects stay as
        // they were placed.
        if (m_data != null)
        {
            SetPool(PoolPartType.pool);

            SetPool(PoolPartType.fishPool);

            SetPool(PoolPartType.filter);

            SetPool(PoolPartType.water);

            SetPool(PoolPartType.dressA);

            SetPool(PoolPartType.dressB);

            SetPool(PoolPartType.path);
        }
    }

    /// <summary>
    /// Uses m_upNum as a row index into m_formData and returns that row's open_group as the group
    /// offered next. Returns 0 when there is no data or when m_upNum is past the last row.
    /// </summary>
    protected int LevelUpPart()
    {
        int type = 0;
        if (m_data != null && m_data.m_upNum < m_formData.Count)
        {
            type = m_formData[m_data.m_upNum].open_group;
        }
        return type;
    }

    /// <summary>
    /// Returns the rows of the next open group whose part is below the row's level and is not under
    /// construction. Example: a row with up_point 3 and level 2 is included while filterLv is 1 and
    /// no filter upgrade is pending. A group of 0 yields an empty list.
    /// </summary>
    public List<PoolInfo> GetCanLevelUp()
    {
        int type = LevelUpPart();
        List<PoolInfo> info = new List<PoolInfo>();
        if (type == 0)
        {
            return info;
        }
        for (int i = 0; i < m_formData.Count; i++)
        {
            if(m_formData[i].open_group == type)
            {
                int post = 0;
                PoolPartType partType = PoolPartType.pool;
                // up_point codes 1 to 7 map to pool, fishPool, filter, water, dressA, dressB and
                // path. Any other code keeps level 0 and part pool.
                switch (m_formData[i].up_point)
                {
                    case 1:
                        post=m_data.poolLv;
                        partType = PoolPartType.pool;
                        break;
                    case 2:
                        post = m_data.fishPoolLv;
                        partType = PoolPartType.fishPool;
                        break;
                    case 3:
                        post = m_data.filterLv;
                        partType = PoolPartType.filter;
                        break;
                    case 4:
                        post = m_data.waterLv;
                        partType = PoolPartType.water;
                        break;
                    case 5:
                        post = m_data.dressALv;
                        partType = PoolPartType.dressA;
                        break;
                    case 6:
                        post = m_data.dressBLv;
                        partType = PoolPartType.dressB;
                        break;
                    case 7:
                        post = m_data.pathLv;
                        partType = PoolPartType.path;
                        break;
                }
                if (post < m_formData[i].level&& !IsBuilding(partType))
                {
                    info.Add(m_formData[i]);
                }
            }
        }

        return info;
    }
    /// <summary>
    /// True when the part has an entry in m_levelUpData.
    /// </summary>
    protected bool IsBuilding(PoolPartType type)
    {
        bool build = false;
        for (int i = 0; i < m_data.m_levelUpData.Count; i++)
        {
            if (type == m_data.m_levelUpData[i].m_type)
            {
                build = true;
                break;
            }
        }
        return build;
    }

    /// <summary>
    /// Shows the one model of a part that matches its current level and hides the others.
    /// </summary>
    protected void SetPool(PoolPartType type)
    {
        int up_point = 0;
        int curLv = 0;
        switch (type)
        {
            case PoolPartType.pool:
                up_point = 1;
                curLv = m_data.poolLv;
                break;
            case PoolPartType.dressA:
                up_point = 5;
                curLv = m_data.dressALv;
                break;
            case PoolPartType.dressB:
                up_point = 6;
                curLv = m_data.dressBLv;
                break;
            case PoolPartType.filter:
                up_point = 3;
                curLv = m_data.filterLv;
                break;
            case PoolPartType.fishPool:
                up_point = 2;
                curLv = m_data.fishPoolLv;
                break;
            case PoolPartType.path:
                up_point = 7;
                curLv = m_data.pathLv;
                break;
            case PoolPartType.water:
                up_point = 4;
                curLv = m_data.waterLv;
                break;
        }

        // A part that has an entry in m_levelUpData is left exactly as it is.
        for (int i = 0; i < m_data.m_levelUpData.Count; i++)
        {
            if (m_data.m_levelUpData[i].m_type == type)
                return;
        }

        List<PoolInfo> pool = new List<PoolInfo>();
        for (int i = 0; i < m_formData.Count; i++)
        {
            if (m_formData[i].up_point == up_point)
                pool.Add(m_formData[i]);
        }

        // A row's position among the same-part rows is its level. With rows a, b, c and curLv 1, b
        // is shown, while a and c are hidden unless they are in preview. A level at or beyond the
        // row count shows none of them.
        for (int i = 0; i < pool.Count; i++)
        {
            if (curLv == i)
            {
                bool buildActivie = m_allObj[pool[i].model_name].activeSelf;
                m_allObj[pool[i].model_name].SetActive(true);
                BuildAction buildAction = m_allObj[pool[i].model_name].GetComponent<BuildAction>();
                // The build animation plays only when the model goes from hidden to shown, so
                // calling InitMap again does not replay it for a model already shown. The pool
                // part uses PoolAction and other parts use Action.
                if (buildAction != null && !buildActivie)
                {
                    if (type == PoolPartType.pool)
                    {
                        buildAction.PoolAction();
                    }
                    else
                    {
                        buildAction.Action();
                    }
                }
            }
            else
            {
                if (!m_obj.ContainsKey(pool[i].model_name))
                {
                    m_allObj[pool[i].model_name].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// poolLv 0, 1 and 2 keep collect_212a, collect_212b and collect_212c visible respectively and
    /// hide the other two. Any other level changes nothing.
    /// </summary>
    public void ShowPool()
    {
        switch (Singleton<PoolLevelUpSystem>.GetInstance().GetPoolData(3).poolLv)
        {
            case 0://普通池塘
                HideBuild("collect_212b");
                HideBuild("collect_212c");
                break;
            case 1: //房子池塘
                HideBuild("collect_212a");
                HideBuild("collect_212c");
                break;
            case 2: //大池塘
                HideBuild("collect_212a");
                HideBuild("collect_212b");
                break;
        }
    }

    public void HideBuild(string name)
    {
        if (m_allObj.ContainsKey(name))
            m_allObj[name].SetActive(false);
    }

    public void Visit()
    {
        // Starts the coroutine by its name string, so renaming AddRole means this call no longer
        // starts it.
        StartCoroutine("AddRole");
    }

    /// <summary>
    /// Takes the open role ids and appends 701003 and 702003 when they are absent. It then waits
    /// one second before spawning each role, so the first role appears after one second.
    /// </summary>
    IEnumerator AddRole()
    {
        List<int> id = Singleton<RoleSystem>.GetInstance().GetOpenRoleId();
        if (!Have(id, 701003))
        {
            id.Add(701003);
        }
        if (!Have(id, 702003))
        {
            id.Add(702003);
        }
        for (int i = 0; i < id.Count; i++)
        {
            yield return new WaitForSeconds(1f);
            AddARole(id[i]);
        }
    }

    bool Have(List<int> prop, int roleId)
    {
        for (int i = 0; i < prop.Count; i++)
        {
            if (prop[i] == roleId)
            {
                return true;
            }
        }
        return false;
    }

    void AddARole(int id)
    {
        // The prefab path is modelPref/ShowRole/ followed by the role's model name. The id must be
        // a key of ReadXml.Instance.m_Role.
        Object obj = Resources.Load("modelPref/ShowRole/" + ReadXml.Instance.m_Role[id].role_model);

        GameObject go = (GameObject)Instantiate(obj);

        RoleAction action = go.GetComponentInChildren<RoleAction>();

        // Spawned roles become children of collect_203, so they move and hide together with it.
        go.transform.parent = m_allObj["collect_203"].transform;

        RolePoolAction2 pool = go.AddComponent<RolePoolAction2>();

        pool.SetInfo(action, false);

        pool.m_roleId = id;
    }

    //********游泳鱼
    public void ShowFish()
    {
        List<int> fishId = Singleton<FishSystem>.GetInstance().GetFishWithPoolId(PoolType.three);
        for (int i = 0; i < fishId.Count; i++)
        {
            AddFish(fishId[i]);
        }
    }

    void AddFish(int id)
    {
        Object obj = Resources.Load("modelPref/ShowFish/" + ReadXml.Instance.m_fishInfo[id].aquatic_model);

        GameObject go = (GameObject)Instantiate(obj);

        // The child FishAction is turned off and a FishPoolAction tagged with pool three is added
        // to the fish.
        go.GetComponentInChildren<FishAction>().enabled = false;

        // Fish are placed under collect_212c, and ShowPool hides that model at pool levels 0 and
        // 1, so the fish are hidden with it at those levels.
        go.transform.parent = m_allObj["collect_212c"].transform;

        FishPoolAction pool = go.AddComponent<FishPoolAction>();

        pool.SetPoolType(PoolType.three);

        // Props are reported to FishMainPanel only when the fish has any, while every fish gets a
        // clock entry. The panel is looked up by name each time, so an object named FishMainPanel
        // must exist in the scene.
        if (Singleton<FishSystem>.GetInstance().GetFishPropCount(id) > 0)
        {
            List<itemInfo> info = Singleton<FishSystem>.GetInstance().GetFishPropNum(id);
            FishMainPanel panel = GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>();
            panel.AddFishProp(info, PoolType.three, id);
        }

        FishMainPanel panel2 = GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>();
        panel2.AddFishClock(go, id);
    }
}
