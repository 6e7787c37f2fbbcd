/*
 * Gives typed access to the Denglu package item Huodong_main_tanchu_1. CreateInstance asks
 * UIPackage to build the item, and FairyGUI then calls ConstructFromXML on it. That method caches
 * one image, one UI_close button, four UI_Huodong_main_tj children and two transitions in public
 * fields, so callers can use them without looking them up by name.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_tanchu_1 : GComponent
	{
		public GImage m_n0;
		public UI_close m_close;
		public UI_Huodong_main_tj m_Huodong_main_tj01;
		public UI_Huodong_main_tj m_Huodong_main_tj02;
		public UI_Huodong_main_tj m_Huodong_main_tj03;
		public UI_Huodong_main_tj m_Huodong_main_tj04;
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;
		/// <summary>
		/// This is the item's package URL. A binder can pass it to
		/// UIObjectFactory.SetPackageItemExtension so that building the item yields this class
		/// rather than a plain GComponent.
		/// </summary>
		public const string URL = "ui://jx2h9magnl9u21";

		public static UI_Huodong_main_tanchu_1 CreateInstance()
		{
			// The explicit cast throws InvalidCastException if no extension is registered for this
			// item, because the created object is then a plain GComponent.
			return (UI_Huodong_main_tanchu_1)UIPackage.CreateObject("Denglu", "Huodong_main_tanchu_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_close = (UI_close)GetChild("close");
			m_Huodong_main_tj01 = (UI_Huodong_main_tj)GetChild("Huodong_main_tj01");
			m_Huodong_main_tj02 = (UI_Huodong_main_tj)GetChild("Huodong_main_tj02");
			m_Huodong_main_tj03 = (UI_Huodong_main_tj)GetChild("Huodong_main_tj03");
			m_Huodong_main_tj04 = (UI_Huodong_main_tj)GetChild("Huodong_main_tj04");
			// GetTransition returns null for a name the component lacks, so renaming a transition
			// in the editor leaves m_OpenPanel or m_ClosePanel null instead of failing here.
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
