/*
 * Mission countdown that destroys every object tagged "enemy" when it expires. One second later it
 * shows completePanel and saves m10=10 for DeployManager. Each frame, c10=10 (written by
 * DeployManager.mission11) swaps mission10 for mission11.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuzonMissionTimer10 : MonoBehaviour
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
        if (PlayerPrefs.GetInt("c10") == 10)
        {
            mission10.SetActive(false);
            mission11.SetActive(true);
        }
        // Example: with TimerComplete at 30 and a steady 60 fps, this reaches 0 after about 1800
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
        PlayerPrefs.SetInt("m10", 10);
    }
}
