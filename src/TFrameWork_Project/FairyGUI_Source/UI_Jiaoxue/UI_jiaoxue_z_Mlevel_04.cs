/*
 * Wraps jiaoxue_z_Mlevel_04, the smallest of these panels: it has no controller and binds only the
 * model_01 graph and one UI_Jiaoxue_talk child by name.
 */
namespace Talvenor.Z_Jiaoxue
{
	public partial class UI_jiaoxue_z_Mlevel_04 : FairyGUI.GComponent
	{
		public FairyGUI.GGraph m_model_01;
		public Talvenor.Z_Jiaoxue.UI_Jiaoxue_talk m_Jiaoxue_talk;
		public const string URL = "ui://0nuoy9gbgde513";

		public static UI_jiaoxue_z_Mlevel_04 CreateInstance()
		{
			return (UI_jiaoxue_z_Mlevel_04)FairyGUI.UIPackage.CreateObject("Z_Jiaoxue", "jiaoxue_z_Mlevel_04");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_model_01 = (FairyGUI.GGraph)GetChild("model_01");
			m_Jiaoxue_talk = (Talvenor.Z_Jiaoxue.UI_Jiaoxue_talk)GetChild("Jiaoxue_talk");
		}
	}
}
