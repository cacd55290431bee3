/*
 * Final Luzon countdown; when it expires, it destroys every "enemy"-tagged object and shows
 * completePanel after one second. It saves m11=11, which makes DeployManager unlock Visayas and
 * write c11. This script reads c11 back every frame to hide luzonMission.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuzonMissionTimer11 : MonoBehaviour
{
    public float TimerComplete;
    public float currComplete;
    public GameObject completePanel;

    public GameObject luzonMission;

    void Start()
    {
        currComplete = TimerComplete;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("c11") == 11)
        {
            luzonMission.SetActive(false);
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
        // Once m11 is saved, the next DeployManager.Awake sets c11.
        PlayerPrefs.SetInt("m11", 11);
    }
}
