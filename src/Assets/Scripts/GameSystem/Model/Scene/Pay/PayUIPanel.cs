/*
 * Lets the player choose WeChat or Alipay for a payment described by PayUIData. It then passes
 * that data's callbacks and id to the SDK and closes.
 */
using FairyGUI;
using Talvenor.Z_Zhifu;
using UnityEngine;

public class PayUIPanel : BasePanelManager
{
    private UI_Zhifu_main m_panel;

    private PayUIData m_paydata;

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Z_Zhifu", "Z_Zhifu", "Zhifu_main");
        }
    }

    protected override void ViewInit()
    {
        m_panel = (UI_Zhifu_main)m_mainView.ui;

        BindEvent();
    }

    /// <summary>
    /// Adds the Prompt package to FairyGUI alongside this panel's own package.
    /// </summary>
    protected override void ExtendInit()
    {
        UIPackage.AddPackage("fairyGui/Prompt");
    }

    private void BindEvent()
    {
        m_panel.m_Zhifu_main_1.m_common_zhifubao.onClick.Add(zfb);
        m_panel.m_Zhifu_main_1.m_common_weixin.onClick.Add(vx);
        m_panel.m_Zhifu_main_1.m_Close.onClick.Add(closeUI);
    }

    /// <summary>
    /// Must be called before any pay button is clicked, because both pay handlers read m_paydata.
    /// </summary>
    public void PayUIInit(PayUIData _paydata)
    {
        m_paydata = _paydata;
    }

    //微信支付按钮点击事件
    private void vx()
    {
        AudioManager.Instance.playButtonClick(1.0f);

        // Forwards both stored callbacks and the id with the WeChat style. The Alipay handler
        // differs only in passing PayStyle.ali.
        SDKMannger.Instance.SetPayFunc(m_paydata.m_sucessfulcall, m_paydata.m_failcall, m_paydata.m_id, SDKMannger.PayStyle.vx);

        OnClosePanel(0);
    }
    //支付宝支付按钮点击事件
    private void zfb()
    {
        AudioManager.Instance.playButtonClick(1.0f);

        SDKMannger.Instance.SetPayFunc(m_paydata.m_sucessfulcall, m_paydata.m_failcall, m_paydata.m_id, SDKMannger.PayStyle.ali);

        OnClosePanel(0);
    }
    //关闭支付界面
    private void closeUI()
    {
        AudioManager.Instance.playButtonClose();

        // Closes without invoking either stored callback.
        OnClosePanel(0);
    }
}
