/*
 * Wraps the "Huodong_main_1" panel: ConstructFromXML caches its two controllers, lists, text
 * fields, nested section components, close button and the open and close transitions. Many
 * children are typed as other classes of this namespace. Each of those must be registered by
 * DengluBinder.BindAll before this panel is built, or the matching cast throws.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_1: GComponent
	{
		public Controller m_c1;
		public Controller m_c2;
		public GImage m_huodong_ban_11;
		public GImage m_huodong_ban_01;
		public GList m_buttonlist;
		public UI_huodong_button_rchd m_huodong_button_rchd;
		public UI_huodong_button_yxgg m_huodong_button_yxgg;
		public UI_Huodong_main_sc m_Huodong_main_sc;
		public GTextField m_font_gonggao_01;
		public GTextField m_font_gonggao_02;
		public GList m_list_huodong;
		public UI_Huodong_main_qr m_Huodong_main_qr;
		public GList m_list_fuli;
		public UI_Huodong_main_qd m_Huodong_main_qd;
		public UI_Huodong_main_lbtj m_Huodong_main_lbtj;
		public UI_Huodong_main_dhm m_Huodong_main_dhm;
		public UI_Huodong_main_rw m_Huodong_main_rw;
		public UI_close m_buttonclose;
		public UI_Huodong_main_tanchu m_huodong_main_tanchu;
		public GLoader m_noticemsg;
		public UI_Huodong_main_vip m_n42;
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;
		public const string URL = "ui://jx2h9magr1dl1a";

		public static UI_Huodong_main_1 CreateInstance()
		{
			return (UI_Huodong_main_1)UIPackage.CreateObject("Denglu","Huodong_main_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base call creates the children from the package XML; the GetChild lookups below
			// would find nothing if they ran before it.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_huodong_ban_11 = (GImage)GetChild("huodong_ban_11");
			m_huodong_ban_01 = (GImage)GetChild("huodong_ban_01");
			m_buttonlist = (GList)GetChild("buttonlist");
			m_huodong_button_rchd = (UI_huodong_button_rchd)GetChild("huodong_button_rchd");
			m_huodong_button_yxgg = (UI_huodong_button_yxgg)GetChild("huodong_button_yxgg");
			m_Huodong_main_sc = (UI_Huodong_main_sc)GetChild("Huodong_main_sc");
			m_font_gonggao_01 = (GTextField)GetChild("font_gonggao_01");
			m_font_gonggao_02 = (GTextField)GetChild("font_gonggao_02");
			m_list_huodong = (GList)GetChild("list_huodong");
			m_Huodong_main_qr = (UI_Huodong_main_qr)GetChild("Huodong_main_qr");
			m_list_fuli = (GList)GetChild("list_fuli");
			m_Huodong_main_qd = (UI_Huodong_main_qd)GetChild("Huodong_main_qd");
			m_Huodong_main_lbtj = (UI_Huodong_main_lbtj)GetChild("Huodong_main_lbtj");
			m_Huodong_main_dhm = (UI_Huodong_main_dhm)GetChild("Huodong_main_dhm");
			m_Huodong_main_rw = (UI_Huodong_main_rw)GetChild("Huodong_main_rw");
			m_buttonclose = (UI_close)GetChild("buttonclose");
			m_huodong_main_tanchu = (UI_Huodong_main_tanchu)GetChild("huodong_main_tanchu");
			m_noticemsg = (GLoader)GetChild("noticemsg");
			// This child is bound by its editor name "n42" although it is typed as
			// UI_Huodong_main_vip; renaming it in the editor leaves this field null.
			m_n42 = (UI_Huodong_main_vip)GetChild("n42");
			// GetTransition returns null when no transition has that name, so a missing
			// "OpenPanel" or "ClosePanel" shows up only when a caller tries to play it.
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
