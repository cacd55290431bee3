/*
 * Mission countdown: on expiry it destroys every "enemy"-tagged object, then after one second
 * shows completePanel and saves m5=5 for DeployManager. Each frame it reads c5, written by
 * DeployManager.mission6, to swap mission5 for mission6.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuzonMissionTimer5 : MonoBehaviour
{
    public float TimerComplete;
    public float currComplete;
    public GameObject completePanel;

    public GameObject mission5, mission6;

    void Start()
    {
        currComplete = TimerComplete;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("c5") == 5)
        {
            mission5.SetActive(false);
            mission6.SetActive(true);
        }
        currComplete -= Time.deltaTime;
        if (currComplete <= 0)
        {
            currComplete = 0;
            mCOmplete();
            GameObject[] enemies = GameObject.FindGameObjectsWithTag("enemy");
            // The search runs each frame after expiry, so enemies spawned later are also removed.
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
        PlayerPrefs.SetInt("m5", 5);
    }
}
