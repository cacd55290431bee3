/*
 * Mindanao mission countdown: on expiry it destroys every object tagged "enemy". One second later
 * it shows completePanel and saves mm1=1, which DeployManager reads to advance Mmissions. Each
 * frame, mc1=1 (from DeployManager.mMission2) hides mission1 and shows mission2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MindanaoMissionTimer1 : MonoBehaviour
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
        if (PlayerPrefs.GetInt("mc1") == 1)
        {
            mission1.SetActive(false);
            mission2.SetActive(true);
        }
        // After reaching 0 the value is clamped there, so the expiry block repeats on every later
        // frame.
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
        PlayerPrefs.SetInt("mm1", 1);
    }
}
