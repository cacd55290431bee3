/*
 * Mission countdown that, on expiry, destroys every "enemy"-tagged object and then, one second
 * later, shows completePanel and saves m3=3 for DeployManager. Each frame it checks c3, written by
 * DeployManager.mission4, to swap mission3 for mission4.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuzonMissionTimer3 : MonoBehaviour
{
    public float TimerComplete;
    public float currComplete;
    public GameObject completePanel;

    public GameObject mission3, mission4;

    void Start()
    {
        // Start copies the configured duration, so TimerComplete itself is never changed.
        currComplete = TimerComplete;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("c3") == 3)
        {
            mission3.SetActive(false);
            mission4.SetActive(true);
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
        PlayerPrefs.SetInt("m3", 3);
    }
}
