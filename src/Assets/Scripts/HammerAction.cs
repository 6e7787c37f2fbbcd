/*
 * Plays random idle animations on a model and nudges its parent around a base position given as
 * text. Start lists four idle clips, hooks the end of each clip to PlayAction and calls PlayAction
 * after 0.2 seconds; from then on, each finished clip picks the next one. SetPos must be called
 * before that, because PlayAction splits m_pos on commas and parses three invariant-culture
 * floats.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;
public class HammerAction : MonoBehaviour
{
	private Animation m_ani;

	private string m_pos;

	private string m_buildName;

	private List<string> m_allActionName = new List<string>();

	public string ModelName
	{
		get
		{
			return this.m_buildName;
		}
		set
		{
			this.m_buildName = value;
		}
	}

	public void SetPos(string pos)
	{
		this.m_pos = pos;
		string[] array = pos.Split(new char[]
		{
			','
		});
	}

	public string GetPos()
	{
		return this.m_pos;
	}

	private void Start()
	{
		this.m_allActionName.Add("Idle1");
		this.m_allActionName.Add("Idle2");
		this.m_allActionName.Add("Idle3");
		this.m_allActionName.Add("Idle4");
		this.m_ani = base.gameObject.GetComponentInChildren<Animation>();
		this.Init();
		base.Invoke("PlayAction", 0.2f);
	}

	private void Init()
	{
		AnimationEvent animationEvent = new AnimationEvent();
		animationEvent.functionName = "PlayAction";
		for (int i = 0; i < this.m_allActionName.Count; i++)
		{
			// Clips that already carry a PlayAction event are skipped, so the event is not added
			// twice to the same clip.
			if (Array.Exists(this.m_ani.GetClip(this.m_allActionName[i]).events, (AnimationEvent e) => e.functionName == "PlayAction"))
			{
				continue;
			}
			animationEvent.time = this.m_ani.GetClip(this.m_allActionName[i]).length;
			this.m_ani.GetClip(this.m_allActionName[i]).AddEvent(animationEvent);
		}
	}

	private void PlayAction()
	{
		if (this.m_ani != null)
		{
			// Range(0, Count) excludes Count, so any of the four names can be chosen.
			string text = this.m_allActionName[UnityEngine.Random.Range(0, this.m_allActionName.Count)];
			this.m_ani.Play(text);
			string[] array = this.m_pos.Split(new char[]
			{
				','
			});
			switch (text)
			{
			case "Idle1":
				// Each idle clip shifts the parent by one unit on x and z: for a position of
				// "10,0,5", Idle1 gives (9,0,6) and Idle4 gives (11,0,4).
				base.transform.parent.localPosition = new Vector3(float.Parse(array[0], CultureInfo.InvariantCulture) - 1f, float.Parse(array[1], CultureInfo.InvariantCulture), float.Parse(array[2], CultureInfo.InvariantCulture) + 1f);
				break;
			case "Idle2":
				base.transform.parent.localPosition = new Vector3(float.Parse(array[0], CultureInfo.InvariantCulture) + 1f, float.Parse(array[1], CultureInfo.InvariantCulture), float.Parse(array[2], CultureInfo.InvariantCulture) + 1f);
				break;
			case "Idle3":
				base.transform.parent.localPosition = new Vector3(float.Parse(array[0], CultureInfo.InvariantCulture) - 1f, float.Parse(array[1], CultureInfo.InvariantCulture), float.Parse(array[2], CultureInfo.InvariantCulture) - 1f);
				break;
			case "Idle4":
				base.transform.parent.localPosition = new Vector3(float.Parse(array[0], CultureInfo.InvariantCulture) + 1f, float.Parse(array[1], CultureInfo.InvariantCulture), float.Parse(array[2], CultureInfo.InvariantCulture) - 1f);
				break;
			}
			AudioManager.Instance.Play(242);
		}
	}
}
