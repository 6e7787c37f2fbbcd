/*
 * Fills one row of a task list. createGamingTaskItem instantiates the taskItem prefab under a
 * parent. One of the two onSetGamingTask overloads, for a dailytask or a challengetask row, then
 * finds the child widgets and writes the description, a clamped progress count, an optional icon
 * and the done mark. Both overloads run the same steps. setPotion then lines up the icon and the
 * count to the right of the description. ResetTaskItemData needs onSetGamingTask to have run
 * first, because the widget fields are only assigned there.
 */
using UnityEngine;
using UnityEngine.UI;
public class GamingTaskItem : MonoBehaviour
{
    GameObject obj_Yes;
    UILabel laTaskDes;
   
    UISprite spIcon;
    UILabel laCount;
    void Awake()
    {
     
    }
    /// <summary>
    /// Progress is truncated to int and capped at task_need; for example, usinglongTime 7.8 with
    /// task_need 5 shows (5/5）.
    /// </summary>
    public void onSetGamingTask(GameTaskItemData t_taskdata,dailytask t_dailytask)
    {
        Transform tf = transform;
        obj_Yes = tf.Find("bg").Find("yes").gameObject;
        laTaskDes = tf.Find("des").GetComponent<UILabel>();
     
        spIcon = tf.Find("icon").GetComponent<UISprite>();
        laCount = tf.Find("count").GetComponent<UILabel>();
        obj_Yes.SetActive(t_taskdata.IsGoOver);
        int temp = (int)t_taskdata.usinglongTime;
        // Alpha is only lowered here, never raised, so a reused row needs ResetTaskItemData before
        // it shows an unfinished task.
        if (t_taskdata.IsGoOver)
        {
            laTaskDes.color = new Color(laTaskDes.color.r, laTaskDes.color.g, laTaskDes.color.b, 0.3f);
            laCount.color = new Color(laCount.color.r, laCount.color.g, laCount.color.b, 0.3f);
        }
        if (temp > t_dailytask.task_need)
        {
            temp = t_dailytask.task_need;
        }
        laTaskDes.text = t_dailytask.task_info;
        laCount.text = "(" + temp + "/" + t_dailytask.task_need + "）";
        // An icon id of "-1" hides the icon, and the count then moves into the icon's place.
        if (t_dailytask.taskicon_id == "-1") {
            spIcon.gameObject.SetActive(false);
            setPotion(false);
        }
        else {
            spIcon.gameObject.SetActive(true);
            spIcon.spriteName = t_dailytask.taskicon_id;
            setPotion(true);
        }
    }
    /// <summary>
    /// Same steps as the dailytask overload, reading the same fields from a challengetask row.
    /// </summary>
    public void onSetGamingTask(GameTaskItemData t_taskdata, challengetask t_dailytask)
    {
        Transform tf = transform;
        obj_Yes = tf.Find("bg").Find("yes").gameObject;
        laTaskDes = tf.Find("des").GetComponent<UILabel>();

        spIcon = tf.Find("icon").GetComponent<UISprite>();
        laCount = tf.Find("count").GetComponent<UILabel>();
        obj_Yes.SetActive(t_taskdata.IsGoOver);
        int temp = (int)t_taskdata.usinglongTime;
        if (t_taskdata.IsGoOver)
        {
            laTaskDes.color = new Color(laTaskDes.color.r, laTaskDes.color.g, laTaskDes.color.b, 0.3f);
            laCount.color = new Color(laCount.color.r, laCount.color.g, laCount.color.b, 0.3f);
        }
        if (temp > t_dailytask.task_need)
        {
            temp = t_dailytask.task_need;
        }
        laTaskDes.text = t_dailytask.task_info;
        laCount.text = "(" + temp + "/" + t_dailytask.task_need + "）";
        if (t_dailytask.taskicon_id == "-1")
        {
            spIcon.gameObject.SetActive(false);
            setPotion(false);
        }
        else
        {
            spIcon.gameObject.SetActive(true);
            spIcon.spriteName = t_dailytask.taskicon_id;
            setPotion(true);
        }
    }

    /// <summary>
    /// Undoes the 0.3 dimming set by onSetGamingTask by setting both labels back to alpha 1.
    /// </summary>
    public void ResetTaskItemData()
    {
        laTaskDes.color = new Color(laTaskDes.color.r, laTaskDes.color.g, laTaskDes.color.b, 1f);
        laCount.color = new Color(laCount.color.r, laCount.color.g, laCount.color.b, 1f);
    }
    /// <summary>
    /// Loads UIPref/taskItem from Resources and instantiates it under _parent; the caller still has
    /// to call onSetGamingTask.
    /// </summary>
    public static GamingTaskItem createGamingTaskItem(Transform _parent)
    {
        GameObject ma = GameObject.Instantiate(Resources.Load("UIPref/taskItem"), _parent) as GameObject;
        
        GamingTaskItem csd = ma.GetComponent<GamingTaskItem>();
        return csd;
    }
   
    /// <summary>
    /// Lays out the row left to right with 15-unit gaps, with each child at y 0. For example, a
    /// description at x 0 with width 200 puts the icon at 215, and an icon of width 40 puts the
    /// count at 270; without an icon the count goes to 215.
    /// </summary>
    void setPotion(bool IsShowIcon )
    {
        float temp_F1 =laTaskDes.transform.localPosition.x + laTaskDes.width + 15;
        if (IsShowIcon) {
            spIcon.transform.localPosition = new Vector3(temp_F1, 0f, 0f);
            float temp_F2 = spIcon.transform.localPosition.x + spIcon.width + 15;
            laCount.transform.localPosition = new Vector3(temp_F2, 0f, 0f);
        }
            else
        {
            laCount.transform.localPosition = new Vector3(temp_F1, 0f, 0f);
        }

    }
}
