/*
 * Cover-package button whose construction binds its single text field child by name.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_fishbowl : GButton
	{
		public GTextField m_n3;

		public const string URL = "ui://5sq14b0xe5r38p";

		public UI_fishbowl()
		{
		}

		public static UI_fishbowl CreateInstance()
		{
			return (UI_fishbowl)UIPackage.CreateObject("Cover", "fishbowl");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The base call must run first; before it there are no children, so GetChild would
			// find nothing and the field would stay null.
			this.m_n3 = (GTextField)this.GetChild("n3");
		}
	}
}
