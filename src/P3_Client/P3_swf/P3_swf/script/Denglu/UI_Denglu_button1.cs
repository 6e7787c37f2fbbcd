/*
 * Wraps the "Denglu_button1" button: after FairyGUI builds it, ConstructFromXML caches its
 * controller, transition and children in typed fields, including a nested Denglu_button.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Denglu_button1: GButton
	{
		public Controller m_c1;
		public UI_Denglu_button m_n14;
		public GImage m_n9;
		public GLoader m_Shop_usually_02;
		public GTextField m_Shop_usually_03;
		public GTextField m_Shop_usually_04;
		public GTextField m_Shop_usually_03_2;
		public GImage m_n15;
		public GImage m_n8;
		public GImage m_n7;
		public Transition m_t0;
		public const string URL = "ui://jx2h9magplfe7";

		public static UI_Denglu_button1 CreateInstance()
		{
			return (UI_Denglu_button1)UIPackage.CreateObject("Denglu","Denglu_button1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			// This cast holds only if UI_Denglu_button's URL was registered with UIObjectFactory
			// before this button is built; an unregistered child is created as a base FairyGUI
			// type, and the cast throws InvalidCastException.
			m_n14 = (UI_Denglu_button)GetChild("n14");
			m_n9 = (GImage)GetChild("n9");
			m_Shop_usually_02 = (GLoader)GetChild("Shop_usually_02");
			m_Shop_usually_03 = (GTextField)GetChild("Shop_usually_03");
			m_Shop_usually_04 = (GTextField)GetChild("Shop_usually_04");
			// This child is taken by position rather than by name: it is the sixth child (index
			// 5). Reordering children in the editor binds a different object here or makes the
			// cast fail.
			m_Shop_usually_03_2 = (GTextField)GetChildAt(5);
			m_n15 = (GImage)GetChild("n15");
			m_n8 = (GImage)GetChild("n8");
			m_n7 = (GImage)GetChild("n7");
			m_t0 = GetTransition("t0");
		}
	}
}
