/*
 * Builds the campaign map from saved progress and launches missions. Awake reads completion flags
 * from PlayerPrefs: m1–m11 for Luzon, v1–v11 for Visayas and mm1–mm12 for Mindanao. The mission
 * timer scripts write these flags when a mission ends. For each flag found, Awake steps that
 * region's row of mission objects forward one place, and finishing a region removes the locks on
 * the next. Each public mission button handler first saves a key naming the mission to play. It
 * then starts a coroutine that shows the loading overlay for three seconds and loads that region's
 * scene, where the matching timer script reads the key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DeployManager : MonoBehaviour
{
    /// <summary>
    /// Overlay that the three loading coroutines show while they wait before loading a scene.
    /// </summary>
    public GameObject loading;
    /// <summary>
    /// Luzon mission objects in play order. Awake indexes 0 to 10, so this array needs at least 11
    /// entries once those flags are saved.
    /// </summary>
    public GameObject[] Lmissions;
    /// <summary>
    /// Lock overlays. Awake hides visayasunLock when Luzon is finished and mindanaoLock when
    /// Visayas is finished.
    /// </summary>
    public GameObject visayasunLock, mindanaoLock;
    public GameObject luzonComplete;
    public GameObject visayaComplete;
    public GameObject mindanaoComplete;
    /// <summary>
    /// Hidden together with visayasunLock when the m11 flag is found.
    /// </summary>
    public GameObject panelLock;
    /// <summary>
    /// Visayas mission objects. Awake indexes 0 to 10, so at least 11 entries are needed.
    /// </summary>
    public GameObject[] Vmissions;
    /// <summary>
    /// Hidden together with mindanaoLock when the v11 flag is found.
    /// </summary>
    public GameObject MpanelLock;
    /// <summary>
    /// Mindanao mission objects. Awake indexes 0 to 11, so at least 12 entries are needed.
    /// </summary>
    public GameObject[] Mmissions;

    public AdService Ads;

    private void Awake()
    {
        //luzon-----------------------------
        if (PlayerPrefs.GetInt("m1") == 1)
        {
            Lmissions[0].SetActive(false);
            Lmissions[1].SetActive(true);
        }

        if (PlayerPrefs.GetInt("m2") == 2)
        {
            Lmissions[1].SetActive(false);
            Lmissions[2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("m3") == 3)
        {
            Lmissions[2].SetActive(false);
            Lmissions[3].SetActive(true);
        }

        if (PlayerPrefs.GetInt("m4") == 4)
        {
            Lmissions[3].SetActive(false);
            Lmissions[4].SetActive(true);
        }

        if (PlayerPrefs.GetInt("m5") == 5)
        {
            Lmissions[4].SetActive(false);
            Lmissions[5].SetActive(true);
        }

        if (PlayerPrefs.GetInt("m6") == 6)
        {
            Lmissions[5].SetActive(false);
            Lmissions[6].SetActive(true);
        }

        if (PlayerPrefs.GetInt("m7") == 7)
        {
            Lmissions[6].SetActive(false);
            Lmissions[7].SetActive(true);
        }

        if (PlayerPrefs.GetInt("m8") == 8)
        {
            Lmissions[7].SetActive(false);
            Lmissions[8].SetActive(true);
        }

        if (PlayerPrefs.GetInt("m9") == 9)
        {
            Lmissions[8].SetActive(false);
            Lmissions[9].SetActive(true);
        }

        if (PlayerPrefs.GetInt("m10") == 10)
        {
            Lmissions[9].SetActive(false);
            Lmissions[10].SetActive(true);
        }

        // Luzon's final flag saves c11=11, which LuzonMissionTimer11 checks every frame to hide
        // its luzonMission object. It also unlocks Visayas by hiding visayasunLock and panelLock.
        if (PlayerPrefs.GetInt("m11") == 11)
        {
            Lmissions[10].SetActive(false);
            visayasunLock.SetActive(false);
            PlayerPrefs.SetInt("c11", 11);
            luzonComplete.SetActive(true);
            panelLock.SetActive(false);
        }

        //luzon-----------------------------
        //visayas-----------------------------
        if (PlayerPrefs.GetInt("v1") == 1)
        {
            Vmissions[0].SetActive(false);
            Vmissions[1].SetActive(true);
        }

        if (PlayerPrefs.GetInt("v2") == 2)
        {
            Vmissions[1].SetActive(false);
            Vmissions[2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("v3") == 3)
        {
            Vmissions[2].SetActive(false);
            Vmissions[3].SetActive(true);
        }

        if (PlayerPrefs.GetInt("v4") == 4)
        {
            Vmissions[3].SetActive(false);
            Vmissions[4].SetActive(true);
        }

        if (PlayerPrefs.GetInt("v5") == 5)
        {
            Vmissions[4].SetActive(false);
            Vmissions[5].SetActive(true);
        }

        if (PlayerPrefs.GetInt("v6") == 6)
        {
            Vmissions[5].SetActive(false);
            Vmissions[6].SetActive(true);
        }

        if (PlayerPrefs.GetInt("v7") == 7)
        {
            Vmissions[6].SetActive(false);
            Vmissions[7].SetActive(true);
        }

        if (PlayerPrefs.GetInt("v8") == 8)
        {
            Vmissions[7].SetActive(false);
            Vmissions[8].SetActive(true);
        }

        if (PlayerPrefs.GetInt("v9") == 9)
        {
            Vmissions[8].SetActive(false);
            Vmissions[9].SetActive(true);
        }

        if (PlayerPrefs.GetInt("v10") == 10)
        {
            Vmissions[9].SetActive(false);
            Vmissions[10].SetActive(true);
        }

        // Finishing Visayas hides both Mindanao locks, saves vc11=11 and shows visayaComplete.
        if (PlayerPrefs.GetInt("v11") == 11)
        {
            Vmissions[10].SetActive(false);
            MpanelLock.SetActive(false);
            mindanaoLock.SetActive(false);
            PlayerPrefs.SetInt("vc11", 11);
            visayaComplete.SetActive(true);
        }

        //visayas-----------------------------

        //mindanao-----------------------------
        if (PlayerPrefs.GetInt("mm1") == 1)
        {
            Mmissions[0].SetActive(false);
            Mmissions[1].SetActive(true);
        }

        if (PlayerPrefs.GetInt("mm2") == 2)
        {
            Mmissions[1].SetActive(false);
            Mmissions[2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("mm3") == 3)
        {
            Mmissions[2].SetActive(false);
            Mmissions[3].SetActive(true);
        }

        if (PlayerPrefs.GetInt("mm4") == 4)
        {
            Mmissions[3].SetActive(false);
            Mmissions[4].SetActive(true);
        }

        if (PlayerPrefs.GetInt("mm5") == 5)
        {
            Mmissions[4].SetActive(false);
            Mmissions[5].SetActive(true);
        }

        if (PlayerPrefs.GetInt("mm6") == 6)
        {
            Mmissions[5].SetActive(false);
            Mmissions[6].SetActive(true);
        }

        if (PlayerPrefs.GetInt("mm7") == 7)
        {
            Mmissions[6].SetActive(false);
            Mmissions[7].SetActive(true);
        }

        if (PlayerPrefs.GetInt("mm8") == 8)
        {
            Mmissions[7].SetActive(false);
            Mmissions[8].SetActive(true);
        }

        if (PlayerPrefs.GetInt("mm9") == 9)
        {
            Mmissions[8].SetActive(false);
            Mmissions[9].SetActive(true);
        }

        if (PlayerPrefs.GetInt("mm10") == 10)
        {
            Mmissions[9].SetActive(false);
            Mmissions[10].SetActive(true);
        }

        if (PlayerPrefs.GetInt("mm11") == 11)
        {
            Mmissions[10].SetActive(false);
            Mmissions[11].SetActive(true);
        }

        // The last Mindanao flag hides the final mission object and shows mindanaoComplete. No
        // further region is unlocked, and mc12=12 is saved.
        if (PlayerPrefs.GetInt("mm12") == 12)
        {
            Mmissions[11].SetActive(false);
            mindanaoComplete.SetActive(true);
            PlayerPrefs.SetInt("mc12", 12);
        }
        //mindanao-----------------------------



    }

    private void Start()
    {
        // Shows an ad every time this scene starts.
        Ads.Show();
        // WaitForSeconds in the loading coroutines counts scaled time, so with timeScale at 0 they
        // would never reach the scene load. Setting it to 1 lets them finish.
        Time.timeScale = 1;
   
    }

    /// <summary>
    /// Loads "Menu" at once, without the loading overlay.
    /// </summary>
    public void MovetoMenu()
    {
        SceneManager.LoadScene("Menu");
    }


    private void FixedUpdate()
    {
        
    }

    //LUZON

    IEnumerator loadingScene()
    {
        // Waits three seconds of scaled time, then loads "Main". The cN key written just before
        // this is what the Luzon timer scripts read to decide which mission object to show.
        loading.SetActive(true);
        yield return new WaitForSeconds(3f);
        loading.SetActive(false);
        SceneManager.LoadScene("Main");
    }

    /// <summary>
    /// Writes no key before loading.
    /// </summary>
    public void mission1()
    {
        StartCoroutine(loadingScene());
    }

    /// <summary>
    /// Each later Luzon handler saves the key of the mission before it. For example, mission2
    /// writes c1=1, so LuzonMissionTimer1 hides mission1 and shows mission2.
    /// </summary>
    public void mission2()
    {
        PlayerPrefs.SetInt("c1", 1);
        StartCoroutine(loadingScene());
    }

    public void mission3()
    {
        PlayerPrefs.SetInt("c2", 2);
        StartCoroutine(loadingScene());
    }

    public void mission4()
    {
        PlayerPrefs.SetInt("c3", 3);
        StartCoroutine(loadingScene());
    }

    public void mission5()
    {
        PlayerPrefs.SetInt("c4", 4);
        StartCoroutine(loadingScene());
    }

    public void mission6()
    {
        PlayerPrefs.SetInt("c5", 5);
        StartCoroutine(loadingScene());
    }

    public void mission7()
    {
        PlayerPrefs.SetInt("c6", 6);
        StartCoroutine(loadingScene());
    }

    public void mission8()
    {
        PlayerPrefs.SetInt("c7", 7);
        StartCoroutine(loadingScene());
    }

    public void mission9()
    {
        PlayerPrefs.SetInt("c8", 8);
        StartCoroutine(loadingScene());
    }

    public void mission10()
    {
        PlayerPrefs.SetInt("c9", 9);
        StartCoroutine(loadingScene());
    }

    public void mission11()
    {
        // c10=10 is read by LuzonMissionTimer10, which then switches from mission10 to mission11.
        PlayerPrefs.SetInt("c10", 10);
        StartCoroutine(loadingScene());
    }
    //LUZON

    //VISAYAS
    IEnumerator loadingVisayas()
    {
        // Same sequence as loadingScene, but it loads "Visaya".
        loading.SetActive(true);
        yield return new WaitForSeconds(3f);
        loading.SetActive(false);
        SceneManager.LoadScene("Visaya");
    }

    public void vMission1()
    {
        StartCoroutine(loadingVisayas());
    }

    /// <summary>
    /// Each later Visayas handler saves vc(N-1)=N-1; vMission2, for example, writes vc1=1.
    /// </summary>
    public void vMission2()
    {
        PlayerPrefs.SetInt("vc1", 1);
        StartCoroutine(loadingVisayas());
    }

    public void vMission3()
    {
        PlayerPrefs.SetInt("vc2", 2);
        StartCoroutine(loadingVisayas());
    }

    public void vMission4()
    {
        PlayerPrefs.SetInt("vc3", 3);
        StartCoroutine(loadingVisayas());
    }

    public void vMission5()
    {
        PlayerPrefs.SetInt("vc4", 4);
        StartCoroutine(loadingVisayas());
    }

    public void vMission6()
    {
        PlayerPrefs.SetInt("vc5", 5);
        StartCoroutine(loadingVisayas());
    }

    public void vMission7()
    {
        PlayerPrefs.SetInt("vc6", 6);
        StartCoroutine(loadingVisayas());
    }

    public void vMission8()
    {
        PlayerPrefs.SetInt("vc7", 7);
        StartCoroutine(loadingVisayas());
    }

    public void vMission9()
    {
        PlayerPrefs.SetInt("vc8", 8);
        StartCoroutine(loadingVisayas());
    }

    public void vMission10()
    {
        PlayerPrefs.SetInt("vc9", 9);
        StartCoroutine(loadingVisayas());
    }

    public void vMission11()
    {
        PlayerPrefs.SetInt("vc10", 10);
        StartCoroutine(loadingVisayas());
    }
    //VISAYAS

    //MINDANAO
    IEnumerator loadingMindanao()
    {
        // Same sequence as loadingScene, but it loads "Mindanao".
        loading.SetActive(true);
        yield return new WaitForSeconds(3f);
        loading.SetActive(false);
        SceneManager.LoadScene("Mindanao");
    }

    public void mMission1()
    {
        StartCoroutine(loadingMindanao());
    }

    /// <summary>
    /// mMission2 writes mc1=1, which MindanaoMissionTimer1 reads to switch mission1 off and
    /// mission2 on.
    /// </summary>
    public void mMission2()
    {
        PlayerPrefs.SetInt("mc1", 1);
        StartCoroutine(loadingMindanao());
    }

    public void mMission3()
    {
        PlayerPrefs.SetInt("mc2", 2);
        StartCoroutine(loadingMindanao());
    }

    public void mMission4()
    {
        PlayerPrefs.SetInt("mc3", 3);
        StartCoroutine(loadingMindanao());
    }

    public void mMission5()
    {
        PlayerPrefs.SetInt("mc4", 4);
        StartCoroutine(loadingMindanao());
    }

    public void mMission6()
    {
        PlayerPrefs.SetInt("mc5", 5);
        StartCoroutine(loadingMindanao());
    }

    public void mMission7()
    {
        PlayerPrefs.SetInt("mc6", 6);
        StartCoroutine(loadingMindanao());
    }

    public void mMission8()
    {
        PlayerPrefs.SetInt("mc7", 7);
        StartCoroutine(loadingMindanao());
    }

    public void mMission9()
    {
        PlayerPrefs.SetInt("mc8", 8);
        StartCoroutine(loadingMindanao());
    }

    public void mMission10()
    {
        PlayerPrefs.SetInt("mc9", 9);
        StartCoroutine(loadingMindanao());
    }

    public void mMission11()
    {
        // mc10=10 is read by MindanaoMissionTimer10.
        PlayerPrefs.SetInt("mc10", 10);
        StartCoroutine(loadingMindanao());
    }

    public void mMission12()
    {
        // mc11=11 is read by MindanaoMissionTimer11 to show mission12.
        PlayerPrefs.SetInt("mc11", 11);
        StartCoroutine(loadingMindanao());
    }

    //MINDANAO


}
