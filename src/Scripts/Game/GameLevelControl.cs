/*
 * Reads the move speed from GameDefine at start; each physics step while Global reports a pause
 * outside GamingMannger's pre-start action, it stops the stored audio source if one is set, and on
 * destroy it destroys that source's GameObject.
 */
using UnityEngine;

public class GameLevelControl : MonoBehaviour
{
    public bool IsMove;
    float moveSpeed;
    bool isDeteleLevel;
    int logMoveIndex;
    float logtransformZ;
    AudioSource _sound;
    void Start ()
		{

		moveSpeed = GameDefine.MOVE_SPEED;
		}
		void FixedUpdate()
		{
        if (Global.Instance && Global.Instance.IsGamePause && !GamingMannger.Instance.isStartBeforeAction)
        {
            if (_sound == null)
            {
                return;
            }
            _sound.Stop();
            return;
       } 
    }
    void OnDestroy()
    {
        if (_sound)
        {
            Destroy(_sound.gameObject);
        }
    }
}
