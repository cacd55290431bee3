/*
 * Counts down TimerComplete seconds of scaled time. When the count runs out, every object tagged
 * "enemy" is destroyed, and one second later completePanel appears and m1=1 is saved for
 * DeployManager's map. Each frame it also checks c1, which DeployManager.mission2 writes, to swap
 * mission1 for mission2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class LuzonMissionTimer1 : MonoBehaviour
{
    public float TimerComplete;
    public float currComplete;
    public GameObject completePanel;

    public GameObject mission1, mission2;

    void Start()
    {
        currComplete = TimerComplete;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("c1") == 1)
        {
            mission1.SetActive(false);
            mission2.SetActive(true);
        }
        currComplete -= Time.deltaTime;
        // currComplete is clamped to 0 and never reset, so after expiry this block runs again on
        // every later frame.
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
        PlayerPrefs.SetInt("m1", 1);
    }
}
