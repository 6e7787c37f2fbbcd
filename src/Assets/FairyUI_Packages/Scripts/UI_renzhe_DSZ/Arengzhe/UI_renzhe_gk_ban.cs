/*
 * Wraps a FairyGUI component from the "Arengzhe" package that holds six images and thirty children
 * of type UI_renzhe_gk_dian, each exposed as a public field. CreateInstance asks the loaded
 * package to build the component. FairyGUI then calls ConstructFromXML, which fills every field by
 * looking up the child's name. The fields can only be read once that construction has finished.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace Talvenor.Arengzhe
{
	/// <summary>
	/// Each child is looked up once during construction and cached. Nothing in this class refreshes
	/// the fields if children are later added, removed or renamed at runtime.
	/// </summary>
	public class UI_renzhe_gk_ban : GComponent
	{
		public GImage m_n30;
		public GImage m_n31;
		public GImage m_n32;
		public GImage m_n33;
		public GImage m_n34;
		public GImage m_n35;
		/// <summary>
		/// The thirty numbered fields are separate members, not an array, so code that walks them
		/// must name each field. Their suffixes 01 to 30 match the child names read in
		/// ConstructFromXML.
		/// </summary>
		public UI_renzhe_gk_dian m_renzhe_gk_dian_01;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_02;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_03;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_04;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_05;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_06;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_07;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_08;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_09;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_10;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_11;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_12;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_13;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_14;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_15;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_16;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_17;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_18;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_19;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_20;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_21;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_22;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_23;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_24;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_25;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_26;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_27;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_28;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_29;
		public UI_renzhe_gk_dian m_renzhe_gk_dian_30;
		public const string URL = "ui://31hfa3d1t5mrr";

		public static UI_renzhe_gk_ban CreateInstance()
		{
			// The cast succeeds only when the factory maps this item to UI_renzhe_gk_ban. Without
			// that mapping, CreateObject builds a plain GComponent and the cast throws
			// InvalidCastException. If the "Arengzhe" package is not loaded, CreateObject yields
			// null and so does the cast.
			return (UI_renzhe_gk_ban)UIPackage.CreateObject("Arengzhe", "renzhe_gk_ban");
		}

		/// <summary>
		/// FairyGUI calls this after the component's children have been created from the package
		/// data, which is why the lookups below can find them by name.
		/// </summary>
		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// GetChild matches by the child's name in the package data. A name with no match
			// returns null, which the cast passes through unchanged. A child of a different type
			// makes the cast throw.
			m_n30 = (GImage)GetChild("n30");
			m_n31 = (GImage)GetChild("n31");
			m_n32 = (GImage)GetChild("n32");
			m_n33 = (GImage)GetChild("n33");
			m_n34 = (GImage)GetChild("n34");
			m_n35 = (GImage)GetChild("n35");
			// These casts rely on the UI_renzhe_gk_dian extension being registered before this
			// component is built, because a child's type is fixed when it is created.
			m_renzhe_gk_dian_01 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_01");
			m_renzhe_gk_dian_02 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_02");
			m_renzhe_gk_dian_03 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_03");
			m_renzhe_gk_dian_04 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_04");
			m_renzhe_gk_dian_05 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_05");
			m_renzhe_gk_dian_06 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_06");
			m_renzhe_gk_dian_07 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_07");
			m_renzhe_gk_dian_08 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_08");
			m_renzhe_gk_dian_09 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_09");
			m_renzhe_gk_dian_10 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_10");
			m_renzhe_gk_dian_11 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_11");
			m_renzhe_gk_dian_12 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_12");
			m_renzhe_gk_dian_13 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_13");
			m_renzhe_gk_dian_14 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_14");
			m_renzhe_gk_dian_15 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_15");
			m_renzhe_gk_dian_16 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_16");
			m_renzhe_gk_dian_17 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_17");
			m_renzhe_gk_dian_18 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_18");
			m_renzhe_gk_dian_19 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_19");
			m_renzhe_gk_dian_20 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_20");
			m_renzhe_gk_dian_21 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_21");
			m_renzhe_gk_dian_22 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_22");
			m_renzhe_gk_dian_23 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_23");
			m_renzhe_gk_dian_24 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_24");
			m_renzhe_gk_dian_25 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_25");
			m_renzhe_gk_dian_26 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_26");
			m_renzhe_gk_dian_27 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_27");
			m_renzhe_gk_dian_28 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_28");
			m_renzhe_gk_dian_29 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_29");
			m_renzhe_gk_dian_30 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_30");
		}
	}
}
