/*
 * Keeps the player's item counts in two parallel lists: m_allItemId holds every id from
 * ReadXml.Instance.m_GameItem in table order, and m_itemData holds one ItemData per id at the same
 * position. Init fills the ids first, then rebuilds the counts from the JSON saved in PlayerPrefs,
 * or from zeros on first run. PlusItem, CutItem and the count properties change an entry and write
 * the whole list back through SaveItemData. Gold and diamond changes also fire their registered
 * callbacks. Every accessor indexes these lists, so Init must run before any lookup.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;
using FairyGUI;
public class ItemSystem : Singleton<ItemSystem> {
    public delegate void PlayerCallBack();
    /// <summary>
    /// Subscriber chains. Gold and diamond fire from their count setters; bread and key fire only
    /// when a subscriber is added.
    /// </summary>
    private PlayerCallBack m_goldCallBack;
    private PlayerCallBack m_diamondCallBack;
    private PlayerCallBack m_breadCallBack;
    private PlayerCallBack m_keyCallBack;
    /// <summary>
    /// Position i here matches position i in m_itemData, which is how GetIndex turns an id into a
    /// list index.
    /// </summary>
    protected List<int> m_allItemId = new List<int>();
    protected List<ItemData> m_itemData = new List<ItemData>();
    public override void Init(){
        // Order matters: GetItemData walks m_allItemId, so the ids must be loaded first.
        GetItemId();
        GetItemData();
    }
    protected void GetItemId(){
        foreach ( KeyValuePair<int,Game_Item> _item in ReadXml.Instance.m_GameItem ){
            m_allItemId.Add(_item.Key);
        }
    }
    public List<int> GetShowItem(){
        return m_allItemId;
    }
    protected void GetItemData(){
        // Saved entries are matched by id, not by position, so items gone from the table are
        // dropped and new ones start at zero. The rebuilt list is written back only on the next
        // save.
        if ( PlayerPrefs.HasKey(GamePrefs.itemdata) ){
            string dataStr = PlayerPrefs.GetString(GamePrefs.itemdata);
            List<ItemData> saved = Tools.JsonToObject<List<ItemData>>(dataStr);
            for ( int i = 0; i < m_allItemId.Count; i++ ){//按表的顺序取存档, 存档之后表中新加的物品为0
                ItemData data = saved.Find(d => d.m_itemId == m_allItemId[i]);
                m_itemData.Add(data != null ? data : new ItemData(m_allItemId[i],0));
            }
        }else{
            // On first run, SaveItemData(true) creates the zero entries itself.
            SaveItemData(true);
        }
    }
    /// <summary>
    /// Serializes the full m_itemData list to one PlayerPrefs key on every call. With first set, it
    /// also appends a zero entry per table id before writing, so that path is for an empty list, as
    /// GetItemData uses it; on a filled list the entries would be doubled.
    /// </summary>
    public void SaveItemData(bool first = false){
        if ( !first ){
            PlayerPrefs.SetString(GamePrefs.itemdata,Tools.ObjectToJson(m_itemData));
        }else{
            for ( int i = 0; i < m_allItemId.Count; i++ ){
                ItemData data = new ItemData(m_allItemId[i],0);
                m_itemData.Add(data);
            }
            PlayerPrefs.SetString(GamePrefs.itemdata,Tools.ObjectToJson(m_itemData));
            // When the gold ceiling is above zero, the gold setter takes 2000: it is not below the
            // current 0, but 0 is below the ceiling. The setter then fires the gold callback and
            // saves a second time.
            GoldCount = 2000;
        }
    }
    /// <summary>
    /// Returns the stored entry itself, so changing its m_haveNum changes the live count until a
    /// save persists it. An id missing from the table gives index -1, and the list indexer throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public ItemData GetItemData(int id){
        return m_itemData[GetIndex(id)];
    }
    /// <summary>
    /// Scans the item table in order and returns null when the id is absent.
    /// </summary>
    public Game_Item GetItemInfo(int id){
        Game_Item info = null;
        foreach ( KeyValuePair<int,Game_Item> _item in ReadXml.Instance.m_GameItem ){
            if ( id == _item.Key ){
                info = _item.Value;
                break;
            }
        }
        return info;
    }
    //if is max return true
    public bool PlusItem(int id ,int count){
        // Adds the count only while the sum stays below the ceiling, otherwise clamps. With
        // ceiling 999 and 990 held, adding 9 gives 999, which is not below 999, so the count is
        // set to 999 and true is returned.
        Game_Item info = GetItemInfo(id);
        ItemData data = GetItemData(id);
        bool answer = false;
        if ( data.m_haveNum + count < info.item_ceiling ){
            data.m_haveNum += count;
        }else{
            data.m_haveNum = info.item_ceiling;
            answer = true;
        }
        // Gold and diamond go through their setters, which check the ceiling again against the
        // count already updated above; only then do they fire callbacks and save. Item 105 also
        // adds count to PlayerInfoSystem.HeartNum and does not call SaveItemData here.
        switch (id)
            {
            case 101:
                DiamondCount = data.m_haveNum;
                
                break;
            case 102:
                GoldCount = data.m_haveNum;
                
                break;
            case 105:
                Singleton<PlayerInfoSystem>.GetInstance().HeartNum += count;
                break;
            default:
                SaveItemData();
                break;
            }

        return answer;
    }
    //if false is not enough
    public bool CutItem(int id ,int count){
        // Subtracts only when enough is held, and a result of zero is allowed. With 5 held,
        // cutting 7 returns false and leaves 5.
        ItemData data = GetItemData(id);
        bool answer = false;
        if ( data.m_haveNum - count >= 0 ){
            answer = true;
            data.m_haveNum -= count;
            // Gold and diamond persist through their setters, where a lower value always passes
            // the check; other items save directly.
            switch (id)
            {
            case 101:
                DiamondCount = data.m_haveNum;
                break;
            case 102:
                GoldCount = data.m_haveNum;
                break;
            default:
                SaveItemData();
                break;
            }
        }
        return answer;
    }
    /// <summary>
    /// Linear search that returns -1 when the id is not in the list.
    /// </summary>
    protected int GetIndex(int id){
        int index = -1;
        for ( int i = 0; i < m_allItemId.Count; i++ ){
            if ( id == m_allItemId[i] ){
                index = i;
                break;
            }
        }
        return index;
    }
#region Add event
    /// <summary>
    /// Registering also invokes the whole chain at once, so every existing subscriber runs again,
    /// not only the new one.
    /// </summary>
    public void AddGoldCountEvent(PlayerCallBack callBack){
        m_goldCallBack += callBack;
        if ( m_goldCallBack != null ){
            m_goldCallBack();
        }
    }
    public void RemoveGoldCountEvent(PlayerCallBack callBack){
        m_goldCallBack -= callBack;
    }
    public void AddDiamondCountEvent(PlayerCallBack callBack){
        m_diamondCallBack += callBack;
        if ( m_diamondCallBack != null ){
            m_diamondCallBack();
        }
    }
    public void RemoveDiamondEvent(PlayerCallBack callBack){
        m_diamondCallBack -= callBack;
    }
    
    public void AddBreadCountEvent(PlayerCallBack callBack){
        m_breadCallBack += callBack;
        if ( m_breadCallBack != null ){
            m_breadCallBack();
        }
    }
    public void RemoveBreadEvent(PlayerCallBack callBack){
        m_breadCallBack -= callBack;
    }

    public void AddKeyEvent(PlayerCallBack callBack){
        m_keyCallBack += callBack;
        if ( m_keyCallBack != null ){
            m_keyCallBack();
        }
    }
    public void RemoveKeyEvent(PlayerCallBack callBack){
        m_keyCallBack -= callBack;
    }
#endregion
#region about playerinfo
    /// <summary>
    /// The count setters share one rule. A value below the current count is always taken; any other
    /// value is taken only while the current count is below the ceiling. With ceiling 100 and 100
    /// held, 120 is ignored and 90 applies. With 99 held, 150 applies.
    /// </summary>
    public int GoldCount{
        get{
            return GetItemData(102).m_haveNum;
        }
        set{
            if ( value < GetItemData(102).m_haveNum || GetItemData(102).m_haveNum < GetItemInfo(102).item_ceiling ){
                GetItemData(102).m_haveNum = value;
                
                if ( m_goldCallBack != null ){
                    m_goldCallBack();
                }
                SaveItemData();
            }
        }
    }
    public int DiamondCount{
        get{
            return GetItemData(101).m_haveNum;
        }
        set{
            if ( value < GetItemData(101).m_haveNum || GetItemData(101).m_haveNum < GetItemInfo(101).item_ceiling ){
                GetItemData(101).m_haveNum = value;
                if ( m_diamondCallBack != null ){
                    m_diamondCallBack();
                }
                SaveItemData();
            }
        }
    }
#endregion
#region skillclip
    /// <summary>
    /// Skill-clip counts keyed by fixed item ids. They use the same setter rule as GoldCount but
    /// fire no callback.
    /// </summary>
    public int MagnetClip{
        get{
            return GetItemData(3001001).m_haveNum;
        }
        set{
            if ( value < GetItemData(3001001).m_haveNum || GetItemData(3001001).m_haveNum < GetItemInfo(3001001).item_ceiling ){
                GetItemData(3001001).m_haveNum = value;
                SaveItemData();
            }
        }
    }
    public int GoldTimeClip{
        get{
            return GetItemData(3001002).m_haveNum;
        }
        set{
            if ( value < GetItemData(3001002).m_haveNum || GetItemData(3001002).m_haveNum < GetItemInfo(3001002).item_ceiling ){
                GetItemData(3001002).m_haveNum = value;
                SaveItemData();
            }
        }
    }
    public int ScoreTimeClip{
        get{
            return GetItemData(3001003).m_haveNum;
        }
        set{
            if ( value < GetItemData(3001003).m_haveNum || GetItemData(3001003).m_haveNum < GetItemInfo(3001003).item_ceiling ){
                GetItemData(3001003).m_haveNum = value;
                SaveItemData();
            }
        }
    }
    public int GoldPlusClip{
        get{
            return GetItemData(3001004).m_haveNum;
        }
        set{
            if ( value < GetItemData(3001004).m_haveNum || GetItemData(3001004).m_haveNum < GetItemInfo(3001004).item_ceiling ){
                GetItemData(3001004).m_haveNum = value;
                SaveItemData();
            }
        }
    }

    public int SpeedTimeClip{
        get{
            return GetItemData(4001001).m_haveNum;
        }
        set{
            if ( value < GetItemData(4001001).m_haveNum || GetItemData(4001001).m_haveNum < GetItemInfo(4001001).item_ceiling ){
                GetItemData(4001001).m_haveNum = value;
                SaveItemData();
            }
        }
    }
    public int ToolClip{
        get{
            return GetItemData(4001004).m_haveNum;
        }
        set{
            if ( value < GetItemData(4001004).m_haveNum || GetItemData(4001004).m_haveNum < GetItemInfo(4001004).item_ceiling ){
                GetItemData(4001004).m_haveNum = value;
                SaveItemData();
            }
        }
    }
    public int DartTimeClip{
        get{
            return GetItemData(4001002).m_haveNum;
        }
        set{
            if ( value < GetItemData(4001002).m_haveNum || GetItemData(4001002).m_haveNum < GetItemInfo(4001002).item_ceiling ){
                GetItemData(4001002).m_haveNum = value;
                SaveItemData();
            }
        }
    }
    public int DefenseTimeClip{
        get{
            return GetItemData(4001003).m_haveNum;
        }
        set{
            if ( value < GetItemData(4001003).m_haveNum || GetItemData(4001003).m_haveNum < GetItemInfo(4001003).item_ceiling ){
                GetItemData(4001003).m_haveNum = value;
                SaveItemData();
            }
        }
    }
    public int OilValueClip{
        get{
            return GetItemData(4001004).m_haveNum;
        }
        set{
            if ( value < GetItemData(4001004).m_haveNum || GetItemData(4001004).m_haveNum < GetItemInfo(4001004).item_ceiling ){
                GetItemData(4001004).m_haveNum = value;
                SaveItemData();
            }
        }
    }
#endregion
#region about img
    /// <summary>
    /// Builds a FairyGUI URL in the Main package from the table's item_icon name.
    /// </summary>
    public string GetItemIcon(int id){
        return UIPackage.GetItemURL("Main",Singleton<ItemSystem>.GetInstance().GetItemInfo(id).item_icon);
    }
#endregion
    /// <summary>
    /// Returns the stored entry for item 4001004, the item that MotorSystem.UpAbilityWithToolClip
    /// checks and spends.
    /// </summary>
    public ItemData GetToolClip(){
        return m_itemData[GetIndex(4001004)];
    }
    
}
