/*
 * Wraps the Shop package's shop_ban_shiwan_03 panel so callers reach its controller, loaders,
 * buttons, images, text fields and transitions through typed fields instead of looking them up by
 * name. CreateInstance asks UIPackage for the component, and FairyGUI then runs ConstructFromXML,
 * which fills every field. All fields stay null until that call has run.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
	public class UI_shop_ban_shiwan_03: GComponent
	{
		public Controller m_c1;
		public GLoader m_zzq_libao;
		public GLoader m_zzq_zhekou;
		public UI_shop_button_new_1 m_shop_button_new_1;
		public UI_shop_button_new4 m_n18;
		public UI_shop_button_new_2 m_n20;
		public UI_shop_button_new_3 m_n21;
		public UI_shop_button_new_4 m_n22;
		public UI_shop_button_new_7 m_n25;
		public GImage m_Aquariu_Eject_02_02;
		public GImage m_Aquariu_Eject_02_03;
		public GTextField m_Aquariu_Eject_02_05;
		public GTextField m_Aquariu_Eject_02_06;
		public UI_shop_button_new_5 m_n29;
		public UI_shop_button_new_6 m_n30;
		public UI_shop_button_new4 m_n35;
		public UI_shop_button_new4 m_n36;
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;
		public const string URL = "ui://5g8lhliimbav3v";

		public UI_shop_ban_shiwan_03()
		{
		}

		public static UI_shop_ban_shiwan_03 CreateInstance()
		{
			return (UI_shop_ban_shiwan_03)UIPackage.CreateObject("Shop", "shop_ban_shiwan_03");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base call has to come first, because it creates the children, controllers and
			// transitions that the lookups below find by name.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			// If a child exists under the name but has a different type, its explicit cast throws
			// InvalidCastException. A missing name leaves the field null.
			m_zzq_libao = (GLoader)GetChild("zzq_libao");
			m_zzq_zhekou = (GLoader)GetChild("zzq_zhekou");
			m_shop_button_new_1 = (UI_shop_button_new_1)GetChild("shop_button_new_1");
			// n18, n35 and n36 are three separate children of the same button class, told apart
			// only by their names.
			m_n18 = (UI_shop_button_new4)GetChild("n18");
			m_n20 = (UI_shop_button_new_2)GetChild("n20");
			m_n21 = (UI_shop_button_new_3)GetChild("n21");
			m_n22 = (UI_shop_button_new_4)GetChild("n22");
			m_n25 = (UI_shop_button_new_7)GetChild("n25");
			m_Aquariu_Eject_02_02 = (GImage)GetChild("Aquariu_Eject_02_02");
			m_Aquariu_Eject_02_03 = (GImage)GetChild("Aquariu_Eject_02_03");
			m_Aquariu_Eject_02_05 = (GTextField)GetChild("Aquariu_Eject_02_05");
			m_Aquariu_Eject_02_06 = (GTextField)GetChild("Aquariu_Eject_02_06");
			m_n29 = (UI_shop_button_new_5)GetChild("n29");
			m_n30 = (UI_shop_button_new_6)GetChild("n30");
			m_n35 = (UI_shop_button_new4)GetChild("n35");
			m_n36 = (UI_shop_button_new4)GetChild("n36");
			// Transitions are looked up by name in the same way as children, so a name the panel
			// lacks leaves the field null.
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
