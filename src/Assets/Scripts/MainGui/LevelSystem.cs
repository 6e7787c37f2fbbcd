/*
 * Saves a list of per-level boolean flags to PlayerPrefs as JSON. Init loads the list or, on first
 * run, seeds five entries. OpenLevel sets an entry's flag and saves, and GetMapLock reads it back.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelSystem : Singleton<LevelSystem> {
    protected List<LevelData> m_allLevelData = new List<LevelData>();
    public override void Init(){
        GetLevelData();
    }
    protected void GetLevelData(){
        if ( PlayerPrefs.HasKey(GamePrefs.leveldata) ){
            string dataStr = PlayerPrefs.GetString(GamePrefs.leveldata);
            m_allLevelData = Tools.JsonToObject<List<LevelData>>(dataStr);
        }else{
            SaveLevelData(true);
        }
    }
    public List<LevelData> GetAllData(){
        return m_allLevelData;
    }
    public void SaveLevelData(bool first = false){
        if ( !first ){
            PlayerPrefs.SetString(GamePrefs.leveldata,Tools.ObjectToJson(m_allLevelData));
        }else{
            // First run creates entries 0 to 4, with only entry 1's flag set to true.
            for ( int i = 0; i < 5; i++ ){
                bool _id = false;
                if ( i == 1 ){
                    _id = true;
                }
                LevelData data = new LevelData(i,_id);
                m_allLevelData.Add(data);
            }
            PlayerPrefs.SetString(GamePrefs.leveldata,Tools.ObjectToJson(m_allLevelData));
        }
    }
    public void OpenLevel(int index){
        // Indexes at or past the list size are ignored here, and GetMapLock reports false for
        // them.
        if ( index < m_allLevelData.Count ){
            Debug.Log("index = "+index);
            m_allLevelData[index].m_lock = true;
            SaveLevelData();
        }
    }
    public bool GetMapLock(int index){
        bool _lock = false;
        if ( index < m_allLevelData.Count ){
            
            _lock = m_allLevelData[index].m_lock;
        }
        return _lock;
    }
}
