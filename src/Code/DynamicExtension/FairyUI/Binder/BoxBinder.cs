using FairyGUI;

namespace Talvenor.Box
{
    /// <summary>
    /// Holds only static registration. Its constructor does nothing, so BindAll can be called
    /// without creating an instance.
    /// </summary>
    public class BoxBinder
    {
        public BoxBinder()
        {
        }

        /// <summary>
        /// Makes thirty-four SetPackageItemExtension calls, one per item address. All the addresses
        /// differ, so the order of the calls does not change the resulting mappings.
        /// </summary>
        public static void BindAll()
        {
            // Each address must equal the URL constant of its target class, as the addresses for
            // UI_Box_open, UI_Box_ban and UI_Chest below do. A mistyped address leaves that item
            // built as a plain GComponent.
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhd9pr54", typeof(UI_btn_adv2));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhd9pr55", typeof(UI_btn_adv3));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhd9pr57", typeof(UI_GetPower));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhd9pr58", typeof(UI_btn_vedio));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhd9pr5a", typeof(UI_GetClip));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhd9pr5b", typeof(UI_con_getPower));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhd9pr5c", typeof(UI_con_getClip));
            // UI_Chest's children use types registered in this same method, such as
            // UI_Chest_Title_01, UI_Open_01, UI_box_big and UI_btn_adv. A chest created after
            // BindAll therefore gets typed children throughout.
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw2m", typeof(UI_Chest));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw2o", typeof(UI_Chest_Title_01));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw2q", typeof(UI_currency_01));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw2u", typeof(UI_plus));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw2w", typeof(UI_Close));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw31", typeof(UI_Open_01));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw33", typeof(UI_Task_01));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw36", typeof(UI_Open_02));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw3a", typeof(UI_Task_02));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw3d", typeof(UI_Diamonds));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw3e", typeof(UI_Open_03));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw3g", typeof(UI_Open_04));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhmi0y4n", typeof(UI_Open_07));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhnl9u4r", typeof(UI_Open_10));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhnl9u4s", typeof(UI_Open_11));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bholxn4w", typeof(UI_Open_06_1));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhon4s4y", typeof(UI_btn_adv));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhon4s4z", typeof(UI_btn_adv1));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhpc9i4l", typeof(UI_Open_05));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhpntp4p", typeof(UI_Open_08));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhpntp4q", typeof(UI_Open_09));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhq5pk4m", typeof(UI_Open_06));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhqny440", typeof(UI_Box_open));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhqny44f", typeof(UI_Box_ban));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bht7ec3x", typeof(UI_box_big));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bht7ec3y", typeof(UI_box_small));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhu4vh5d", typeof(UI_btn_adv4));
        }
    }

    /// <summary>
    /// Wraps the "Box_ban" item: a controller, three images, a number text field, three GLoaders,
    /// two currency text fields, a GGraph and a transition named "fly".
    /// </summary>
    public class UI_Box_ban : GComponent
    {
        public Controller m_c1;
        public GImage m_n52;
        public GImage m_n62;
        public GTextField m_font_num;
        public GLoader m_zzq_money01;
        public GLoader m_zzq_money02;
        public GImage m_n66;
        public GTextField m_currency_05;
        public GTextField m_currency_06;
        public GLoader m_zzq_money03;
        public GGraph m_graph_eff;
        public Transition m_fly;

        /// <summary>
        /// BindAll registers this same address for this class, so CreateInstance below yields a
        /// UI_Box_ban only after BindAll has run.
        /// </summary>
        public const string URL = "ui://59avd4bhqny44f";

        public static UI_Box_ban CreateInstance()
        {
            // If the "Box" package is not loaded, CreateObject yields null and the cast returns
            // null instead of throwing.
            return (UI_Box_ban)UIPackage.CreateObject("Box", "Box_ban");
        }

        /// <summary>
        /// FairyGUI calls this after building the children, so each GetChild below finds its child
        /// by name. A child that is not found leaves its field null.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_n52 = (GImage)GetChild("n52");
            m_n62 = (GImage)GetChild("n62");
            m_font_num = (GTextField)GetChild("font_num");
            m_zzq_money01 = (GLoader)GetChild("zzq_money01");
            m_zzq_money02 = (GLoader)GetChild("zzq_money02");
            m_n66 = (GImage)GetChild("n66");
            m_currency_05 = (GTextField)GetChild("currency_05");
            m_currency_06 = (GTextField)GetChild("currency_06");
            m_zzq_money03 = (GLoader)GetChild("zzq_money03");
            m_graph_eff = (GGraph)GetChild("graph_eff");
            m_fly = GetTransition("fly");
        }
    }

    /// <summary>
    /// Wraps the "Box_open" item, which embeds a UI_Box_ban child, three GGraph children and four
    /// transitions, two of them named OpenPanel and ClosePanel.
    /// </summary>
    public class UI_Box_open : GComponent
    {
        public GImage m_n51;
        public GGraph m_graph_box;
        public UI_Box_ban m_Box_ban;
        public GGraph m_graph_touch;
        public GGraph m_Graph_boxDown;
        public Transition m_t0;
        public Transition m_t1;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;

        public const string URL = "ui://59avd4bhqny440";

        public static UI_Box_open CreateInstance()
        {
            return (UI_Box_open)UIPackage.CreateObject("Box", "Box_open");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_n51 = (GImage)GetChild("n51");
            m_graph_box = (GGraph)GetChild("graph_box");
            // This cast works only if the nested "Box_ban" child was built with the UI_Box_ban
            // mapping, so BindAll must also run before Box_open is created.
            m_Box_ban = (UI_Box_ban)GetChild("Box_ban");
            m_graph_touch = (GGraph)GetChild("graph_touch");
            m_Graph_boxDown = (GGraph)GetChild("Graph_boxDown");
            m_t0 = GetTransition("t0");
            m_t1 = GetTransition("t1");
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }

    /// <summary>
    /// Wraps the "Chest" item. Many of its fields take child names such as Chest_08, whose types
    /// come from the registered mappings, so a field's name does not reveal its type.
    /// </summary>
    public class UI_Chest : GComponent
    {
        public Controller m_c1;
        public GImage m_Chest_01;
        public UI_Chest_Title_01 m_Chest_02;
        public GImage m_Chest_03;
        public GImage m_lignt;
        public UI_Open_01 m_Chest_08;
        public UI_Task_01 m_Chest_09;
        public UI_Task_02 m_Chest_10;
        public UI_Open_03 m_Chest_11;
        public UI_box_big m_box_big;
        public UI_box_small m_box_small_1;
        public UI_box_small m_box_small_2;
        public UI_box_small m_box_small_3;
        public UI_Open_04 m_Open_04;
        public GTextField m_Shop_04;
        public GImage m_n60;
        public GTextField m_font_time;
        public GImage m_n61;
        public UI_btn_adv m_btn_adv;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public Transition m_t2;

        public const string URL = "ui://59avd4bhgdnw2m";

        public static UI_Chest CreateInstance()
        {
            return (UI_Chest)UIPackage.CreateObject("Box", "Chest");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_Chest_01 = (GImage)GetChild("Chest_01");
            m_Chest_02 = (UI_Chest_Title_01)GetChild("Chest_02");
            m_Chest_03 = (GImage)GetChild("Chest_03");
            m_lignt = (GImage)GetChild("lignt");
            // Here the child name and the cast type differ: Chest_08 is a UI_Open_01 and Chest_09
            // is a UI_Task_01. Changing the mapping in BindAll for one of these items requires
            // changing the matching cast as well.
            m_Chest_08 = (UI_Open_01)GetChild("Chest_08");
            m_Chest_09 = (UI_Task_01)GetChild("Chest_09");
            m_Chest_10 = (UI_Task_02)GetChild("Chest_10");
            m_Chest_11 = (UI_Open_03)GetChild("Chest_11");
            m_box_big = (UI_box_big)GetChild("box_big");
            m_box_small_1 = (UI_box_small)GetChild("box_small_1");
            m_box_small_2 = (UI_box_small)GetChild("box_small_2");
            m_box_small_3 = (UI_box_small)GetChild("box_small_3");
            m_Open_04 = (UI_Open_04)GetChild("Open_04");
            m_Shop_04 = (GTextField)GetChild("Shop_04");
            m_n60 = (GImage)GetChild("n60");
            m_font_time = (GTextField)GetChild("font_time");
            m_n61 = (GImage)GetChild("n61");
            m_btn_adv = (UI_btn_adv)GetChild("btn_adv");
            // Three transitions are bound here. As with the other lookups, a name absent from the
            // package data leaves its field null.
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
            m_t2 = GetTransition("t2");
        }
    }
}
