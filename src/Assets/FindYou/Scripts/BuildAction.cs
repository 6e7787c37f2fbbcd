/*
 * Gives a building two entry effects: Action grows it from zero scale to full size with a tween
 * and attaches a loaded effect above it, while PoolAction only attaches a different effect.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class BuildAction : MonoBehaviour
{
    private void Start()
    {
    }

    public void Action()
    {
        transform.localScale = new Vector3(0f, 0f, 0f);
        int xx = 0;
        // The tween reads 0 from xx and feeds values rising to 1 into ChangeValue over 0.3
        // seconds, which writes each one as a uniform scale.
        DOTween.To(() => xx, ChangeValue, 1f, 0.3f);
        GameObject eff = ShowBuildEff("dayan");
        eff.transform.parent = transform;
        eff.transform.localPosition = new Vector3(0, 3.5f, 0);
    }


    public void PoolAction()
    {
        GameObject eff = ShowBuildEff("dayan2");
        eff.transform.parent = transform;
        eff.transform.localPosition = new Vector3(0, 3.5f, 0);
    }

    private void ChangeValue(float val)
    {
        transform.localScale = new Vector3(val, val, val);
    }

    protected GameObject ShowBuildEff(string effname)
    {
        // Effect prefabs come from Resources under modelPref/ShowEffect, and each instance is
        // renamed dayan whatever effname was.
        string abPath = "modelPref/ShowEffect" + "/" + effname;
        System.Object prefabLoad = Resources.Load<GameObject>(abPath);
        GameObject m_Model = (GameObject)GameObject.Instantiate((GameObject)prefabLoad);
        m_Model.name = "dayan";
        return m_Model;
    }
}
