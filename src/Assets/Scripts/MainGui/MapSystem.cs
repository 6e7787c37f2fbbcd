/*
 * Tracks, per level id string, whether the level was passed, its best star count and how many star
 * rewards have been paid, saved to PlayerPrefs as JSON. Entries are seeded from ReadXml's
 * pass-level table on first run. SetMapData records a result. GetLevelProp pays rewards for unpaid
 * stars through ItemSystem.PlusItem, and SendProp picks the first level that has any.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapSystem : Singleton<MapSystem> {
    private List<MapData> m_mapData = new List<MapData>();
    public override void Init(){
        GetMapData();
    }
    private void GetMapData(){
        if ( PlayerPrefs.HasKey(GamePrefs.mapdata) ){
            m_mapData = Tools.JsonToObject<List<MapData>>(PlayerPrefs.GetString(GamePrefs.mapdata));
        }else{
            SaveMapData(true);
        }
    }
    public List<MapData> GetAllData(){
        return m_mapData;
    }
    /// <summary>
    /// Seeding only happens with first true; every call then writes the whole list.
    /// </summary>
    private void SaveMapData(bool first = false){
        if ( first ){
            foreach ( var item in ReadXml.Instance.m_passLevel ){
                MapData data = new MapData();
                data.m_id = item.Value.level_id;
                m_mapData.Add(data);
            }
        }
        PlayerPrefs.SetString(GamePrefs.mapdata,Tools.ObjectToJson(m_mapData));
    }
    public MapData GetMapData(string levelid){
        MapData one = null;
        for ( int i = 0; i < m_mapData.Count; i++ ){
            if ( m_mapData[i].m_id == levelid ){
                one = m_mapData[i];
                break;
            }
        }
        return one;
    }
    public void SetMapData(string id,int star,bool pass){
        MapData one = null;
        for ( int i = 0; i < m_mapData.Count; i++ ){
            if ( m_mapData[i].m_id == id ){
                one = m_mapData[i];
                break;
            }
        }
        Debug.Log("id = "+id+" star = "+star+" pass = "+pass+" data = "+one);
        // An unknown id changes nothing, but the list is still saved. m_pass latches, so a later
        // failed result leaves it true. Stars only rise, and only on a pass: best 2 then a pass
        // with 3 stores 3, while a pass with 1 keeps 2.
        if ( one != null ){
            if ( !one.m_pass ){
                one.m_pass = pass;
            }
            if ( pass && one.m_star < star ){
                one.m_star = star;
            }
            
        }
        
        SaveMapData();
    }
    public List<itemInfo> GetLevelProp(string id){
        List<itemInfo> things = new List<itemInfo>();
        MapData one = null;
        for ( int i = 0; i < m_mapData.Count; i++ ){
            if ( m_mapData[i].m_id == id ){
                one = m_mapData[i];
                break;
            }
        }
        // Rewards are indexed by star position. With m_star 3 and m_propNum 1, tasks at positions
        // 1 and 2 of the level's task list are granted, then m_propNum becomes 3 so they are not
        // paid twice. The level needs at least m_star tasks.
        if ( one != null && one.m_star > one.m_propNum ){
            //find
            List<challengetask> all = GetLevelMission(id);
            for ( int i = one.m_propNum; i < one.m_star; i++ ){
                itemInfo info = new itemInfo( all[i].item_id , all[i].taskitem_num );
                Singleton<ItemSystem>.GetInstance().PlusItem(info.itemid, info.itemnum);
                things.Add(info);
            }
            one.m_propNum = one.m_star;
            SaveMapData();
        }
        return things;
    }
    public List<itemInfo> SendProp(){
        string id = string.Empty;
        for ( int i =0 ; i < m_mapData.Count; i++  ){
            if ( m_mapData[i].m_pass && m_mapData[i].m_propNum < m_mapData[i].m_star ){
                id = m_mapData[i].m_id;
                break;
            }
        }
        // Returns null rather than an empty list when no passed level has unpaid stars.
        return id == string.Empty ? null : GetLevelProp(id);

    }
    public List<challengetask> GetLevelMission(string id){
        List<challengetask> all = new List<challengetask>();
        Debug.Log(ReadXml.Instance.m_challengetask.Count);
        // Tasks keep the enumeration order of ReadXml's challenge-task dictionary, which
        // GetLevelProp treats as star order.
        foreach ( var item in ReadXml.Instance.m_challengetask ){
            if ( item.Value.challengetask_levelid == id ){
                all.Add(item.Value);
            }
        }
        return all;
    }
}
