/*
 * Tracks which motorboats the player owns and their three ability levels. Init lists motor ids
 * from ReadXml.Instance.m_motorboat, then rebuilds m_allMotorData in that order from the
 * PlayerPrefs JSON, or creates defaults on first run with only the first id owned. Unlocking
 * spends currency through SystemTools. Ability upgrades spend items through ItemSystem.CutItem
 * before raising a level and saving the whole list. ShowSign scans every motor for an unlock or
 * upgrade the player can afford, and GetScoreInfo turns the in-use motor's skill string into a
 * ScoreNum.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class MotorSystem : Singleton<MotorSystem> {
    /// <summary>
    /// Parallel to m_allMotorData: position i in both lists refers to the same motor.
    /// </summary>
    protected List<int> m_allMotorId = new List<int>();
    //保存数据
    protected List<MotorData> m_allMotorData = new List<MotorData>();
    public override void Init(){
        
        // The ids must exist before GetMotorData, which walks them and calls InitAbilityLv.
        GetAllMotorId();
        GetMotorData();
    }
    protected void GetAllMotorId(){
        foreach ( KeyValuePair<int,motorboat> _motor in ReadXml.Instance.m_motorboat ){
            m_allMotorId.Add(_motor.Key);
        }
    }
    /// <summary>
    /// Random.Range with ints excludes the upper bound, so the index runs from 0 to Count-1; an
    /// empty list throws.
    /// </summary>
    public int GetOneMotorId(){
        
        return  m_allMotorId[UnityEngine.Random.Range(0,m_allMotorId.Count)];
    }
    public List<MotorData> GetAllData(){
        return m_allMotorData;
    }
    protected void GetMotorData(){
        if ( PlayerPrefs.HasKey(GamePrefs.motordata) ){
            string dataStr = PlayerPrefs.GetString(GamePrefs.motordata);
            List<MotorData> saved = Tools.JsonToObject<List<MotorData>>(dataStr);
            for ( int i = 0; i < m_allMotorId.Count; i++ ){//按表的顺序取存档, 存档之后表中新加的摩托艇照初始化存档
                MotorData _motor = saved.Find(m => m.motor_id == m_allMotorId[i]);
                m_allMotorData.Add(_motor != null ? _motor : new MotorData(m_allMotorId[i] , false));
                // InitAbilityLv finds the entry by index, so it can run only after the new entry
                // is appended. Saved motors keep their saved levels, and the rebuilt list is not
                // written back here.
                if ( _motor == null ) InitAbilityLv(m_allMotorId[i]);
            }
            
        }else{
            SaveMotorData(true);
        }
    }
    /// <summary>
    /// With first set, appends default entries and writes them; this path is for an empty list, as
    /// GetMotorData uses it.
    /// </summary>
    public void SaveMotorData(bool first = false){
        if ( !first ){
            PlayerPrefs.SetString(GamePrefs.motordata,Tools.ObjectToJson(m_allMotorData));
        }else{
            for ( int i = 0; i < m_allMotorId.Count; i++ ){
                // Only the first id in table order starts owned.
                bool _have = i == 0 ? true : false;
                MotorData _motor = new MotorData(m_allMotorId[i] , _have);
                m_allMotorData.Add(_motor);
                // Runs after Add for the same reason as in GetMotorData: the entry must already
                // sit at its index.
                InitAbilityLv(m_allMotorId[i]);
            }
            PlayerPrefs.SetString(GamePrefs.motordata,Tools.ObjectToJson(m_allMotorData));
        }
    }
    /// <summary>
    /// Sets all three levels to the table's ability first values.
    /// </summary>
    private void InitAbilityLv(int id){
        int index = GetIndex(id);
        motorboat _info = GetMotorInfo(id);
        m_allMotorData[index].motor_abilityOne_lv = _info.ability1_first;
        m_allMotorData[index].motor_abilityTwo_lv = _info.ability2_first;
        m_allMotorData[index].motor_abilityThree_lv = _info.ability3_first;
    }
    public MotorData GetMotorData(int id){
        return m_allMotorData[GetIndex(id)];
    }
    public bool MotorIsHave(int id){
        return GetMotorData(id).have;
    }
    public List<int> GetShowMotorId(){
        return m_allMotorId;
    }
    /// <summary>
    /// Builds a new list on each call, holding only table entries whose can_show is 1.
    /// </summary>
    public List<int> GetShowId(){
        List<int> show = new List<int>();
        foreach ( KeyValuePair<int,motorboat> _motor in ReadXml.Instance.m_motorboat ){
            if ( _motor.Value.can_show == 1 ){
                show.Add(_motor.Key);
            }
        }
        return show;
    }
    /// <summary>
    /// Scans every entry without stopping early and returns null when the id is absent.
    /// </summary>
    public motorboat GetMotorInfo(int p_id){
        motorboat info = null;
        foreach ( KeyValuePair<int,motorboat> _motorinfo in ReadXml.Instance.m_motorboat ){
            if ( _motorinfo.Key == p_id ){
                info = _motorinfo.Value;
            }
        }
        return info;
    }
    /// <summary>
    /// Returns false when the motor is already owned or the currency named by unlock_res is short.
    /// Otherwise the private overload spends the currency and marks the motor owned, and this
    /// method saves once more.
    /// </summary>
    public bool OpenMotor(int id){
        if ( m_allMotorData[GetIndex(id)].have ){
            return false;
        }else{
            motorboat _info = GetMotorInfo(id);
            if ( SystemTools.MoneyEnough(SystemTools.GetMoneyType(_info.unlock_res),_info.unlock_count) ){
                OpenMotor(_info.motorboat_id,SystemTools.GetMoneyType(_info.unlock_res),_info.unlock_count);
                SaveMotorData();
                return true;
            }else{
                return false;
            }
        }
       
    }

    /// <summary>
    /// Grants ownership with no cost and no check, then saves.
    /// </summary>
    public void OpenMotorOnOnce(int id){
        
        m_allMotorData[GetIndex(id)].have = true;
        SaveMotorData();
    }

    /// <summary>
    /// The UMengMannger.playerBuyItem report is sent only for a motor not yet owned; the spending
    /// and marking happen in either case.
    /// </summary>
    private void OpenMotor(int id,MoneyType type , int count){
        if ( !m_allMotorData[GetIndex(id)].have ){
            UMengMannger.Instance.playerBuyItem(id,GetMotorInfo(id).unlock_res,count);
        }
        
        SystemTools.MoneyIsGone(type,count);
        m_allMotorData[GetIndex(id)].have = true;
        SaveMotorData();
    }


    //if max return true
    public bool AbilityMax(int id , int abilityIndex){
        // Starts as true, so an abilityIndex other than 1 to 3 counts as maxed. Example: level 3
        // with ability1_max 5 gives false.
        bool max = true;
        switch (abilityIndex)
            {
            case 1:
                if ( m_allMotorData[GetIndex(id)].motor_abilityOne_lv < GetMotorInfo(id).ability1_max ){
                    max = false;
                }
                break;
            case 2:
            if ( m_allMotorData[GetIndex(id)].motor_abilityTwo_lv < GetMotorInfo(id).ability2_max ){
                    max = false;
                }
                break;
            case 3:
            if ( m_allMotorData[GetIndex(id)].motor_abilityThree_lv < GetMotorInfo(id).ability3_max ){
                    max = false;
                }
                break;
            }
        return max;
    }
    public void UpSkill(int id,int abilityIndex){
        // Looks up the cost of leaving the current level. A null row from SkillSystem is logged as
        // maxed and nothing is spent.
        if ( !AbilityMax(id,abilityIndex) ){
            //check clip
            skill_ability_level _one = null;
            motorboat motorinfo = Singleton<MotorSystem>.GetInstance().GetMotorInfo(id);
            switch (abilityIndex)
            {
            case 1:
                _one = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(motorinfo.motorboat_ability1,m_allMotorData[GetIndex(id)].motor_abilityOne_lv);
                break;
            case 2:
                _one = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(motorinfo.motorboat_ability2,m_allMotorData[GetIndex(id)].motor_abilityTwo_lv);
                break;
            case 3:
                _one = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(motorinfo.motorboat_ability3,m_allMotorData[GetIndex(id)].motor_abilityThree_lv);
                break;
            }
            if ( _one != null ){
                // Checks the row's levelup_res item against res_count. CutItem then spends it and
                // saves the item data before the level rises and the motor data is saved.
                if ( SystemTools.ClipEnough(SystemTools.GetClipType(_one.levelup_res),_one.res_count) ){
                    Debug.Log("升级成功");
                    Singleton<ItemSystem>.GetInstance().CutItem(_one.levelup_res,_one.res_count);
                    UpAbility(id, abilityIndex, SystemTools.GetClipType(_one.levelup_res), _one.res_count);
                    SaveMotorData();
                    
                }else{
                    Debug.Log("Clip is not enough");
                }
            }else{
                Debug.Log("Ability is max");
            }
        }
        
    }

    /// <summary>
    /// Same flow as UpSkill, except the check and the spend use item 4001004 with the row's
    /// res_count. A row asking for 10 of its own resource spends 10 of item 4001004 instead.
    /// </summary>
    public void UpAbilityWithToolClip(int id, int abilityIndex){
        if ( !AbilityMax(id,abilityIndex) ){
            //check clip
            skill_ability_level _one = null;
            motorboat motorinfo = Singleton<MotorSystem>.GetInstance().GetMotorInfo(id);
            switch (abilityIndex)
            {
            case 1:
                _one = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(motorinfo.motorboat_ability1,m_allMotorData[GetIndex(id)].motor_abilityOne_lv);
                break;
            case 2:
                _one = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(motorinfo.motorboat_ability2,m_allMotorData[GetIndex(id)].motor_abilityTwo_lv);
                break;
            case 3:
                _one = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(motorinfo.motorboat_ability3,m_allMotorData[GetIndex(id)].motor_abilityThree_lv);
                break;
            }
            if ( _one != null ){
                if ( SystemTools.ClipEnough(SystemTools.GetClipType(4001004),_one.res_count) ){
                    Debug.Log("升级成功");
                    Singleton<ItemSystem>.GetInstance().CutItem(4001004,_one.res_count);
                    UpAbility(id, abilityIndex, SystemTools.GetClipType(_one.levelup_res), _one.res_count);
                    SaveMotorData();
                    
                }else{
                    Debug.Log("Clip is not enough");
                }
            }else{
                Debug.Log("Ability is max");
            }
        }
    }
    /// <summary>
    /// Only abilityIndex decides which level rises by one.
    /// </summary>
    private void UpAbility(int id , int abilityIndex,SkillClipType type , int count){
        switch (abilityIndex)
            {
            case 1:
                m_allMotorData[GetIndex(id)].motor_abilityOne_lv++;
                break;
            case 2:
                m_allMotorData[GetIndex(id)].motor_abilityTwo_lv++;
                break;
            case 3:
                m_allMotorData[GetIndex(id)].motor_abilityThree_lv++;
                break;
            case 4:
                m_allMotorData[GetIndex(id)].motor_abilityFour_lv++;
                break;
            }
    }
    protected int GetIndex(int id){
        // Starts at 0, so an id not in the list resolves to the first motor's entry.
        int index = 0;
        for ( int i = 0; i < m_allMotorId.Count; i++ ){
            if ( id == m_allMotorId[i] ){
                index = i;
                break;
            }
        }
        return index;
    }
    /// <summary>
    /// An unlock_res of -1 excludes the motor. Otherwise the held count of that item must reach
    /// unlock_count and the motor must be unowned. Example: unlock_count 500 with 500 held gives
    /// true.
    /// </summary>
    private bool MotorCanLock(int motorId){
        bool can = false;
        motorboat _info = GetMotorInfo(motorId);
        if ( _info.unlock_res != -1  && Singleton<ItemSystem>.GetInstance().GetItemData(_info.unlock_res).m_haveNum >= _info.unlock_count && !MotorIsHave(motorId) ){
            can = true;
        }
        return can;
    }
    private bool AnyMotorCanLock(){
        bool have = false;
        for ( int i = 0; i < m_allMotorId.Count; i++ ){
            if ( MotorCanLock(m_allMotorId[i]) ){
                have = true;
                break;
            }
        }
        return have;
    }
    private bool MotorCanLevelUp( int motorId ){
        // Only owned motors qualify. Abilities 1 to 3 are tried in order, and the first that is
        // not at max and whose levelup_res count covers res_count returns true.
        bool can = false;
        if( m_allMotorData[GetIndex(motorId)].have ){
            motorboat motorinfo = GetMotorInfo(motorId);
            skill_ability_level _one = null;
            for ( int i = 1; i < 4; i++ ){
                switch ( i ){
                case 1:
                    _one = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(motorinfo.motorboat_ability1,m_allMotorData[GetIndex(motorId)].motor_abilityOne_lv);
                    break;
                case 2:
                    _one = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(motorinfo.motorboat_ability2,m_allMotorData[GetIndex(motorId)].motor_abilityTwo_lv);
                    break;
                case 3:
                    _one = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(motorinfo.motorboat_ability3,m_allMotorData[GetIndex(motorId)].motor_abilityThree_lv);
                    break;
                }
                //判断 是否拥有升级所需材料
                if ( !AbilityMax(motorId, i) && _one != null && Singleton<ItemSystem>.GetInstance().GetItemData(_one.levelup_res).m_haveNum >= _one.res_count ){
                    can = true;
                    break;
                }
            }
        }
        return can;
    }
    private bool AnyMotorSkillUp(){
        bool have = false;
        for ( int i = 0; i < m_allMotorId.Count; i++ ){
            if ( MotorCanLevelUp(m_allMotorId[i]) ){
                have = true;
                break;
            }
        }
        return have;
    }
    /// <summary>
    /// True when any motor could be unlocked or upgraded right now.
    /// </summary>
    public bool ShowSign(){
        if ( AnyMotorCanLock() || AnyMotorSkillUp() ){
            return true;
        }
        return false;
    }
    public ScoreNum GetScoreInfo(){
        // Reads the table row of the motor that PlayerInfoSystem reports as in use.
        motorboat motorInfo = GetMotorInfo(Singleton<PlayerInfoSystem>.GetInstance().GetUsingMotor());
        //三种属性 -1 未种植 ， 1 白球翻倍 ， 2 绿球翻倍
        string[] _skill = GetSkillInfo(motorInfo.motor_skill);
        // The default is m_plus false with factor 1. Each matching entry overwrites the previous
        // one, so the last 1 or 2 wins: -1,2 gives m_plus false with skill_double2. Values other
        // than -1, 1 and 2 are ignored.
        ScoreNum num = new ScoreNum(false,1);
        for ( int i = 0; i < _skill.Length; i++ ){
            if ( _skill[i] == "-1" ){
                continue;
            }
            if ( _skill[i] == "1" ){
                num.m_plus = true;
                num.m_num = motorInfo.skill_double1;
            }
            else if( _skill[i] == "2" ){
                num.m_plus = false;
                num.m_num = motorInfo.skill_double2;
            }
        }
        return num;
    }
    /// <summary>
    /// Splits on commas only and keeps spaces, so an entry written with a leading space would not
    /// match 1 or 2.
    /// </summary>
    private string[] GetSkillInfo(string str){
        return str.Split(new Char[]{','});
    }

}
/// <summary>
/// Score factor result: m_plus is set for skill 1 and cleared for skill 2.
/// </summary>
public class ScoreNum{
    public bool m_plus;
    /// <summary>
    /// The constructor always overwrites this initializer.
    /// </summary>
    public int m_num = 1;
    public ScoreNum(bool plus , int num){
        m_plus = plus;
        m_num = num;
    }
}
