/*
 * Plays named clips on the Animation that Awake caches from this object or its children, and hides
 * numbered bag objects under the box's bone.
 */
using UnityEngine;

public class BoxAction : MonoBehaviour
{
    Animation m_objAnimator;

    private void Awake()
    {
        m_objAnimator = transform.GetComponentInChildren<Animation>();
    }

    public void PlayOpen()
    {
        m_objAnimator.Play("open");
    }
    public void PlayJump()
    {
        m_objAnimator.Play("jump");
    }
    public void PlayDown()
    {
        m_objAnimator.Play("Down");
    }
    public void HidePackage(int index)
    {
        // For index 2 the path looked up is box_01/Bone001/bag_blue2.
        string name = "bag_blue" + index.ToString();
        transform.Find("box_01").Find("Bone001").Find(name).gameObject.SetActive(false);
    }
}
