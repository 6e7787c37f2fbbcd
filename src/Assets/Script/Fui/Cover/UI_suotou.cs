/*
 * Cover-package button that UI_weijiesuo nests; construction caches its state controller and two
 * images by name.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_suotou : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;

		public const string URL = "ui://5sq14b0xvuadbb";

		public UI_suotou()
		{
		}

		public static UI_suotou CreateInstance()
		{
			// Each call returns a new instance, separate from the copy UI_weijiesuo holds in
			// m_lock.
			return (UI_suotou)UIPackage.CreateObject("Cover", "suotou");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_button = this.GetController("button");
			this.m_n1 = (GImage)this.GetChild("n1");
			this.m_n2 = (GImage)this.GetChild("n2");
		}
	}
}
