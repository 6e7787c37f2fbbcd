/*
 * A GButton subclass for the Jiangli_ban item. After the base build, it caches the c1 controller,
 * four images, three text fields, the zzq_money01 loader and the t0 transition, so callers can
 * switch states, set texts and play t0 without name lookups.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Jiangli_ban : GButton
	{
		/// <summary>
		/// GetController and GetTransition return null when the item defines no c1 or t0, so check
		/// m_c1 and m_t0 before using them.
		/// </summary>
		public Controller m_c1;
		public GImage m_n0;
		public GImage m_light;
		public GTextField m_Task_Eject_14;
		public GLoader m_zzq_money01;
		public GTextField m_title_01;
		public GTextField m_title_02;
		public GImage m_n8;
		public Transition m_t0;
		public const string URL = "ui://5qisuaa9fs0w2r";

		public static UI_Jiangli_ban CreateInstance()
		{
			return (UI_Jiangli_ban)UIPackage.CreateObject("Prompt", "Jiangli_ban");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_c1 = GetController("c1");
			m_n0 = (GImage)GetChild("n0");
			m_light = (GImage)GetChild("light");
			m_Task_Eject_14 = (GTextField)GetChild("Task_Eject_14");
			m_zzq_money01 = (GLoader)GetChild("zzq_money01");
			m_title_01 = (GTextField)GetChild("title_01");
			m_title_02 = (GTextField)GetChild("title_02");
			m_n8 = (GImage)GetChild("n8");
			m_t0 = GetTransition("t0");
		}
	}
}
