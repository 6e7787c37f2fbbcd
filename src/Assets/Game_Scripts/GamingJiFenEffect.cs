/*
 * When IsStartMoveeffect is set, moves the object forward each physics step at boosted game speed.
 */
using UnityEngine;

public class GamingJiFenEffect : MonoBehaviour
{
  public bool IsStartMoveeffect;
  //固定贞
  void FixedUpdate ()
  {
    if(IsStartMoveeffect)
    {
      transform.Translate(0,0,GameDefine.MOVE_SPEED*Global.Instance.AddSpeed.getTotalAddSpeed()*Time.fixedDeltaTime);
    }
  }
}
