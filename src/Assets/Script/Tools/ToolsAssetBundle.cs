/*
 * Declares a class whose only constructor is empty.
 */
using UnityEngine;

public class ToolsAssetBundle
{
    public ToolsAssetBundle()
    {

    }
}
