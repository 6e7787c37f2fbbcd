/*
 * Cover-package progress bar whose construction caches its two image children by name.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_jdt_loading : GProgressBar
	{
		public GImage m_n1;
		public GImage m_bar;

		public const string URL = "ui://5sq14b0x6m50b4";

		public UI_jdt_loading()
		{
		}

		public static UI_jdt_loading CreateInstance()
		{
			return (UI_jdt_loading)UIPackage.CreateObject("Cover", "jdt_loading");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_n1 = (GImage)this.GetChild("n1");
			// The child named bar is also the one FairyGUI's progress bar base resizes to show the
			// current value, so this field shares that object.
			this.m_bar = (GImage)this.GetChild("bar");
		}
	}
}
