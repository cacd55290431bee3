/*
 * Mission countdown that, on expiry, destroys every "enemy"-tagged object. After one second it
 * shows completePanel and saves m7=7, which DeployManager reads to advance the Luzon row. Each
 * frame, c7=7 (from DeployManager.mission8) hides mission7 and shows mission8.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuzonMissionTimer7 : MonoBehaviour
{
    public float TimerComplete;
    public float currComplete;
    public GameObject completePanel;

    public GameObject mission7, mission8;

    void Start()
    {
        currComplete = TimerComplete;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("c7") == 7)
        {
            mission7.SetActive(false);
            mission8.SetActive(true);
        }
        currComplete -= Time.deltaTime;
        if (currComplete <= 0)
        {
            currComplete = 0;
            // Called on every frame after expiry, each time starting another one-second wait.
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
        PlayerPrefs.SetInt("m7", 7);
    }
}
