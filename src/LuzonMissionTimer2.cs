/*
 * Mission countdown that, on expiry, destroys every object tagged "enemy". After a one-second wait
 * it shows completePanel and saves m2=2, which advances DeployManager's Luzon row. Each frame,
 * c2=2 (written by DeployManager.mission3) hides mission2 and shows mission3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuzonMissionTimer2 : MonoBehaviour
{
    public float TimerComplete;
    public float currComplete;
    public GameObject completePanel;

    public GameObject mission2, mission3;

    void Start()
    {
        currComplete = TimerComplete;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("c2") == 2)
        {
            mission2.SetActive(false);
            mission3.SetActive(true);
        }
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
        // Counts scaled time, so with Time.timeScale at 0 the panel would never appear.
        yield return new WaitForSeconds(1);
        completePanel.SetActive(true);
        PlayerPrefs.SetInt("m2", 2);
    }
}
