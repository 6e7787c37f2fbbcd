using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
	/// <summary>
	/// Binds the Shop package's shop_libao component. After the base has built the children,
	/// ConstructFromXML caches the c1 controller, the black child as a plain GComponent, and the
	/// shop_ban_01_1 and shop_ban_02_2 children, each cast to its own typed class.
	/// </summary>
	public class UI_shop_libao: GComponent
	{
		public Controller m_c1;
		public GComponent m_black;
		public UI_shop_ban_01_1 m_shop_ban_01_1;
		public UI_shop_ban_02_2 m_shop_ban_02_2;
		public const string URL = "ui://5g8lhliik1qi1e";

		public UI_shop_libao()
		{
		}

		public static UI_shop_libao CreateInstance()
		{
			return (UI_shop_libao)UIPackage.CreateObject("Shop", "shop_libao");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_black = (GComponent)GetChild("black");
			m_shop_ban_01_1 = (UI_shop_ban_01_1)GetChild("shop_ban_01_1");
			m_shop_ban_02_2 = (UI_shop_ban_02_2)GetChild("shop_ban_02_2");
		}
	}
}
