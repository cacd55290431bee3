/*
 * Counts down TimerComplete seconds; at zero it destroys every object tagged "enemy". One second
 * later it shows completePanel and saves m8=8 for DeployManager. Each frame it reads c8, written
 * by DeployManager.mission9, to swap mission8 for mission9.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuzonMissionTimer8 : MonoBehaviour
{
    public float TimerComplete;
    public float currComplete;
    public GameObject completePanel;

    public GameObject mission8, mission9;

    void Start()
    {
        currComplete = TimerComplete;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("c8") == 8)
        {
            mission8.SetActive(false);
            mission9.SetActive(true);
        }
        // Example: with TimerComplete at 45 and a steady 30 fps, this reaches 0 after about 1350
        // frames.
        currComplete -= Time.deltaTime;
        if (currComplete <= 0)
        {
            currComplete = 0;
            mCOmplete();
            GameObject[] enemies = GameObject.FindGameObjectsWithTag("enemy");
            foreach (GameObject enemy in enemies)
            {
                Destroy(enemy);
            }
        }
    }

    public void mCOmplete()
    {
        StartCoroutine(panelSlowShow());
    }

    IEnumerator panelSlowShow()
    {
        yield return new WaitForSeconds(1);
        completePanel.SetActive(true);
        PlayerPrefs.SetInt("m8", 8);
    }
}
