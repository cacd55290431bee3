/*
 * Mission countdown that destroys every "enemy"-tagged object when it expires. One second later it
 * shows completePanel and saves m9=9, which DeployManager reads on the map. Each frame, c9=9 (from
 * DeployManager.mission10) swaps mission9 for mission10.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuzonMissionTimer9 : MonoBehaviour
{
    public float TimerComplete;
    public float currComplete;
    public GameObject completePanel;

    public GameObject mission9, mission10;

    void Start()
    {
        currComplete = TimerComplete;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("c9") == 9)
        {
            mission9.SetActive(false);
            mission10.SetActive(true);
        }
        currComplete -= Time.deltaTime;
        if (currComplete <= 0)
        {
            // Clamping keeps the value at 0 rather than negative, and the expiry block keeps
            // running each frame.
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
        PlayerPrefs.SetInt("m9", 9);
    }
}
