/*
 * Gives typed access to the Aquariu_Eject_02_1 item. After the base build, ConstructFromXML caches
 * two images, a UI_Close button, two text fields, two UI_Open_02 buttons and the OpenPanel and
 * ClosePanel transitions.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Aquariu_Eject_02_1 : GComponent
	{
		public GImage m_Aquariu_Eject_02_02;
		public GImage m_Aquariu_Eject_02_03;
		public UI_Close m_Aquariu_Eject_02_04;
		public GTextField m_Aquariu_Eject_02_05;
		public GTextField m_Aquariu_Eject_02_06;
		/// <summary>
		/// The two children share the UI_Open_02 class, so both are instances of the same
		/// registered button item and differ only by name.
		/// </summary>
		public UI_Open_02 m_Aquariu_Eject_02_07;
		public UI_Open_02 m_Aquariu_Eject_02_08;
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;
		public const string URL = "ui://5qisuaa9hswl1z";

		public static UI_Aquariu_Eject_02_1 CreateInstance()
		{
			return (UI_Aquariu_Eject_02_1)UIPackage.CreateObject("Prompt", "Aquariu_Eject_02_1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_Aquariu_Eject_02_02 = (GImage)GetChild("Aquariu_Eject_02_02");
			m_Aquariu_Eject_02_03 = (GImage)GetChild("Aquariu_Eject_02_03");
			m_Aquariu_Eject_02_04 = (UI_Close)GetChild("Aquariu_Eject_02_04");
			m_Aquariu_Eject_02_05 = (GTextField)GetChild("Aquariu_Eject_02_05");
			m_Aquariu_Eject_02_06 = (GTextField)GetChild("Aquariu_Eject_02_06");
			m_Aquariu_Eject_02_07 = (UI_Open_02)GetChild("Aquariu_Eject_02_07");
			m_Aquariu_Eject_02_08 = (UI_Open_02)GetChild("Aquariu_Eject_02_08");
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
