/*
 * Builds and updates the scene for pool 1 from its upgrade state and the pool 1 rows of the XML
 * table. Awake caches those rows and finds each row's model under "House/". Start calls InitMap,
 * which shows the model matching each part's current level, and adds fish after 0.2 seconds when
 * the pool can be fished. Other methods report which parts can be upgraded, swap materials to mark
 * models being built, and spawn visiting roles and fish as children of named models. m_obj holds
 * the models currently marked, so SetPool leaves them visible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class HouseOne : MonoBehaviour
{
	private PoolLevelUpData m_data;

	private List<PoolInfo> m_formData = new List<PoolInfo>();

	private Dictionary<string, GameObject> m_allObj = new Dictionary<string, GameObject>();

	private Dictionary<string, GameObject> m_obj = new Dictionary<string, GameObject>();

	private void Awake()
	{
		this.m_data = Singleton<PoolLevelUpSystem>.GetInstance().GetPoolData(1);
		for (int i = 0; i < ReadXml.Instance.m_poolInfo.Count; i++)
		{
			if (ReadXml.Instance.m_poolInfo[i].pool_id == 1)
			{
				this.m_formData.Add(ReadXml.Instance.m_poolInfo[i]);
			}
		}
		for (int j = 0; j < this.m_formData.Count; j++)
		{
			string name = "House/" + this.m_formData[j].model_name;
			GameObject value = GameObject.Find(name);
			// Dictionary.Add throws on a repeated key, so model names must be unique among pool 1
			// rows.
			this.m_allObj.Add(this.m_formData[j].model_name, value);
		}
	}

	public void ChangeGameObjectMaterial(string objName, bool normal)
	{
		Material material;
		// The normal case restores the "ttzh" material and hides the model. The other case keeps
		// the model in m_obj and hides every model of the same part; this model then ends up
		// shown, because SetActive(!normal) runs after HideKindBuild.
		if (normal)
		{
			material = Resources.Load<Material>("ttzh");
			if (this.m_obj.ContainsKey(objName))
			{
				this.m_obj.Remove(objName);
			}
		}
		else
		{
			material = Resources.Load<Material>("fangzi");
			if (!this.m_obj.ContainsKey(objName))
			{
				this.m_obj.Add(objName, this.m_allObj[objName]);
			}
			this.HideKindBuild(objName);
		}
		// Every material slot of the first Renderer, searched for even on inactive children, is
		// replaced by the one loaded material.
		Material[] materials = this.m_allObj[objName].GetComponentInChildren<Renderer>(true).materials;
		for (int i = 0; i < materials.Length; i++)
		{
			materials[i] = material;
		}
		this.m_allObj[objName].SetActive(!normal);
		this.m_allObj[objName].GetComponentInChildren<Renderer>(true).materials = materials;
	}

	public void HideKindBuild(string objName)
	{
		PoolInfo poolInfo = null;
		for (int i = 0; i < this.m_formData.Count; i++)
		{
			if (objName == this.m_formData[i].model_name)
			{
				poolInfo = this.m_formData[i];
				break;
			}
		}
		// Every model sharing the matched row's up_point is hidden, including objName itself.
		for (int j = 0; j < this.m_formData.Count; j++)
		{
			if (poolInfo.up_point == this.m_formData[j].up_point)
			{
				this.m_allObj[this.m_formData[j].model_name].SetActive(false);
			}
		}
	}

	public void ShowPool()
	{
		// Levels 0, 1 and 2 keep collect_012a, collect_012b and collect_012c visible respectively;
		// any other level changes nothing.
		switch (Singleton<PoolLevelUpSystem>.GetInstance().GetPoolData(1).poolLv)
		{
		case 0:
			this.HideBuild("collect_012b");
			this.HideBuild("collect_012c");
			return;
		case 1:
			this.HideBuild("collect_012a");
			this.HideBuild("collect_012c");
			return;
		case 2:
			this.HideBuild("collect_012a");
			this.HideBuild("collect_012b");
			break;
		default:
			return;
		}
	}

	private void Start()
	{
		this.InitMap();
		if (Singleton<PoolLevelUpSystem>.GetInstance().FishPoolCanFish(1))
		{
			base.Invoke("ShowFish", 0.2f);
		}
	}

	public void InitMap()
	{
		if (this.m_data != null)
		{
			this.SetPool(PoolPartType.pool);
			this.SetPool(PoolPartType.fishPool);
			this.SetPool(PoolPartType.filter);
			this.SetPool(PoolPartType.water);
			this.SetPool(PoolPartType.dressA);
			this.SetPool(PoolPartType.dressB);
			this.SetPool(PoolPartType.path);
		}
	}

	protected int LevelUpPart()
	{
		int result = -1;
		// The table row at index m_upNum supplies the open group; -1 means there is no data or
		// m_upNum is past the last row.
		if (this.m_data != null && this.m_data.m_upNum < this.m_formData.Count)
		{
			result = this.m_formData[this.m_data.m_upNum].open_group;
		}
		return result;
	}

	public List<PoolInfo> GetCanLevelUp()
	{
		int num = this.LevelUpPart();
		Debug.Log("Level = " + num);
		List<PoolInfo> list = new List<PoolInfo>();
		if (num == -1)
		{
			Debug.Log(" return  ");
			return list;
		}
		for (int i = 0; i < this.m_formData.Count; i++)
		{
			if (this.m_formData[i].open_group == num)
			{
				int num2 = 0;
				PoolPartType poolPartType = PoolPartType.pool;
				switch (this.m_formData[i].up_point)
				{
				case 1:
					num2 = this.m_data.poolLv;
					poolPartType = PoolPartType.pool;
					break;
				case 2:
					num2 = this.m_data.fishPoolLv;
					poolPartType = PoolPartType.fishPool;
					break;
				case 3:
					num2 = this.m_data.filterLv;
					poolPartType = PoolPartType.filter;
					break;
				case 4:
					num2 = this.m_data.waterLv;
					poolPartType = PoolPartType.water;
					break;
				case 5:
					num2 = this.m_data.dressALv;
					poolPartType = PoolPartType.dressA;
					break;
				case 6:
					num2 = this.m_data.dressBLv;
					poolPartType = PoolPartType.dressB;
					break;
				case 7:
					num2 = this.m_data.pathLv;
					poolPartType = PoolPartType.path;
					break;
				}
				// A row is offered when the part's current level is below the row's level and no
				// upgrade of that part is in progress. An unknown up_point compares against level
				// 0 and checks the pool part.
				if (num2 < this.m_formData[i].level && !this.IsBuilding(poolPartType))
				{
					list.Add(this.m_formData[i]);
				}
			}
		}
		Debug.Log("poolData count  " + list.Count);
		return list;
	}

	protected bool IsBuilding(PoolPartType type)
	{
		bool result = false;
		// Any entry in m_levelUpData with this part type counts as under construction.
		for (int i = 0; i < this.m_data.m_levelUpData.Count; i++)
		{
			if (type == this.m_data.m_levelUpData[i].m_type)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	protected void SetPool(PoolPartType type)
	{
		int num = 0;
		int num2 = 0;
		switch (type)
		{
		case PoolPartType.pool:
			num = 1;
			num2 = this.m_data.poolLv;
			break;
		case PoolPartType.dressA:
			num = 5;
			num2 = this.m_data.dressALv;
			break;
		case PoolPartType.dressB:
			num = 6;
			num2 = this.m_data.dressBLv;
			break;
		case PoolPartType.filter:
			num = 3;
			num2 = this.m_data.filterLv;
			break;
		case PoolPartType.fishPool:
			num = 2;
			num2 = this.m_data.fishPoolLv;
			break;
		case PoolPartType.path:
			num = 7;
			num2 = this.m_data.pathLv;
			break;
		case PoolPartType.water:
			num = 4;
			num2 = this.m_data.waterLv;
			break;
		}
		// A part with an upgrade in progress keeps its current models untouched.
		for (int i = 0; i < this.m_data.m_levelUpData.Count; i++)
		{
			if (this.m_data.m_levelUpData[i].m_type == type)
			{
				return;
			}
		}
		List<PoolInfo> list = new List<PoolInfo>();
		for (int j = 0; j < this.m_formData.Count; j++)
		{
			if (this.m_formData[j].up_point == num)
			{
				list.Add(this.m_formData[j]);
			}
		}
		for (int k = 0; k < list.Count; k++)
		{
			// The row whose position among this part's rows equals the part's level is shown. For
			// level 1 with three rows, the second is shown, and the first and third are hidden
			// unless they are marked in m_obj.
			if (num2 == k)
			{
				bool activeSelf = this.m_allObj[list[k].model_name].activeSelf;
				this.m_allObj[list[k].model_name].SetActive(true);
				BuildAction component = this.m_allObj[list[k].model_name].GetComponent<BuildAction>();
				// The build animation plays only when the model was inactive before, so running
				// SetPool again on a visible model does not replay it.
				if (component != null && !activeSelf)
				{
					if (type == PoolPartType.pool)
					{
						component.PoolAction();
					}
					else
					{
						component.Action();
					}
				}
			}
			else if (!this.m_obj.ContainsKey(list[k].model_name))
			{
				this.m_allObj[list[k].model_name].SetActive(false);
			}
		}
	}

	public void Visit()
	{
		base.StartCoroutine("AddRole");
	}

	private IEnumerator AddRole()
	{
		List<int> id = Singleton<RoleSystem>.GetInstance().GetOpenRoleId();
		// The two fixed role ids are appended if missing, so both are included among the spawned
		// roles.
		if (!this.Have(id, 701003))
		{
			id.Add(701003);
		}
		if (!this.Have(id, 702003))
		{
			id.Add(702003);
		}
		for (int i = 0; i < id.Count; i++)
		{
			// Roles spawn one per second, with the wait coming before each one.
			yield return new WaitForSeconds(1f);
			this.AddARole(id[i]);
		}
		yield break;
	}

	private bool Have(List<int> prop, int roleId)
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

	private void AddARole(int id)
	{
		UnityEngine.Object original = Resources.Load("modelPref/ShowRole/" + ReadXml.Instance.m_Role[id].role_model);
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(original);
		RoleAction componentInChildren = gameObject.GetComponentInChildren<RoleAction>();
		// Each role is parented to collect_004 and driven by an added RolePoolAction, which is
		// given the prefab's RoleAction.
		gameObject.transform.parent = this.m_allObj["collect_004"].transform;
		RolePoolAction rolePoolAction = gameObject.AddComponent<RolePoolAction>();
		rolePoolAction.SetInfo(componentInChildren);
		rolePoolAction.m_roleId = id;
	}

	public void ShowFish()
	{
		List<int> fishWithPoolId = Singleton<FishSystem>.GetInstance().GetFishWithPoolId(PoolType.one);
		for (int i = 0; i < fishWithPoolId.Count; i++)
		{
			this.AddFish(fishWithPoolId[i]);
		}
	}

	private void AddFish(int id)
	{
		UnityEngine.Object original = Resources.Load("modelPref/ShowFish/" + ReadXml.Instance.m_fishInfo[id].aquatic_model);
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(original);
		// The prefab's FishAction is disabled so its screen wander does not run; the added
		// FishPoolAction moves the fish instead.
		gameObject.GetComponentInChildren<FishAction>().enabled = false;
		gameObject.transform.parent = this.m_allObj["collect_012c"].transform;
		FishPoolAction fishPoolAction = gameObject.AddComponent<FishPoolAction>();
		// SetPoolType runs right after AddComponent, before the component's Start, which needs the
		// bounds.
		fishPoolAction.SetPoolType(PoolType.one);
		// Props are registered with FishMainPanel only when the fish has at least one, while a
		// clock is added for every fish.
		if (Singleton<FishSystem>.GetInstance().GetFishPropCount(id) > 0)
		{
			List<itemInfo> fishPropNum = Singleton<FishSystem>.GetInstance().GetFishPropNum(id);
			FishMainPanel component = GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>();
			component.AddFishProp(fishPropNum, PoolType.one, id);
		}
		FishMainPanel component2 = GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>();
		component2.AddFishClock(gameObject, id);
	}

	public void HideBuild(string name)
	{
		// Unknown names are ignored.
		if (this.m_allObj.ContainsKey(name))
		{
			this.m_allObj[name].SetActive(false);
		}
	}
}
