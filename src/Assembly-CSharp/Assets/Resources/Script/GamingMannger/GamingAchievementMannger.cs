/*
 * Shows a short achievement banner: a sprite chosen by effect type, an optional number, a sweep
 * across the screen and a delayed effect. After four seconds it hides itself and clears the
 * manager's IsStartAchievement flag. AchieveMentData holds a type and count in the same shape as
 * OnInintAchievenment's parameters.
 */
using UnityEngine;
using System.Collections;
using System;

public class GamingAchievementMannger : MonoBehaviour
{
    UISprite spAchievementType, spAchievementType1;
    LabelMannger numList;
    ScreenShowEffectType type;
    Coroutine _coroutine;
    GameObject fun_obj;
    GameObject effect;
    UIPlayTween _tweenPlay;
    TweenPosition _tweenPotion;
    //背景
    Transform tranform_bg;
    void Awake()
    {
        Transform transf = transform;
        spAchievementType = transf.Find("func").Find("bg").Find("value").GetComponent<UISprite>();
        spAchievementType1 = transf.Find("func").Find("bg").Find("value1").GetComponent<UISprite>();
        spAchievementType1.gameObject.SetActive(false);
        numList = transf.Find("func").Find("bg").Find("numList").GetComponent<LabelMannger>();
        tranform_bg = transf.Find("func").Find("bg");
        fun_obj = transf.Find("func").gameObject;
        _tweenPlay = fun_obj.GetComponent<UIPlayTween>();
        _tweenPotion = fun_obj.GetComponent<TweenPosition>();
        effect = transf.Find("effect_zhipian").gameObject;
        Transform childEffect = effect.transform.Find("effect_zhipian");
        // Screen.currentResolution is the display's resolution, so the effect starts half the
        // display height up.
        childEffect.transform.localPosition = new Vector3(0,Screen.currentResolution.height/2, 0);
        // The tween sweeps from 190 units past the left screen edge to 190 past the right edge.
        _tweenPotion.from = new Vector3(-Screen.width / 2 -190, 0, 0);
        _tweenPotion.to = new Vector3(Screen.width / 2 + 190, 0, 0);
    }
    //短暂显示
    public void OnInintAchievenment(ScreenShowEffectType t_type, int t_count)
    {
        // Picks sound 191 or 192 with even odds.
        System.Random rd = new System.Random();
        int result = rd.Next(0,100);
        if (result < 50)
        {
            AudioManager.Instance.Play(191);
        }
        else
        {
            AudioManager.Instance.Play(192);
        }
        numList.gameObject.SetActive(true);
        ScaleAnimation.Get(fun_obj);
        effect.SetActive(false);
        // type must be set before gettextureName runs, since that method switches on the field.
        type = t_type;
        if (t_type == ScreenShowEffectType.Show_YouWin)
        {
            spAchievementType1.gameObject.SetActive(true);
            spAchievementType.gameObject.SetActive(false);
            spAchievementType1.spriteName = gettextureName();
            spAchievementType1.MakePixelPerfect();
        }
        else
        {
            spAchievementType1.gameObject.SetActive(false);
            spAchievementType.gameObject.SetActive(true);
            spAchievementType.spriteName = gettextureName();
            spAchievementType.MakePixelPerfect();
        }
        // The two role-trial banners are centred vertically at y 0; all others sit at y 420.
        if (t_type == ScreenShowEffectType.Show_ShanGuangAnJiLa || t_type == ScreenShowEffectType.Show_TeGongTalvenor)
        {
            tranform_bg.localPosition = new Vector3(tranform_bg.localPosition.x, 0, tranform_bg.localPosition.z);
        }
        else
        {
            tranform_bg.localPosition = new Vector3(tranform_bg.localPosition.x, 420, tranform_bg.localPosition.z);
        }
        // Restarting the coroutine makes the four-second timer count from the latest call.
        if (_coroutine == null)
        {
            _coroutine = StartCoroutine(detimefunc());
        }
        else
        {
            StopCoroutine(_coroutine);
             _coroutine = StartCoroutine(detimefunc());
        }
        // The type sprite is placed after the visible digits at 15 + list x + (digits - 1) * 45 *
        // list scale; three digits at x 0 and scale 1 give 105. Without a count, the sprite is
        // moved left by half its width.
        if (t_count > 0)
        {
            numList.onSetLabelFunc(t_count, 5);
            //重新计算起始点
            int activeChild = 0;
            for (int i = 0; i < numList.transform.childCount; ++i)
            {
                if (numList.transform.GetChild(i).gameObject.activeSelf)
                {
                    activeChild++;
                }
            }
            spAchievementType.transform.localPosition = new Vector3(15 + numList.transform.localPosition.x + (activeChild - 1)*45 *numList.transform.localScale.x , spAchievementType.transform.localPosition.y, spAchievementType.transform.localPosition.z);
        }
        else
        {
            numList.gameObject.SetActive(false);
            if (type == ScreenShowEffectType.Show_YouWin)
            {
                spAchievementType1.transform.localPosition = new Vector3(-spAchievementType1.width/2, spAchievementType1.transform.localPosition.y, spAchievementType1.transform.localPosition.z);
            }
            else
            {
                spAchievementType.transform.localPosition = new Vector3(-spAchievementType.width / 2, spAchievementType.transform.localPosition.y, spAchievementType.transform.localPosition.z);
            }
        }
        _tweenPlay.Play(true);
    }
    /// <summary>
    /// Maps the current type to a sprite name, with empty as the default; for AddSpeed it also
    /// calls detimefunc1 as a side effect.
    /// </summary>
    string gettextureName()
    {
        switch (type)
        {
            case ScreenShowEffectType.Show_Collider:
                return "Achievement_Collider";
            case ScreenShowEffectType.Show_Gold:
                return "Achievement_Gold";
            case ScreenShowEffectType.Show_Integral:
                return "Achievement_Interal";
            case ScreenShowEffectType.Show_Jump:
                return "Achievement_Jump";
            case ScreenShowEffectType.Show_AddSpeed:
                detimefunc1();
                return "Achievement_AddSpeed";
            case ScreenShowEffectType.Show_YouWin:
                return "youwin";
            case ScreenShowEffectType.Show_ShanGuangAnJiLa:
                return "roletryplay_AnJiLa";
            case ScreenShowEffectType.Show_TeGongTalvenor:
                return "roletryplay_Talvenor";
            default:
                return string.Empty;
        }
    }
    /// <summary>
    /// The effect appears after 0.6 s, and the banner hides 3.4 s later, 4 s in all.
    /// </summary>
    IEnumerator detimefunc()
    {
        yield return new WaitForSeconds(0.6f);
        effect.SetActive(true);
        yield return new WaitForSeconds(3.4f);
        _coroutine = null;
        GamingMannger.Instance.IsStartAchievement = false;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs when an AddSpeed banner is set up and switches the manager's speed line off with
    /// onSetAddSpeedLine1(false).
    /// </summary>
    void detimefunc1()
    {
        if (GamingMannger.Instance)
        {
            //鱼群
            GamingMannger.Instance.onSetAddSpeedLine1(false);
        }
    }
}


/// <summary>
/// Plain holder pairing an effect type with its count.
/// </summary>
public class AchieveMentData
{
    public ScreenShowEffectType t_type;
    public int t_count;
    public AchieveMentData(ScreenShowEffectType _type, int _count)
    {
        t_type = _type;
        t_count = _count;
    }
}
