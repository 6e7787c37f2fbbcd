/*
 * Static helpers shared across the game. The wallet and skill-clip checks and deductions read and
 * write the ItemSystem singleton, the prefab loaders instantiate Resources assets from fixed
 * folders, and switch tables translate between configuration ids and the MoneyType, SkillClipType,
 * ShopType and BoxType enums. Other helpers classify an id by searching the role, motor and item
 * lists in that order, format second counts as clock strings, screen names against the shield word
 * table, combine role and motor score modifiers, and derive day values from GameTimeSystem. The
 * class keeps no state; every result comes from its arguments or from the singletons it reads.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using UnityEngine;

public class SystemTools
{
    public SystemTools()
    {
    }

    /// <summary>
    /// Compares count against the current diamond or gold balance; RMB and any unlisted type return
    /// true without a check. For example, DIAMOND with 50 held and a count of 60 gives false.
    /// </summary>
    public static bool MoneyEnough(MoneyType type, float count)
    {
        bool flag = true;
        switch (type)
        {
            case MoneyType.DIAMOND:
                if (Singleton<ItemSystem>.GetInstance().DiamondCount < count)
                {
                    flag = false;
                }
                break;

            case MoneyType.GOLD:
                if (Singleton<ItemSystem>.GetInstance().GoldCount < count)
                {
                    flag = false;
                }
                break;

            case MoneyType.RMB:
                break;
        }
        return flag;
    }

    /// <summary>
    /// Deducts without checking the balance, so call MoneyEnough first. The float count is
    /// truncated by the int cast, so 2.9 removes 2. RMB deducts nothing and sets the shop's
    /// recharge state instead, and unlisted types do nothing.
    /// </summary>
    public static void MoneyIsGone(MoneyType type, float count)
    {
        switch (type)
        {
            case MoneyType.DIAMOND:
                Singleton<ItemSystem>.GetInstance().DiamondCount -= (int)count;
                return;

            case MoneyType.GOLD:
                Singleton<ItemSystem>.GetInstance().GoldCount -= (int)count;
                return;

            case MoneyType.RMB:
                Singleton<ShopSystem>.GetInstance().RechargeData = RechargeType.RECHARGE;
                return;
        }
    }

    /// <summary>
    /// Each case returns true when the stored clip count for that type is at least count, so 3
    /// magnet clips with a count of 3 passes. NOTHING or any unlisted type returns true.
    /// </summary>
    public static bool ClipEnough(SkillClipType type, int count)
    {
        bool flag = true;
        switch (type)
        {
            case SkillClipType.DARTTIME:
                if (Singleton<ItemSystem>.GetInstance().DartTimeClip >= count)
                {
                    return flag;
                }
                flag = false;
                return flag;

            case SkillClipType.DEFENSETIME:
                if (Singleton<ItemSystem>.GetInstance().DefenseTimeClip >= count)
                {
                    return flag;
                }
                flag = false;
                return flag;

            case SkillClipType.GOLDTIME:
                if (Singleton<ItemSystem>.GetInstance().GoldTimeClip >= count)
                {
                    return flag;
                }
                flag = false;
                return flag;

            case SkillClipType.MAGNET:
                if (Singleton<ItemSystem>.GetInstance().MagnetClip >= count)
                {
                    return flag;
                }
                flag = false;
                return flag;

            case SkillClipType.SCORETIME:
                if (Singleton<ItemSystem>.GetInstance().ScoreTimeClip >= count)
                {
                    return flag;
                }
                flag = false;
                return flag;

            case SkillClipType.SPEEDTIME:
                if (Singleton<ItemSystem>.GetInstance().SpeedTimeClip >= count)
                {
                    return flag;
                }
                flag = false;
                return flag;

            case SkillClipType.TOOLCLIP:
                if (Singleton<ItemSystem>.GetInstance().ToolClip >= count)
                {
                    return flag;
                }
                flag = false;
                return flag;
        }
        return flag;
    }

    /// <summary>
    /// Reading asset on the request from LoadAsync makes the load finish synchronously, so the
    /// object is ready on return. The clone is renamed to the bare model name, which drops the
    /// (Clone) suffix that Instantiate adds.
    /// </summary>
    public static GameObject GetRoleObject(string modelName)
    {
        string str = "modelPref/ShowRole/" + modelName;
        UnityEngine.Object @object = Resources.LoadAsync(str).asset;
        GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(@object);
        gameObject.name = modelName;
        return gameObject;
    }

    /// <summary>
    /// Same load-and-rename steps as GetRoleObject, from the ShowMotor folder.
    /// </summary>
    public static GameObject GetMotorObject(string modelName)
    {
        string str = "modelPref/ShowMotor/" + modelName;
        UnityEngine.Object @object = Resources.LoadAsync(str).asset;
        GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(@object);
        gameObject.name = modelName;
        return gameObject;
    }

    public static GameObject GetFishObject(string modelName)
    {
        string str = "modelPref/ShowFish/" + modelName;
        UnityEngine.Object @object = Resources.LoadAsync(str).asset;
        GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(@object);
        gameObject.name = modelName;
        return gameObject;
    }

    public static GameObject GetEffectObject(string modelName)
    {
        string str = "modelPref/ShowEffect/" + modelName;
        UnityEngine.Object @object = Resources.LoadAsync(str).asset;
        GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(@object);
        gameObject.name = modelName;
        return gameObject;
    }

    /// <summary>
    /// Unlike the four loaders above, this uses the synchronous generic
    /// Resources.Load&lt;GameObject&gt;, then instantiates and renames the same way.
    /// </summary>
    public static GameObject GetBoxObject(string modelName)
    {
        string str = "modelPref/ShowBox/" + modelName;
        UnityEngine.Object @object = Resources.Load<GameObject>(str);
        GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(@object);
        gameObject.name = modelName;
        return gameObject;
    }

    /// <summary>
    /// Returns a FairyGUI item URL from the Main package for each currency; any other type, such as
    /// FREE or SCORE, yields an empty string.
    /// </summary>
    public static string GetMoneyIcon(MoneyType type)
    {
        string itemURL = string.Empty;
        switch (type)
        {
            case MoneyType.DIAMOND:
                itemURL = UIPackage.GetItemURL("Main", "Main_06");
                break;

            case MoneyType.GOLD:
                itemURL = UIPackage.GetItemURL("Main", "Main_05");
                break;

            case MoneyType.RMB:
                itemURL = UIPackage.GetItemURL("Main", "rmb");
                break;
        }
        return itemURL;
    }

    /// <summary>
    /// Maps a resource id to its skill clip type; ids outside the seven listed values give NOTHING.
    /// </summary>
    public static SkillClipType GetClipType(int resId)
    {
        SkillClipType sKILLCLIPTYPE = SkillClipType.NOTHING;
        switch (resId)
        {
            case 3001001:
                sKILLCLIPTYPE = SkillClipType.MAGNET;
                break;

            case 3001002:
                sKILLCLIPTYPE = SkillClipType.GOLDTIME;
                break;

            case 3001003:
                sKILLCLIPTYPE = SkillClipType.SCORETIME;
                break;

            case 4001001:
                sKILLCLIPTYPE = SkillClipType.SPEEDTIME;
                break;

            case 4001002:
                sKILLCLIPTYPE = SkillClipType.DARTTIME;
                break;

            case 4001003:
                sKILLCLIPTYPE = SkillClipType.DEFENSETIME;
                break;

            case 4001004:
                sKILLCLIPTYPE = SkillClipType.TOOLCLIP;
                break;
        }
        return sKILLCLIPTYPE;
    }

    /// <summary>
    /// Reverse lookup of GetClipType for six types only. TOOLCLIP, NOTHING and any other type give
    /// 0, so a TOOLCLIP round trip does not return 4001004.
    /// </summary>
    public static int GetClipId(SkillClipType type)
    {
        int num = 0;
        switch (type)
        {
            case SkillClipType.MAGNET:
                num = 3001001;
                break;

            case SkillClipType.GOLDTIME:
                num = 3001002;
                break;

            case SkillClipType.SCORETIME:
                num = 3001003;
                break;

            case SkillClipType.SPEEDTIME:
                num = 4001001;
                break;

            case SkillClipType.DARTTIME:
                num = 4001002;
                break;

            case SkillClipType.DEFENSETIME:
                num = 4001003;
                break;
        }
        return num;
    }

    /// <summary>
    /// Unknown ids, including 103, fall back to FREE.
    /// </summary>
    public static MoneyType GetMoneyType(int moneyId)
    {
        MoneyType mONEYTYPE = MoneyType.FREE;
        switch (moneyId)
        {
            case 101:
                mONEYTYPE = MoneyType.DIAMOND;
                break;

            case 102:
                mONEYTYPE = MoneyType.GOLD;
                break;

            case 104:
                mONEYTYPE = MoneyType.RMB;
                break;

            case 105:
                mONEYTYPE = MoneyType.SCORE;
                break;
        }
        return mONEYTYPE;
    }

    /// <summary>
    /// Not an exact inverse of GetMoneyType: RMB maps to -1 rather than 104, and FREE or any
    /// unlisted type gives 0.
    /// </summary>
    public static int GetMoneyId(MoneyType type)
    {
        int num = 0;
        switch (type)
        {
            case MoneyType.DIAMOND:
                num = 101;
                break;

            case MoneyType.GOLD:
                num = 102;
                break;

            case MoneyType.RMB:
                num = -1;
                break;

            case MoneyType.SCORE:
                num = 105;
                break;
        }
        return num;
    }

    /// <summary>
    /// Resolves an icon by name inside the Shop UI package.
    /// </summary>
    public static string GetShopGoodsIconUrl(string iconName)
    {
        return UIPackage.GetItemURL("Shop", iconName);
    }

    /// <summary>
    /// Values 1 to 7 select a shop; anything else falls back to DIAMOND, the same as 1.
    /// </summary>
    public static ShopType GetShopType(int type)
    {
        ShopType sHOPTYPE = ShopType.DIAMOND;
        switch (type)
        {
            case 1:
                sHOPTYPE = ShopType.DIAMOND;
                break;

            case 2:
                sHOPTYPE = ShopType.GOLD;
                break;

            case 3:
                sHOPTYPE = ShopType.ROLE;
                break;

            case 4:
                sHOPTYPE = ShopType.MOTOR;
                break;

            case 5:
                sHOPTYPE = ShopType.BOX;
                break;

            case 6:
                sHOPTYPE = ShopType.TOOLCLIP;
                break;

            case 7:
                sHOPTYPE = ShopType.HEART;
                break;
        }
        return sHOPTYPE;
    }

    /// <summary>
    /// Unlisted box types return -1.
    /// </summary>
    public static int GetBoxId(BoxType type)
    {
        int num = -1;
        switch (type)
        {
            case BoxType.ADV:
                num = 9004001;
                break;

            case BoxType.DIAMOND:
                num = 9003001;
                break;

            case BoxType.FREE:
                num = 9001001;
                break;

            case BoxType.MISSION:
                num = 9002001;
                break;
        }
        return num;
    }

    /// <summary>
    /// Searches role ids first, then motor ids, then shown items, and returns the first category
    /// that contains id. An id present in two lists reports the earlier one, and no match gives
    /// NOTHING.
    /// </summary>
    public static IdType WhatId(int id)
    {
        IdType iDTYPE = IdType.NOTHING;
        List<int> showRoleId = Singleton<RoleSystem>.GetInstance().GetShowRoleId();
        for (int i = 0; i < showRoleId.Count; i++)
        {
            if (id == showRoleId[i])
            {
                iDTYPE = IdType.ROLE;
                return iDTYPE;
            }
        }
        List<int> showMotorId = Singleton<MotorSystem>.GetInstance().GetShowMotorId();
        for (int j = 0; j < showMotorId.Count; j++)
        {
            if (id == showMotorId[j])
            {
                iDTYPE = IdType.MOTOR;
                return iDTYPE;
            }
        }
        List<int> showItem = Singleton<ItemSystem>.GetInstance().GetShowItem();
        for (int k = 0; k < showItem.Count; k++)
        {
            if (id == showItem[k])
            {
                iDTYPE = IdType.ITEM;
                break;
            }
        }
        return iDTYPE;
    }

    /// <summary>
    /// Splits seconds into hours, minutes and seconds and pads each value below 10 with a zero, so
    /// 3725 gives 01:02:05. Hours are not capped, so 360000 gives 100:00:00, and ch replaces the
    /// colon separator.
    /// </summary>
    public static string GetTimeString(int m_time, string ch = ":")
    {
        int num = m_time / 3600;
        int num1 = (m_time - (num * 3600)) / 60;
        int num2 = (m_time - (num * 3600) - (num1 * 60)) % 60;
        string str = (num < 10 ? "0" + num.ToString() : num.ToString());
        string str1 = (num1 < 10 ? "0" + num1.ToString() : num1.ToString());
        string str2 = (num2 < 10 ? "0" + num2.ToString() : num2.ToString());
        return string.Concat(new string[] { str, ch, str1, ch, str2 });
    }

    /// <summary>
    /// Same split as GetTimeString, but only minutes and seconds are joined, so hours are dropped:
    /// 3725 gives 02:05, not 62:05.
    /// </summary>
    public static string GetTimeTwoString(int m_time, string ch = ":")
    {
        int num = m_time / 3600;
        int num1 = (m_time - (num * 3600)) / 60;
        int num2 = (m_time - (num * 3600) - (num1 * 60)) % 60;
        string str = (num < 10 ? "0" + num.ToString() : num.ToString());
        string str1 = (num1 < 10 ? "0" + num1.ToString() : num1.ToString());
        string str2 = (num2 < 10 ? "0" + num2.ToString() : num2.ToString());
        return string.Concat(str1, ch, str2);
    }

    /// <summary>
    /// Returns true when name contains none of the shield table texts. The first contained text is
    /// logged with its id and makes the result false. The check is a case-sensitive substring
    /// match, and an empty table always passes.
    /// </summary>
    public static bool ShieldText(string name)
    {
        Dictionary<int, Shield> shieldInfo = ReadXml.Instance.m_shieldInfo;
        bool flag = true;
        foreach (KeyValuePair<int, Shield> keyValuePair in shieldInfo)
        {
            if (!name.Contains(keyValuePair.Value.text))
            {
                continue;
            }
            Debug.Log(string.Concat(new string[] { " name = ", name, " text = ", keyValuePair.Value.text, "  id = ", keyValuePair.Key.ToString() }));
            flag = false;
            break;
        }
        return flag;
    }

    /// <summary>
    /// Starts from the player's TopTimes and applies the motor modifier before the role modifier,
    /// each either added or used as a multiplier, so order matters. For example, 10 with motor +5
    /// then role x2 gives 30, while the reverse order would give 25.
    /// </summary>
    public static int GetScore()
    {
        int topTimes = Singleton<PlayerInfoSystem>.GetInstance().TopTimes;
        ScoreNum scoreInfo = Singleton<RoleSystem>.GetInstance().GetScoreInfo();
        ScoreNum scoreNum = Singleton<MotorSystem>.GetInstance().GetScoreInfo();
        if (scoreNum.m_plus)
        {
            topTimes += scoreNum.m_num;
        }
        else
        {
            topTimes *= scoreNum.m_num;
        }
        if (scoreInfo.m_plus)
        {
            topTimes += scoreInfo.m_num;
        }
        else
        {
            topTimes *= scoreInfo.m_num;
        }
        return topTimes;
    }

    /// <summary>
    /// Converts DayOfWeek, where Sunday is 0, to a 1 to 7 scale with Monday as 1 and Sunday as 7.
    /// It reads the local clock, not GameTimeSystem.
    /// </summary>
    public static int GetDayWeek()
    {
        int num = (int)DateTime.Now.DayOfWeek;
        if (num == 0)
        {
            num = 7;
        }
        return num;
    }

    /// <summary>
    /// Remainder of the game time over an 86400-second day, so 90000 gives 3600.
    /// </summary>
    public static int GetDayTime()
    {
        long time = GameTimeSystem.GetInstance().GetTime();
        return (int)(time % (long)86400);
    }

    /// <summary>
    /// Number of whole 86400 blocks in the game time, so 90000 gives 1; GetDayTime gives the
    /// remainder.
    /// </summary>
    public static int GetDayPass()
    {
        long time = GameTimeSystem.GetInstance().GetTime();
        return (int)(time / (long)86400);
    }

    /// <summary>
    /// Callback shapes used across systems: VoidCallBack drives StartATool, and IntCallBack carries
    /// the seconds cut in ItemBuildTimeExt.
    /// </summary>
    public delegate void BoolCallBack(bool win);

    public delegate void IntCallBack(int data);

    public delegate void Vector3CallBack(Vector3 pos);

    public delegate void VoidCallBack();
}
