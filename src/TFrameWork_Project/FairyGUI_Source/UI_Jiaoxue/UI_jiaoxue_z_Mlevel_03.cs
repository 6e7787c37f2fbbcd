/*
 * Wraps jiaoxue_z_Mlevel_03, binding a controller, two graphs, one UI_Jiaoxue_talk and four
 * UI_Jiaoxue_shou children by name after base construction.
 */
namespace Talvenor.Z_Jiaoxue
{
	public partial class UI_jiaoxue_z_Mlevel_03 : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GGraph m_model_01;
		/// <summary>
		/// The four UI_Jiaoxue_shou fields are separate instances, each tied to its own child name.
		/// Renaming a child in the package requires changing the matching string below.
		/// </summary>
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_talk m_Jiaoxue_talk;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou2;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou3;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou m_Jiaoxue_shou4;
		public FairyGUI.GGraph m_n8;
		public const string URL = "ui://0nuoy9gbhzci10";

		public static UI_jiaoxue_z_Mlevel_03 CreateInstance()
		{
			return (UI_jiaoxue_z_Mlevel_03)FairyGUI.UIPackage.CreateObject("Z_Jiaoxue", "jiaoxue_z_Mlevel_03");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// Fields keep their default null until this method finishes, so nothing should read
			// them earlier.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_model_01 = (FairyGUI.GGraph)GetChild("model_01");
			m_Jiaoxue_shou = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou");
			m_Jiaoxue_talk = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_talk)GetChild("Jiaoxue_talk");
			m_Jiaoxue_shou2 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou2");
			m_Jiaoxue_shou3 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou3");
			m_Jiaoxue_shou4 = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou)GetChild("Jiaoxue_shou4");
			m_n8 = (FairyGUI.GGraph)GetChild("n8");
		}
	}
}
