/*
 * Counts down TimerComplete seconds; at zero it destroys every object tagged "enemy". After one
 * second it shows completePanel and saves m4=4, which DeployManager reads on the map. Each frame,
 * c4=4 (from DeployManager.mission5) hides mission4 and shows mission5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuzonMissionTimer4 : MonoBehaviour
{
    public float TimerComplete;
    public float currComplete;
    public GameObject completePanel;

    public GameObject mission4, mission5;

    void Start()
    {
        currComplete = TimerComplete;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("c4") == 4)
        {
            mission4.SetActive(false);
            mission5.SetActive(true);
        }
        currComplete -= Time.deltaTime;
        // Once this hits 0 it stays there, so the expiry block repeats on every later frame.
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
        PlayerPrefs.SetInt("m4", 4);
    }
}
