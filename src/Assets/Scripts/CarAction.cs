/*
 * Drives a car back and forth forever between two fixed local points that are chosen by its
 * GameObject name. Start sets the endpoints and calls Move once. Each Move turns the car, tweens
 * it toward one end, flips the direction flag and registers itself as the completion callback, so
 * the next leg starts when the current one ends.
 */
using System;
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;
public class CarAction : MonoBehaviour
{
	private float m_time;

	private Vector3 m_leftPos = Vector3.zero;

	private Vector3 m_rightPos = Vector3.zero;

	private bool m_isRight = true;

	private void Start()
	{
		// Names other than car1 to car3 leave both endpoints at the origin.
		switch (base.gameObject.name)
		{
		case "car1":
			this.m_leftPos = new Vector3(27.5f, 0f, -20.3f);
			this.m_rightPos = new Vector3(-19.51f, 0f, -11.37f);
			break;
		case "car2":
			this.m_leftPos = new Vector3(27f, 0f, -22.8f);
			this.m_rightPos = new Vector3(-20.11f, 0f, -13.88f);
			break;
		case "car3":
			this.m_leftPos = new Vector3(26.8f, 0f, -25.8f);
			this.m_rightPos = new Vector3(-20.21f, 0f, -16.8f);
			break;
		}
		this.Move();
	}

	private void Move()
	{
		this.m_time = UnityEngine.Random.Range(8f, 16f);
		Tween t;
		if (this.m_isRight)
		{
			base.transform.localRotation = Quaternion.Euler(new Vector3(0f, 8f, 0f));
			t = DOTween.To(() => this.transform.localPosition, new DOSetter<Vector3>(this.ChangePos), this.m_rightPos, this.m_time);
		}
		else
		{
			base.transform.localRotation = Quaternion.Euler(new Vector3(0f, -172f, 0f));
			t = DOTween.To(() => this.transform.localPosition, new DOSetter<Vector3>(this.ChangePos), this.m_leftPos, this.m_time);
		}
		this.m_isRight = !this.m_isRight;
		t.OnComplete(new TweenCallback(this.Move));
		t.SetEase(Ease.Linear);
	}

	private void ChangePos(Vector3 pos)
	{
		base.transform.localPosition = pos;
	}
}
