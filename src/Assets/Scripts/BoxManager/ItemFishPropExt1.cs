/*
 * Small item icon built from the Prompt package's wupin component. Its loader is taken as the
 * first child, and SetIcon points it at a named image in the Main package.
 */
using UnityEngine;
using FairyGUI;
using Talvenor.Prompt;
public class ItemFishPropExt1 : UI_wupin
{
    public override void ConstructFromXML(FairyGUI.Utils.XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_prop_icon = GetChildAt(0).asLoader;
    }
    public static new ItemFishPropExt1 CreateInstance()
    {
        return (ItemFishPropExt1)UIPackage.CreateObject("Prompt", "wupin");
    }
    public void SetIcon(string name)
    {
        m_prop_icon.url = UIPackage.GetItemURL("Main", name);
    }
    
}
