using UnityEngine;
using System.Collections;

public class mainMenuTrophy : MonoBehaviour {

    GameObject[] disabledGO;
    int cups;
    Animator anim;

    void Awake()
    {
        anim = GetComponent<Animator>();
        //update cups
        cups = PlayerPrefs.GetInt("cups") + 1;
        PlayerPrefs.SetInt("cups", cups);


        //add 10 bills
        PlayerPrefs.SetInt("bills", PlayerPrefs.GetInt("bills") + 10);


        // Objects tagged "x" that are active now are hidden here and re-enabled on click. Ones
        // that are inactive at this point are not tracked.
        disabledGO = GameObject.FindGameObjectsWithTag("x");
        foreach (GameObject go in disabledGO)
        {
            go.SetActive(false);
        }

        // Reporting is skipped when the user is not signed in. No later retry exists in this
        // class.
        if (Social.localUser.authenticated)
        {
            socialUpdates();
        }
    }

    void socialUpdates()
    {
        Social.ReportScore(cups, "LEADERBOARD_CUPS_ID", (bool succ) => { });
        // Only the highest threshold reached is reported, e.g. 120 cups reports the 100-cup
        // achievement only.
        if (cups >= 200) Social.ReportProgress("ACHIEVEMENT_200_CUPS_ID", 100.0f, (bool success) => { });
        else if (cups >= 100) Social.ReportProgress("ACHIEVEMENT_100_CUPS_ID", 100.0f, (bool success) => { });
        else if (cups >= 50) Social.ReportProgress("ACHIEVEMENT_50_CUPS_ID", 100.0f, (bool success) => { });
        else if (cups >= 20) Social.ReportProgress("ACHIEVEMENT_20_CUPS_ID", 100.0f, (bool success) => { });
        else if (cups >= 5) Social.ReportProgress("ACHIEVEMENT_5_CUPS_ID", 100.0f, (bool success) => { });
        else if (cups >= 1) Social.ReportProgress("ACHIEVEMENT_1_CUP_ID", 100.0f, (bool success) => { });
    }

    void OnMouseDown()
    {
        StartCoroutine(onMenuBtnClick());
    }

    public void show()
    {
        anim.Play("trophyMainMenu");
    }

    IEnumerator onMenuBtnClick()
    {
        // Waits 2 s before restoring the menu.
        yield return new WaitForSeconds(2.0f);

        foreach (GameObject go in disabledGO)
        {
            go.SetActive(true);
        }
        
        iconsMenu.show = true;
        competitionBtn.show = true;
        playBtn.show = true;
        Round.show = false;
        GLOBAL.actualStat = 0;

        // Hidden objects are restored before the parent, and with it this script, is destroyed.
        Destroy(transform.parent.gameObject);
    }

}
