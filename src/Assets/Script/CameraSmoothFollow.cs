/*
 * Moves the camera toward a fixed offset from a target each physics step, closing 40% of the gap
 * every step and capping height at 8.5. Normal mode follows on y and z and keeps x unchanged.
 * Tunnel mode, set by SetCameraGoInSuidao, pins the camera at height 2 with a flatter pitch and
 * follows on z only. SetCameraGoOutSuidao snaps back to the offset at 40 degrees pitch. UpAcion
 * and DownAcion move the z offset in steps of 2, so it only takes the values -4, -2 and 0.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/CameraSmoothFollow")]
public class CameraSmoothFollow : MonoBehaviour
{
    // The target we are following
    private Transform _target;

    Vector3 cameraVelocity = Vector3.zero;


    public float smoothTime = 0.01f;

    public bool IsStartMoveCamera=true;

    private float xD = 2.18f;
    private float yD = 6.6f;
    private float zD =-4f;

    public Transform target
    {
        get { return _target; }

        set
        {
            _target = value;
            // Assigning a target snaps y and z straight to the offset, so following starts without
            // a long ease-in; x is left where it was.
            transform.position = new Vector3(transform.position.x, target.position.y + yD, target.position.z + zD);
        }

    }

    public bool IsGoinSuiDao;

    void FixedUpdate()
    {
        // Early out if we don't have a target
        if (_target != null&&!IsGoinSuiDao)
        {
            
            // Pausing the game or clearing IsStartMoveCamera freezes the camera in place; tunnel
            // mode below ignores both flags.
            if (Global.Instance.IsGamePause||!IsStartMoveCamera)
            {
                return;
            }
            float _dyt = yD + target.position.y;
            float _dzt = zD + target.position.z;
            float newx = transform.position.x + ( xD+target.position.x - transform.position.x ) *0.4f;
            // Each step covers 40% of the remaining distance. For example, camera z 0, target z 10
            // and zD -4 give a goal of 6, so the new z is 2.4, then 3.84 on the next step.
            float newy = transform.position.y + (_dyt - transform.position.y) * 0.4f;
            float newz = transform.position.z + (_dzt - transform.position.z) * 0.4f;
            // The height cap applies only in normal mode; tunnel mode keeps whatever y it was set
            // to.
            if (newy >= 8.5)
            {
                newy = 8.5f;
            }
            transform.position=new Vector3(transform.position.x, newy, newz);
            
        }
        else if (_target != null && IsGoinSuiDao)
        {
            float _dzt = zD + target.position.z;
            float newz = transform.position.z + (_dzt - transform.position.z) * 0.4f;
            transform.position = new Vector3(transform.position.x,transform.position.y, newz);
        }
    }

    /// <summary>
    /// 摄像机转弯
    /// </summary>
    public void SetCameraGoInSuidao()
    {
        // Only y and pitch change on entry; z keeps following through the tunnel branch of
        // FixedUpdate.
        transform.position = new Vector3(transform.position.x, 2f, transform.position.z);
        transform.localRotation = Quaternion.Euler(new Vector3(26.1f, 0, 0));
        IsGoinSuiDao = true;
    }
    /// <summary>
    /// 转完弯回位置
    /// </summary>
    public void SetCameraGoOutSuidao()
    {
        // Needs a target to be set, since it reads target.position directly.
        transform.position = new Vector3(transform.position.x, target.position.y + yD, target.position.z + zD);
        transform.localRotation = Quaternion.Euler(new Vector3(40f, 0, 0));
        IsGoinSuiDao = false;
    }




    public void UpAcion()
    {
        // The check runs before the step: -4 goes to -2, -2 goes to 0, and 0 stops because 0 >=
        // -0.17.
        if (zD >= -0.17f)
        {
            return;
        }
        zD += 2f;
    }
    public void DownAcion()
    {
        // Mirrors UpAcion: 0 goes to -2, -2 goes to -4, and -4 stops at the -3.07 bound.
        if (zD <= -3.07f)
        {
            return;
        }
        zD -= 2f;
    }

}
