/*
 * Mission countdown that destroys every object tagged "enemy" when it expires. One second later it
 * shows completePanel and saves mm11=11, which DeployManager reads to show the twelfth Mindanao
 * mission. Each frame, mc11=11 (from DeployManager.mMission12) hides mission11 and shows
 * mission12.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MindanaoMissionTimer11 : MonoBehaviour
{
    public float TimerComplete;
    public float currComplete;
    public GameObject completePanel;

    public GameObject mission11, mission12;

    void Start()
    {
        currComplete = TimerComplete;
    }

    void Update()
    {
        // This check runs on every frame, before the countdown, whether or not the timer has
        // expired.
        if (PlayerPrefs.GetInt("mc11") == 11)
        {
            mission11.SetActive(false);
            mission12.SetActive(true);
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
        PlayerPrefs.SetInt("mm11", 11);
    }
}
