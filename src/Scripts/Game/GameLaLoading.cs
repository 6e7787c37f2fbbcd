/*
 * Animates a loading label by adding one dot per accumulated second of frame time.
 */
using UnityEngine;

public class GameLaLoading : MonoBehaviour
{

    public UILabel latext;
    float smalltime;
    string text = "Loading";
    void Awake()
    {
        latext = this.gameObject.GetComponent<UILabel>();
    }
    // Update is called once per frame
    void Update()
    {

         
        smalltime += Time.deltaTime;
        if (smalltime>=1)
        {
            smalltime = 0;
            text += ".";
            latext.text = text;
            // "Loading" has 7 characters, so the label shows one to five dots; the fifth tick
            // shows 12 characters and then resets the text, and the sixth shows "Loading." again.
            if (text.Length>=12)
            {
                text = "Loading";
            }
        }
    }
}
