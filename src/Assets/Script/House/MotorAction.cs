/*
 * Spins the object about its Y axis while a boat runs. TurnBoat plays the motor sound for the
 * MotorId last set and lowers the angle one degree every 0.05 seconds, which is 20 degrees a
 * second. StopBoat cancels the stepping and restores 147 degrees.
 */
using UnityEngine;

public class MotorAction : MonoBehaviour {
    private int m_id;
    public int MotorId
    {
        set
        {
            m_id=value;
        }
    }

    private float m_initAngle=147;

    private float m_nowAngle = 147;

	// Use this for initialization
	void Start () 
    {

	}

    // Update is called once per frame
    void Update()
    {

    }

    public void TurnBoat()
    {
        AudioManager.Instance.Play(ReadXml.Instance.m_motorboat[m_id].motor_sound);
        InvokeRepeating("Turn", 0, 0.05f);
    }

    void Turn()
    {
        // Once the angle drops below -179 it wraps to 179 and keeps falling, so -180 is followed
        // by 178.
        if (m_nowAngle < -179)
        {
            m_nowAngle = 179;
        }
        m_nowAngle--;
        transform.localRotation = Quaternion.Euler(new Vector3(0, m_nowAngle, 0));
    }

    public void StopBoat()
    {
        CancelInvoke("Turn");
        m_nowAngle = m_initAngle;
        transform.localRotation = Quaternion.Euler(new Vector3(0, m_initAngle, 0));
    }

}
