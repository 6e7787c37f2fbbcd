/*
 * Holds a level's id, in-use flag and starting level name, and caches its GamingTools component in
 * Awake.
 */
using UnityEngine;
using System;

public class GamingLogLevel : MonoBehaviour
{
    public string _Id;
	public bool _isusing;
    public bool IsUsing
	{
		get{return _isusing;}
		set{_isusing=value;}
	}
	public GamingTools gameTools;
    public String InitLevelName;
	void Awake()
	{
		gameTools=GetComponent<GamingTools>();
	}
}
