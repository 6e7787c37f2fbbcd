/*
 * Cover-package component holding a controller and four nested button types, each tompack class
 * bound to its own named child during construction.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_con_role : GComponent
	{
		public Controller m_c1;
		public UI_tompack1 m_angle;
		public UI_tompack2 m_Talvenor;
		public UI_tompack3 m_angle_1;
		public UI_tompack4 m_Talvenor_1;

		public const string URL = "ui://5sq14b0xs7azec";

		public UI_con_role()
		{
		}

		public static UI_con_role CreateInstance()
		{
			return (UI_con_role)UIPackage.CreateObject("Cover", "con_role");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_c1 = this.GetController("c1");
			// Each cast needs its tompack type registered for the child's item; note m_Talvenor
			// holds a UI_tompack2 and m_angle_1 a UI_tompack3.
			this.m_angle = (UI_tompack1)this.GetChild("angle");
			this.m_Talvenor = (UI_tompack2)this.GetChild("Talvenor");
			this.m_angle_1 = (UI_tompack3)this.GetChild("angle_1");
			this.m_Talvenor_1 = (UI_tompack4)this.GetChild("Talvenor_1");
		}
	}
}
