/*
 * Typed wrapper for the Task_Eject_2 component. After the base build, ConstructFromXML caches a
 * controller, a nested UI_Task_Eject_new, a list, a UI_Open_05 child and the open and close
 * transitions.
 */
namespace Talvenor.Prompt
{
	public class UI_Task_Eject_2 : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public UI_Task_Eject_new m_Task_Eject_new;
		public FairyGUI.GList m_list_jiangli;
		public UI_Open_05 m_btn_get;
		public FairyGUI.Transition m_OpenPanel;
		public FairyGUI.Transition m_ClosePanel;
		public const string URL = "ui://5qisuaa9ie102s";

		public static UI_Task_Eject_2 CreateInstance()
		{
			return (UI_Task_Eject_2)FairyGUI.UIPackage.CreateObject("Prompt","Task_Eject_2");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			// The base build has already constructed this child, so its own fields are filled by
			// the time it is cached here.
			m_Task_Eject_new = (UI_Task_Eject_new)GetChild("Task_Eject_new");
			m_list_jiangli = (FairyGUI.GList)GetChild("list_jiangli");
			m_btn_get = (UI_Open_05)GetChild("btn_get");
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
