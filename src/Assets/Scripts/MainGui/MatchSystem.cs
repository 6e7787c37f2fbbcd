/*
 * Builds and stores a simulated opponent for a match. GetMatchVirtualData picks an opponent row
 * from ReadXml's dan data. It fills role, motor and a random name using rows for the player's
 * current dan from DanSystem, and randomises the score. It then replaces m_data and saves it to
 * PlayerPrefs as JSON. GetSaveMatchData returns whatever was last built or loaded.
 */
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;
public class MatchSystem : Singleton<MatchSystem> {
    protected MatchData m_data;
    public override void Init(){
        GetMatchData();
    }
    protected void GetMatchData(){
        if (PlayerPrefs.HasKey(GamePrefs.matchData)){
            string dataStr = PlayerPrefs.GetString(GamePrefs.matchData);
            m_data = Tools.JsonToObject<MatchData>(dataStr);
        }else{
            SaveMatchData(true);
        }
    }
    public void SaveMatchData(bool first = false){
        if ( !first ){
            PlayerPrefs.SetString(GamePrefs.matchData,Tools.ObjectToJson(m_data));
        }else{
            m_data = new MatchData();
            PlayerPrefs.SetString(GamePrefs.matchData,Tools.ObjectToJson(m_data));
        }
    }

    public MatchData GetMatchVirtualData(){
        m_data = new MatchData();
        
        Dan_data _data;
        // The teaching level always uses the first dan row instead of a weighted pick.
        if ( Global.Instance.getIsGoInTeachLevel ){
            _data = ReadXml.Instance.m_danData[0];
        }else{
            _data = GetMatchLocalData();
        }
        // up_time holds two comma-separated numbers that bound the score multiplier.
        string[] factor = _data.up_time.Split( new char[]{','});
        m_data.m_formID = _data.id;
        m_data.m_otherUseRole = GetRole();
        m_data.m_otherUseMotor = GetMotor();
        m_data.m_playName = GetName();
        m_data.m_otherTimes = _data.sorce_time;
        // Unity's float Random.Range includes both ends, and parsing uses the invariant culture so
        // a dot decimal works under any device locale. For example, top_score 1000 with bounds 0.8
        // and 1.2 gives 800 to 1200, truncated by the int cast.
        m_data.m_otherScore = (int)(_data.top_score * Random.Range( float.Parse(factor[0], CultureInfo.InvariantCulture) , float.Parse(factor[1], CultureInfo.InvariantCulture) ) );
        
        SaveMatchData();
        return m_data;
        
    }
    public MatchData GetSaveMatchData(){
        return m_data;
    }
    protected Dan_data GetMatchLocalData(){
        int danid = Singleton<DanSystem>.GetInstance().GetNowDan().id;
        List<Dan_data> all = ReadXml.Instance.m_danData;
        List<Dan_data> disdans = new List<Dan_data>();
        int factor = 0;
        for ( int i = 0; i < all.Count; i++ ){
            if ( all[i].dan == danid ){
                disdans.Add(all[i]);
                factor += all[i].item_weight;
            }
        }
        // Weighted pick among rows of the current dan. The integer Random.Range excludes its upper
        // bound, so the roll runs from 1 to total minus 1. The first row whose running weight
        // reaches the roll wins: with weights 3, 5, 2, a roll of 4 passes row 0 at 3 and stops at
        // row 1 at 8.
        int outindex = UnityEngine.Random.Range(1,factor);
        factor = 0;
        for ( int i = 0; i < disdans.Count; i++ ){
            factor += disdans[i].item_weight;
            if ( factor >= outindex ){
                outindex = i;
                break;
            }
        }
        //need id,role id , motor id , times , score  
        return disdans[outindex];
    }
    protected int GetRole(){
        int danid = Singleton<DanSystem>.GetInstance().GetNowDan().id;
        
        List<use_role> allRole = ReadXml.Instance.m_useRole;
        List<use_role> dandisrole = new List<use_role>();
        for ( int i = 0; i < allRole.Count; i++ ){
            if ( allRole[i].dan == danid ){
                dandisrole.Add(allRole[i]);
            }
        }
        // Uniform pick whose range excludes Count, so the index is valid as long as the dan has at
        // least one role row; GetMotor picks the same way.
        int outindex = UnityEngine.Random.Range(0,dandisrole.Count);
        return dandisrole[outindex].role;
    }
    protected int GetMotor(){
        int danid = Singleton<DanSystem>.GetInstance().GetNowDan().id;
        
        List<use_motor> allmotor = ReadXml.Instance.m_useMotor;
        List<use_motor> dandismotor = new List<use_motor>();
        for ( int i = 0; i < allmotor.Count; i++ ){
            if ( allmotor[i].dan == danid ){
                dandismotor.Add(allmotor[i]);
            }
        }
        int outindex = UnityEngine.Random.Range(0,dandismotor.Count);
        return dandismotor[outindex].motor;
    }
    protected string GetName(){
        string _name = string.Empty;
        List<name_before> before = ReadXml.Instance.m_before;
        int i = UnityEngine.Random.Range(0,before.Count);
        _name += before[i].before;
        List<name_after> after = ReadXml.Instance.m_after;
        i = UnityEngine.Random.Range(0,after.Count);
        _name += after[i].after;
        return _name;
    }
}
