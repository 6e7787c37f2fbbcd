/*
 * Registers the FairyGUI binders of thirteen UI packages so that their component URLs create typed
 * classes, then registers fonts; BindAll has to run before any of those components is created.
 */
using FairyGUI;
using Talvenor.Cover;
using Talvenor.Box;
using Talvenor.FishBox;
using Talvenor.Prompt;
using Talvenor.Main;
using Talvenor.Shop;
using Talvenor.Denglu;
using Talvenor.Arengzhe;
using Talvenor.CG;
using Talvenor.Z_Jiaoxue;
using Talvenor.Z_phb;
using Talvenor.Z_VS;
using Talvenor.Z_Zhifu;

public class GameBinderInit : Singleton<GameBinderInit>
{
    public void BindAll()
    {
        CoverBinder.BindAll();
        BoxBinder.BindAll();
        FishBoxBinder.BindAll();
        PromptBinder.BindAll();
        MainBinder.BindAll();
        ShopBinder.BindAll();
        DengluBinder.BindAll();
        ArengzheBinder.BindAll();
        CGBinder.BindAll();
        Z_JiaoxueBinder.BindAll();
        Z_phbBinder.BindAll();
        Z_VSBinder.BindAll();
        Z_ZhifuBinder.BindAll();
        RegisterFont();
    }

    public void RegisterFont()
    {
        // Both fonts, each looked up by name, are registered under one shared family name that
        // text fields can request.
        FontManager.RegisterFont(FontManager.GetFont("FZHT"), "华康圆体W5(P)");
        FontManager.RegisterFont(FontManager.GetFont("华康圆体W5_0"), "华康圆体W5(P)");
    }
}
