/*
 * Wanders a fish model around a screen-sized region and plays a level-up sequence on request.
 * Update starts a new random action whenever m_move is false. Each action sets m_move to true and
 * clears it through FishMoveFinish when its pause timer or move tween ends, so only one action
 * runs at a time. The effect and text callbacks receive the current position with y negated.
 */
using DG.Tweening;
using FairyGUI;
using System;
using UnityEngine;
public class FishAction : MonoBehaviour
{
	private int m_time;

	private bool m_move;

	private int m_point;

	private int m_fishId;

	public int m_x;

	public int m_y;

	public int m_z;

	public bool m_right;

	private SystemTools.Vector3CallBack m_showEffCall;

	private SystemTools.Vector3CallBack m_showTextCall;

	private Tweener m_turnFish;

	private Tweener m_moveFish;

	public void SetEffCall(SystemTools.Vector3CallBack call, SystemTools.Vector3CallBack tcall)
	{
		// Delegate.Combine appends, so each call adds another subscriber, and passing the same
		// delegate twice makes it fire twice.
		this.m_showEffCall = (SystemTools.Vector3CallBack)Delegate.Combine(this.m_showEffCall, call);
		this.m_showTextCall = (SystemTools.Vector3CallBack)Delegate.Combine(this.m_showTextCall, tcall);
	}

	private void Start()
	{
		this.m_move = false;
		this.m_x = UnityEngine.Random.Range(130, (int)(GRoot.inst.viewWidth - 200f));
		// Y is drawn from a negative range here, which the callbacks undo by negating it.
		this.m_y = UnityEngine.Random.Range(-250, (int)(-(int)(GRoot.inst.viewHeight - 430f)));
		this.m_z = UnityEngine.Random.Range(160, 1000);
		this.m_right = true;
		this.m_point = this.m_x;
		base.transform.localPosition = new Vector3((float)this.m_x, (float)this.m_y, (float)this.m_z);
	}

	private void OnBoxClick()
	{
	}

	private void Update()
	{
		if (!this.m_move)
		{
			this.RandomAction();
		}
	}

	public int FishId
	{
		get
		{
			return this.m_fishId;
		}
		set
		{
			this.m_fishId = value;
		}
	}

	public void FishLevelUpAction()
	{
		if (this.m_showEffCall != null)
		{
			Vector3 a = new Vector3(base.transform.localPosition.x, -base.transform.localPosition.y, 0f);
			this.m_showEffCall(a);
		}
		if (this.m_turnFish != null)
		{
			// Kill(false) stops the tweens without running their OnComplete, so the move tween
			// does not call FishMoveFinish.
			this.m_turnFish.Kill(false);
		}
		if (this.m_moveFish != null)
		{
			this.m_moveFish.Kill(false);
		}
		Vector3 localPosition = base.transform.localPosition;
		// Z 160 is the low end of the 160 to 1000 depth range used for random moves.
		base.transform.localPosition = new Vector3(localPosition.x, localPosition.y, 160f);
		Animation componentInChildren = base.transform.GetComponentInChildren<Animation>();
		componentInChildren.Play("Struggle");
		base.Invoke("LevelUpCall", 1.5f);
	}

	private void LevelUpCall()
	{
		Animation componentInChildren = base.transform.GetComponentInChildren<Animation>();
		componentInChildren.Play("Idle1");
		if (this.m_showTextCall != null)
		{
			Vector3 a = new Vector3(base.transform.localPosition.x, -base.transform.localPosition.y, 0f);
			this.m_showTextCall(a);
		}
		base.Invoke("OnMouseDown", 1f);
	}

	private void RandomAction()
	{
		this.m_x = UnityEngine.Random.Range(0, 10);
		// Random.Range(0, 10) yields 0 to 9, so 0 and 1 (a 20% chance) pause the fish and every
		// other value moves it.
		if (this.m_x < 2)
		{
			this.StayFish();
		}
		else
		{
			this.MoveFish();
		}
	}

	private void StayFish()
	{
		this.m_move = true;
		// Integer Range excludes the upper bound, so the pause lasts 1 or 2 seconds.
		this.m_time = UnityEngine.Random.Range(1, 3);
		base.Invoke("FishMoveFinish", (float)this.m_time);
	}

	private void MoveFish()
	{
		this.m_move = true;
		this.m_x = UnityEngine.Random.Range(130, (int)(GRoot.inst.viewWidth - 200f));
		this.m_y = UnityEngine.Random.Range(-250, (int)(-(int)(GRoot.inst.viewHeight - 430f)));
		this.m_z = UnityEngine.Random.Range(160, 1000);
		this.m_time = UnityEngine.Random.Range(5, 10);
		// Comparing the new x with the previous target's x picks the facing: a larger x turns the
		// fish to -179 degrees, and anything else turns it to 0.
		if (this.m_point < this.m_x)
		{
			this.PointRight();
		}
		else
		{
			this.PointLeft();
		}
		this.m_point = this.m_x;
		Tweener tweener = this.m_moveFish = base.transform.DOLocalMove(new Vector3((float)this.m_x, (float)this.m_y, (float)this.m_z), (float)this.m_time, false);
		tweener.OnComplete(new TweenCallback(this.FishMoveFinish));
	}

	private void FishMoveFinish()
	{
		this.m_move = false;
	}

	private void PointRight()
	{
		this.m_turnFish = base.transform.DOLocalRotate(new Vector3(0f, -179f, 0f), 1f, RotateMode.Fast);
		this.m_right = true;
	}

	private void PointLeft()
	{
		this.m_turnFish = base.transform.DOLocalRotate(new Vector3(0f, 0f, 0f), 1f, RotateMode.Fast);
		this.m_right = false;
	}
}
