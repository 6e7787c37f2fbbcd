/*
 * Cover-package component with a single image; construction caches that image child by name once
 * the base class has built the children.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_black : GComponent
	{
		public GImage m_n10;

		public const string URL = "ui://5sq14b0xt8h3am";

		public UI_black()
		{
		}

		public static UI_black CreateInstance()
		{
			return (UI_black)UIPackage.CreateObject("Cover", "black");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_n10 = (GImage)this.GetChild("n10");
		}
	}
}
