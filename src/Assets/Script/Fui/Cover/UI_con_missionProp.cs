/*
 * Cover-package component whose construction binds its single loader child by name.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_con_missionProp : GComponent
	{
		public GLoader m_zzq_01;

		public const string URL = "ui://5sq14b0xtgzudp";

		public UI_con_missionProp()
		{
		}

		public static UI_con_missionProp CreateInstance()
		{
			return (UI_con_missionProp)UIPackage.CreateObject("Cover", "con_missionProp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// A missing child leaves the field null rather than throwing.
			this.m_zzq_01 = (GLoader)this.GetChild("zzq_01");
		}
	}
}
