/*
 * Level list screen that shows a pop window once per run, 0.1 seconds after first load, and
 * returns to Start on Escape.
 */
using UnityEngine;

public class UILevelList : MonoBehaviour
{
    static bool isInited = false;
    void Start()
    {
        if (!isInited)
        {
            Invoke("showPop", 0.1f);
            isInited = true;
        }
    }

    void showPop()
    {
        ZyManager.ShowPopWindow();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("Start");
        }
    }
}
