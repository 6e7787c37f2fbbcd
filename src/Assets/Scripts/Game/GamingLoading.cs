/*
 * Drives a loading bar. On enable it empties the bar, starts it filling and sets the tip sprite
 * from Global. Each frame while IsStartLoading is set, the fill grows by loadingSpeed, and the
 * object hides itself once the bar is full.
 */
using UnityEngine;

public class GamingLoading : MonoBehaviour
{
  public UILabel loadLabel;
  private int cout = 0;
  public UISprite _spriteValue;
  public bool IsStartLoading;
  public UISprite Sprite_Tip;
  public string label = "Loading";
  /// <summary>
  /// Added per frame, not per second: at 0.01 the bar fills in 100 frames, and at 0.05 after
  /// secondLoading it fills in 20.
  /// </summary>
  private float loadingSpeed=0.01f;
  void OnEnable()
  {
    _spriteValue.fillAmount=0;
    FristLoading();
    onSetSpriteTip(Global.Instance.getSceneTipName);
  }

  void Update()
  {
    if(IsStartLoading)
    {
      _spriteValue.fillAmount+=loadingSpeed;
      if(_spriteValue.fillAmount>=1)
      {
        gameObject.SetActive(false);
      }
    }
  }
  void InitHint()
  {
  }
  void Cut()
  {
    // Cycles the label through one, two, three and no dots, one step per call.
    switch (cout)
    {
      case 0:
        {
          loadLabel.text = label + ".";
          cout = 1;
          break;
        }
      case 1:
        {
          loadLabel.text = label + "..";
          cout = 2;
          break;
        }
      case 2:
        {
          loadLabel.text = label + "...";
          cout = 3;
          break;
        }
      case 3:
        {
          loadLabel.text = label + string.Empty;
          cout = 0;
          break;
        }
      default:
        {
          break;
        }
    }
  }
  //更新进度条
  public void UpdateLoadingData(int currentCount, int total)
  {
    // Sets the fill from a count, e.g. 3 of 4 gives 0.75; Update still adds loadingSpeed on top of
    // it every frame.
    _spriteValue.fillAmount = (float)currentCount / (float)total;
  }

  //开启加载
  public void FristLoading()
  {
    IsStartLoading=true;
  }

  public void secondLoading()
  {
    loadingSpeed=0.05f;
  }

  void onSetSpriteTip(string tipName="")
  {
    Sprite_Tip.spriteName=tipName;
    Sprite_Tip.MakePixelPerfect();
  }
}
