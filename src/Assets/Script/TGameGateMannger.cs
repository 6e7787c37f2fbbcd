/*
 * Loads the TGameLoad scene as soon as this object wakes; the remaining members are empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class TGameGateMannger : MonoBehaviour
{

    void Awake()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("TGameLoad");
    }

    void test()
    {
    }

    List<GameTaskData> t_tasklist = new List<GameTaskData>();
    void setprefData(dailytask _newtask, GameTaskItemData t_tasklist)
    {
    }
}
