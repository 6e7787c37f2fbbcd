/*
 * Wraps the con_next item and exposes its single movie clip child. Z_JiaoxueBinder registers URL
 * so that package-built copies become this class.
 */
namespace Talvenor.Z_Jiaoxue
{
	public partial class UI_con_next : FairyGUI.GComponent
	{
		public FairyGUI.GMovieClip m_n0;
		public const string URL = "ui://0nuoy9gbf7uvn";

		public static UI_con_next CreateInstance()
		{
			return (UI_con_next)FairyGUI.UIPackage.CreateObject("Z_Jiaoxue", "con_next");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (FairyGUI.GMovieClip)GetChild("n0");
		}
	}
}
