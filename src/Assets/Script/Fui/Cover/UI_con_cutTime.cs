/*
 * Cover-package component pairing a graph child with a nested UI_yc_ban_zuanshi panel, both bound
 * by name during construction.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_con_cutTime : GComponent
	{
		public GGraph m_n1;
		public UI_yc_ban_zuanshi m_ban;

		public const string URL = "ui://5sq14b0xb2kne7";

		public UI_con_cutTime()
		{
		}

		public static UI_con_cutTime CreateInstance()
		{
			return (UI_con_cutTime)UIPackage.CreateObject("Cover", "con_cutTime");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_n1 = (GGraph)this.GetChild("n1");
			// This cast holds only when UI_yc_ban_zuanshi is registered as the child item's
			// extension.
			this.m_ban = (UI_yc_ban_zuanshi)this.GetChild("ban");
		}
	}
}
