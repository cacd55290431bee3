/*
 * Counts down TimerComplete seconds of scaled time and, at zero, destroys every object tagged
 * "enemy". One second later it shows completePanel and saves m6=6 for DeployManager. Each frame,
 * c6=6 (from DeployManager.mission7) swaps mission6 for mission7.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuzonMissionTimer6 : MonoBehaviour
{
    public float TimerComplete;
    public float currComplete;
    public GameObject completePanel;

    public GameObject mission6, mission7;

    void Start()
    {
        currComplete = TimerComplete;
    }

    void Update()
    {
        // This check runs before the countdown on every frame, whether or not the timer has
        // expired.
        if (PlayerPrefs.GetInt("c6") == 6)
        {
            mission6.SetActive(false);
            mission7.SetActive(true);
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
        yield return new WaitForSeconds(1);
        completePanel.SetActive(true);
        PlayerPrefs.SetInt("m6", 6);
    }
}
