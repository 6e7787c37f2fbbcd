/*
 * Gives typed access to the Jiaoxue_main item of the Z_Jiaoxue package. CreateInstance asks the
 * package to build it, and when FairyGUI constructs the component it calls ConstructFromXML, which
 * fills every public field by looking up a controller, child or transition by name. Fields stay
 * null until that call has run. Most children are other generated classes from this package, such
 * as UI_Jiaoxue_talk, UI_Jiaoxue_shou and the numbered UI_Jiaoxue_ panels. Their casts succeed
 * only when Z_JiaoxueBinder.BindAll has mapped their URLs to those types beforehand.
 */
namespace Talvenor.Z_Jiaoxue
{
	public partial class UI_Jiaoxue_main : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_black;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_01 m_Jiaoxue_01;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_03 m_Jiaoxue_03;
		public FairyGUI.GGraph m_model_01;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_talk m_Jiaoxue_talk0;
		/// <summary>
		/// The UI_Jiaoxue_shou fields share one type, but each is bound to its own child name.
		/// Adding another one needs both a field and a matching GetChild line below.
		/// </summary>
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou1;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_02 m_Jiaoxue_02;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou5;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou2;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_04 m_Jiaoxue_04;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou3;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_05 m_Jiaoxue_05;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou4;
		public FairyGUI.GGraph m_model_02;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_talk m_Jiaoxue_talk2;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_07 m_Jiaoxue_07;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_06 m_Jiaoxue_06;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_08 m_Jiaoxue_08;
		public FairyGUI.GGraph m_model_03;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_talk m_Jiaoxue_talk03;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou6;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_09 m_Jiaoxue_09;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou7;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_11 m_Jiaoxue_11;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_10 m_Jiaoxue_10;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou8;
		public FairyGUI.GGraph m_model_04;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_talk m_Jiaoxue_talk04;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou9;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou10;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou11;
		/// <summary>
		/// Transition handles are only looked up here; nothing in this class plays or stops them,
		/// so callers start them by reference.
		/// </summary>
		public FairyGUI.Transition m_first;
		public FairyGUI.Transition m_fishone;
		public FairyGUI.Transition m_fishtwo;
		public FairyGUI.Transition m_mission;
		public FairyGUI.Transition m_boxteach;
		/// <summary>
		/// Z_JiaoxueBinder passes this constant to SetPackageItemExtension, which is how FairyGUI
		/// knows to build this item as UI_Jiaoxue_main.
		/// </summary>
		public const string URL = "ui://0nuoy9gbm3la8";

		public static UI_Jiaoxue_main CreateInstance()
		{
			// The explicit cast throws InvalidCastException if the package built a plain
			// GComponent, which is what it builds when the binder has not registered URL first.
			return (UI_Jiaoxue_main)FairyGUI.UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_main");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// Base handling runs first. Each lookup below then matches by name, so the order of
			// these assignments does not need to follow the layout's child order.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_black = (FairyGUI.GImage)GetChild("black");
			// A child found with a different runtime type makes its cast throw here and aborts
			// construction. A lookup that yields null leaves the field null instead, since casting
			// null gives null.
			m_Jiaoxue_01 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_01)GetChild("Jiaoxue_01");
			m_Jiaoxue_03 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_03)GetChild("Jiaoxue_03");
			m_model_01 = (FairyGUI.GGraph)GetChild("model_01");
			m_Jiaoxue_talk0 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_talk)GetChild("Jiaoxue_talk0");
			m_Jiaoxue_shou1 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou1");
			m_Jiaoxue_02 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_02)GetChild("Jiaoxue_02");
			m_Jiaoxue_shou5 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou5");
			m_Jiaoxue_shou2 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou2");
			m_Jiaoxue_04 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_04)GetChild("Jiaoxue_04");
			m_Jiaoxue_shou3 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou3");
			m_Jiaoxue_05 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_05)GetChild("Jiaoxue_05");
			m_Jiaoxue_shou4 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou4");
			m_model_02 = (FairyGUI.GGraph)GetChild("model_02");
			m_Jiaoxue_talk2 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_talk)GetChild("Jiaoxue_talk2");
			m_Jiaoxue_07 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_07)GetChild("Jiaoxue_07");
			m_Jiaoxue_06 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_06)GetChild("Jiaoxue_06");
			m_Jiaoxue_08 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_08)GetChild("Jiaoxue_08");
			m_model_03 = (FairyGUI.GGraph)GetChild("model_03");
			m_Jiaoxue_talk03 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_talk)GetChild("Jiaoxue_talk03");
			m_Jiaoxue_shou6 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou6");
			m_Jiaoxue_09 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_09)GetChild("Jiaoxue_09");
			m_Jiaoxue_shou7 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou7");
			m_Jiaoxue_11 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_11)GetChild("Jiaoxue_11");
			m_Jiaoxue_10 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_10)GetChild("Jiaoxue_10");
			m_Jiaoxue_shou8 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou8");
			m_model_04 = (FairyGUI.GGraph)GetChild("model_04");
			m_Jiaoxue_talk04 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_talk)GetChild("Jiaoxue_talk04");
			m_Jiaoxue_shou9 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou9");
			m_Jiaoxue_shou10 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou10");
			m_Jiaoxue_shou11 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou11");
			m_first = GetTransition("first");
			m_fishone = GetTransition("fishone");
			m_fishtwo = GetTransition("fishtwo");
			m_mission = GetTransition("mission");
			m_boxteach = GetTransition("boxteach");
		}
	}
}
