/*
 * Swims a fish inside a rectangle on the local x–z plane, chosen by pool type. SetPoolType must
 * run before Start, because Start places the fish at a random point within those bounds and begins
 * the loop. In that loop, Move picks a target and a heading, TurnBody tweens the y rotation, and
 * MoveBody then tweens the position and calls Move again.
 */
using DG.Tweening;
using DG.Tweening.Core;
using System;
using UnityEngine;
public class FishPoolAction : MonoBehaviour
{
	private PoolType m_poolType;

	private float m_minx;

	private float m_maxx;

	private float m_miny;

	private float m_maxy;

	private Vector3 m_tagPos = Vector3.zero;

	public void SetPoolType(PoolType type)
	{
		this.m_poolType = type;
		switch (type)
		{
		case PoolType.one:
			this.m_minx = -4.7f;
			this.m_maxx = 4f;
			this.m_miny = -2.1f;
			this.m_maxy = 2.1f;
			return;
		case PoolType.two:
			this.m_minx = -6f;
			this.m_maxx = 4f;
			this.m_miny = -5f;
			this.m_maxy = 1f;
			return;
		case PoolType.three:
			this.m_minx = -4.5f;
			this.m_maxx = 4.7f;
			this.m_miny = -5.7f;
			this.m_maxy = -1.5f;
			return;
		default:
			return;
		}
	}

	private void Start()
	{
		base.transform.localPosition = new Vector3(UnityEngine.Random.Range(this.m_minx, this.m_maxx), 0f, UnityEngine.Random.Range(this.m_miny, this.m_maxy));
		base.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
		this.Move();
	}

	private void Move()
	{
		this.m_tagPos = new Vector3(UnityEngine.Random.Range(this.m_minx, this.m_maxx), 0f, UnityEngine.Random.Range(this.m_miny, this.m_maxy));
		Vector3 localPosition = base.transform.localPosition;
		float num = localPosition.z - this.m_tagPos.z;
		float num2 = localPosition.x - this.m_tagPos.x;
		float num3 = num / num2;
		// Example: going from the origin to target (2,0,2), both differences are -2, atan(1) gives
		// 45, and the second branch returns 180 - 45 = 135.
		num3 = Mathf.Atan(num3) * Mathf.Rad2Deg;
		if (num > 0f)
		{
			if (num2 < 0f)
			{
				num3 = -180f + num3;
			}
		}
		else if (num2 < 0f)
		{
			num3 = 180f - num3;
		}
		this.TurnBody(num3);
	}

	private void TurnBody(float angle)
	{
		Vector3 rot = base.transform.localRotation.eulerAngles;
		// The duration is the angle change divided by a random 30 to 179 degrees per second, so a
		// 90 degree turn at 45 takes 2 seconds.
		float num = Mathf.Abs(angle - rot.y) / (float)UnityEngine.Random.Range(30, 180);
		Tween t = DOTween.To(() => rot.y, new DOSetter<float>(this.ChangeTurn), angle, num);
		t.OnComplete(new TweenCallback(this.MoveBody));
	}

	private void ChangeTurn(float val)
	{
		base.transform.localRotation = Quaternion.Euler(new Vector3(0f, val, 0f));
	}

	private void MoveBody()
	{
		Vector3 pos = base.transform.localPosition;
		Tween t = DOTween.To(() => pos, new DOSetter<Vector3>(this.ChangeMove), this.m_tagPos, UnityEngine.Random.Range(2f, 4f));
		t.OnComplete(new TweenCallback(this.Move));
	}

	private void ChangeMove(Vector3 pos)
	{
		base.transform.localPosition = pos;
	}
}
