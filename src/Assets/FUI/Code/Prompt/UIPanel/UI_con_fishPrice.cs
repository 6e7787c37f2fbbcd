/*
 * Wraps the con_fishPrice component and exposes its one child, price, as a UI_Game_parts_02.
 * UI_helpme_1 uses the same type for helpme_08.
 */
namespace Talvenor.Prompt
{
	public class UI_con_fishPrice : FairyGUI.GComponent
	{
		public UI_Game_parts_02 m_price;
		public const string URL = "ui://5qisuaa9dr282x";

		public static UI_con_fishPrice CreateInstance()
		{
			return (UI_con_fishPrice)FairyGUI.UIPackage.CreateObject("Prompt","con_fishPrice");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_price = (UI_Game_parts_02)GetChild("price");
		}
	}
}
