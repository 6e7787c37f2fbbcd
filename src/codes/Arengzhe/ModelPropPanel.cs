/*
 * Shows a reward popup with the 3D model of an unlocked role or motorboat, rendered into a graph
 * through RenderImage. SetModelList shows the last id and keeps the rest. Each Get click disposes
 * the render, closes the panel and, while ids remain, opens a new ModelPropPanel with them and the
 * same close callback. So the callback runs once, after the last model. SetModel must run after
 * ViewInit, because ViewInit creates m_renderModel.
 */
using UnityEngine;
using FairyGUI;
using Talvenor.Box;
using Talvenor.Shop;
using System.Collections.Generic;

public class ModelPropPanel : BasePanelManager
{
    private Talvenor.Shop.UI_shop_gxhd m_shop;

    private RenderImage m_renderModel;

    private GameObject m_model;

    /// <summary>
    /// 获取解锁角色回调
    /// </summary>
    private SystemTools.VoidCallBack m_closeCallBack;

    /// <summary>
    /// 是否是解锁小人
    /// </summary>
    private bool m_isRole;

    /// <summary>
    /// 存放剩下的解锁角色
    /// </summary>
    private List<int> m_allId = new List<int>();
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Shop", "Shop", "shop_gxhd"); }
    }

    /// <summary>
    /// 设置关闭界面回调
    /// </summary>
    /// <param name="call"></param>
    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_closeCallBack += call;
    }
    protected override void ViewInit()
    {
        AudioManager.Instance.Play((int)UISound.Reward);
        m_shop = (Talvenor.Shop.UI_shop_gxhd)m_mainView.ui;
        m_renderModel = new RenderImage(m_shop.m_graph_model);

        m_shop.m_get.onClick.Add(OnGetClick);
        m_shop.m_t0.Play();
        (m_shop.m_get as Talvenor.Shop.UI_Open_05).m_t0.Play();
        // When the opening animation ends, PlayRoleAction reads m_isRole and m_model, so SetModel
        // must have run before then.
        m_shop.m_OpenPanel.Play(new PlayCompleteCallback(PlayRoleAction));
    }

    private void PlayRoleAction()
    {
        if (m_isRole)
        {
            m_model.GetComponent<RoleAction>().PlayHi();
        }
    }
    /// <summary>
    /// 设置解锁模型id
    /// </summary>
    /// <param name="allId"></param>
    public void SetModelList(List<int> allId)
    {
        // The list must hold at least one id, because an empty list indexes -1 and throws. For
        // example, [4,7,9] shows 9 and keeps [4,7], the next panel shows 7 and keeps [4], and the
        // one after that shows 4.
        SetModel(allId[allId.Count - 1]);
        for (int i = 0; i < (allId.Count - 1); i++)
        {
            m_allId.Add(allId[i]);
        }
    }
    public void SetModel(int id)
    {
        // Role ids are checked first, so an id found in both tables loads as a role.
        if (IsRoleId(id))
        {
            m_isRole = true;
            m_model = m_renderModel.LoadRoleModel(RoleSystem.GetInstance().GetRoleInfo(id).role_model);
            m_renderModel.SetRotate(new Quaternion(0, 180, 0, 0));
            m_renderModel.SetRenderImagePos(new Vector3(0.05f, -0.21f, 8.3f));
            m_model.GetComponentInChildren<RoleAction>().m_roleId = id;
            m_model.GetComponentInChildren<RoleAction>().SoundSwitch = true;
        }
        else if (IsMotorId(id))
        {
            m_isRole = false;
            m_model = m_renderModel.LoadMotorModel(MotorSystem.GetInstance().GetMotorInfo(id).motorboat_model);
            m_renderModel.SetRotate(Quaternion.Euler(new Vector3(-6, 115, -26)));
            m_renderModel.SetRenderImagePos(new Vector3(0.1f, 0.06f, 8.62f));
        }
        else
        {
            m_isRole = false;
            // An id that is in neither table closes the panel at once, and m_model is not set.
            OnClosePanel(0f);
        }
    }
    private void OnGetClick()
    {
        AudioManager.Instance.Play((int)UISound.Start);
        // The render is disposed before the panel closes.
        m_renderModel.Dispose();
        OnClosePanel(0f);
        if (m_allId.Count > 0)
        {
            ModelPropPanel temp = BasePanelManager.CreatePanel<ModelPropPanel>("ModelPropPanel", -5f);
            temp.SetModelList(m_allId);
            // The combined delegate is passed on, so the next panel in the chain runs the same
            // callbacks.
            temp.SetCloseCallBack(m_closeCallBack);
        }
        else
        {
            if (m_closeCallBack != null)
            {
                m_closeCallBack();
            }
        }
    }
    /// <summary>
    /// A linear scan of the m_Role keys that returns true on the first key equal to id.
    /// </summary>
    public bool IsRoleId(int id)
    {
        bool isRoleId = false;
        foreach (var item in ReadXml.Instance.m_Role)
        {
            if (item.Key == id)
            {
                isRoleId = true;
                break;
            }
        }
        return isRoleId;
    }

    /// <summary>
    /// Does the same scan over the m_motorboat keys.
    /// </summary>
    public bool IsMotorId(int id)
    {
        bool isRoleId = false;
        foreach (var item in ReadXml.Instance.m_motorboat)
        {
            if (item.Key == id)
            {
                isRoleId = true;
                break;
            }
        }
        return isRoleId;
    }
}
