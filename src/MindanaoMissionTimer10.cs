/*
 * Counts down TimerComplete seconds of scaled time and, at zero, destroys every "enemy"-tagged
 * object. After one second it shows completePanel and saves mm10=10 for DeployManager. Each frame
 * it reads mc10, written by DeployManager.mMission11, to swap mission10 for mission11.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MindanaoMissionTimer10 : MonoBehaviour
{
    public float TimerComplete;
    public float currComplete;
    public GameObject completePanel;

    public GameObject mission10, mission11;

    void Start()
    {
        currComplete = TimerComplete;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("mc10") == 10)
        {
            mission10.SetActive(false);
            mission11.SetActive(true);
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
        // Counts scaled time, so the panel and the saved flag wait on Time.timeScale.
        yield return new WaitForSeconds(1);
        completePanel.SetActive(true);
        PlayerPrefs.SetInt("mm10", 10);
    }
}
