/*
 * Shows how the player's rank changed at the end of a round. Awake caches the before, after and
 * difference labels and two effect objects. onInitRank fills the labels and starts a timed reveal.
 * The difference panel stays hidden until the reveal's second step, and either the reveal or a tap
 * on the background reports completion to GamingMannger through RankOver.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
public class GamingOverRand : MonoBehaviour
{
    private LabelMannger laBeforeRand;
    private LabelMannger laAfterRand;
    private GameObject buttonSpik;
    private LabelMannger laDes;
    private GameObject obj_effect;
    private GameObject obj_effect1;
    private GameObject obj_ramkNum;
    void Awake()
    {
        laBeforeRand = transform.Find("before").Find("shuzi").GetComponent<LabelMannger>();
        laAfterRand = transform.Find("after").Find("shuzi").GetComponent<LabelMannger>();
        buttonSpik = transform.Find("bg").gameObject;
        UIEventListener.Get(buttonSpik).onClick = BtSpikCB;
       
        obj_ramkNum = transform.Find("des").gameObject;
        obj_ramkNum.SetActive(false);
        laDes= transform.Find("des").Find("des").Find("shuzi").GetComponent<LabelMannger>();
       
        obj_effect = transform.Find("effect_zhipian").gameObject;
        obj_effect1 = transform.Find("intereffect").gameObject;

    }
    public void onInitRank(int before,int after)
    {
        // A before rank of 0 is shown as 9999, and before is then reset so that the difference is
        // always 9998: with after = 40, before becomes -9958, and 40 - (-9958) = 9998.
        if (before == 0)
        {
            before = -9999;
            laBeforeRand.onSetLabelFunc(-before, 8, 1);
            before = -9999 + after + 1;
        }
        else
        {
            laBeforeRand.onSetLabelFunc(before, 8, 1);
        }
       
        laAfterRand.onSetLabelFunc(after, 8, 5);//当前的排名
        laDes.onSetLabelFunc(after-before, 4, -1);
        StartCoroutine(deitmeRankOver());
        

    }
    /// <summary>
    /// Waits 1.5 s and shows the first effect, then waits 0.5 s and shows the second effect with
    /// the scaled-in difference panel, then waits 2 s and calls RankOver, 4 s after onInitRank in
    /// all.
    /// </summary>
    IEnumerator deitmeRankOver()
    {
        yield return new WaitForSeconds(1.5f);
        obj_effect1.SetActive(true);
        yield return new WaitForSeconds(0.5f);

        obj_effect.SetActive(true);
        obj_ramkNum.SetActive(true);
        ScaleAnimation.Get(obj_ramkNum);

        yield return new WaitForSeconds(2f);
        RankOver();
    }
    public void RankOver()
    {
        GamingMannger.Instance.getOverRankFunc(true);
    }
    /// <summary>
    /// Lets the player skip the rest of the reveal by tapping the background.
    /// </summary>
    public void BtSpikCB(GameObject p_T)
    {
        RankOver();
    }
}
