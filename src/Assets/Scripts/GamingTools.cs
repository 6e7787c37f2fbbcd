/*
 * Tests a world point against the screen through GamingMannger's camera, and can switch the object
 * on or off by the result.
 */
using UnityEngine;

public class GamingTools :MonoBehaviour
{
    public GamingTools()
    {
        
    }

    public static bool IsPositionInScreen(Vector3 pos)
    {
        int expand = 20;
        Vector3 point = GamingMannger.Instance.newCameraMain.WorldToScreenPoint(pos);
        // Margins are uneven: 220 px past the left and bottom, 20 past the right, none past the
        // top. At 1280 wide, x from -220 to 1300 counts as visible.
        if (point.x < -expand-200 || point.y < -expand-200 || point.x > Screen.width + expand || point.y > Screen.height)
        {
            return false;
        }
        return true;
    }
    public void _update()
    {
        gameObject.SetActive(IsPositionInScreen(transform.position));
    }
}
