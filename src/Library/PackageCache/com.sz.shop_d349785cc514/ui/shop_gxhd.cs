using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
	/// <summary>
	/// Binds the Shop package's shop_gxhd component. ConstructFromXML caches two images, the
	/// graph_model graph, the get child as a plain GButton, and the t0 and OpenPanel transitions.
	/// Each lookup runs after the base call has created the children, and a name that is not found
	/// leaves its field null.
	/// </summary>
	public class UI_shop_gxhd: GComponent
	{
		public GImage m_n0;
		public GImage m_n2;
		public GGraph m_graph_model;
		public GButton m_get;
		public Transition m_t0;
		public Transition m_OpenPanel;
		public const string URL = "ui://5g8lhliic64w1f";

		public UI_shop_gxhd()
		{
		}

		public static UI_shop_gxhd CreateInstance()
		{
			return (UI_shop_gxhd)UIPackage.CreateObject("Shop", "shop_gxhd");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_n2 = (GImage)GetChild("n2");
			m_graph_model = (GGraph)GetChild("graph_model");
			m_get = (GButton)GetChild("get");
			m_t0 = GetTransition("t0");
			m_OpenPanel = GetTransition("OpenPanel");
		}
	}
}
