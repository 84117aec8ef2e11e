/*
 * Same flow as the left gameplay trigger but only for objects tagged RoleHomeTrigger: sets
 * isJump2, puts the active manager into shift, ends the box's spin, then either advances
 * Config.index and calls PositionChange after a star hit or calls PositionRecovery otherwise.
 * Which manager is used follows Config.curScreenMode.
 */
using UnityEngine;

public class LeftTrigger1 : MonoBehaviour {

    public GameObject tip1;
    public GameObject tip2;
    public GameObject tip3;
    public GameObject tip4;
    public GameObject tip5;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals(ElementTag.RoleHomeTrigger.ToString()))
        {
            Config.isJump2 = true;

            if (Config.curScreenMode == ScreenMode.HomePage)
            {
                ComponentFactory.boxHomepageManager.SetIsShift(true);
            }
            else
            {
                ComponentFactory.boxManager.SetIsShift(true);
            }
            // Reads BoxTrigger from the entering object without a check, so it must carry one.
            col.gameObject.transform.GetComponent<BoxTrigger>().BoxTriggerShift();

            // isHitStar is the hand-off from the star pickup; clearing it afterwards means one
            // star buys one index step.
            if (Config.isHitStar)
            {

                Config.index++;

                col.gameObject.transform.GetComponent<BoxCollider2D>().enabled = false;

                if (Config.curScreenMode == ScreenMode.HomePage)
                {
                    ComponentFactory.boxHomepageManager.PositionChange();
                }
                else {
                    ComponentFactory.boxManager.PositionChange();
                }

                Config.isHitStar = false;

                if (Config.curScreenMode == ScreenMode.GamePlay)
                {
                    // Tips change only in GamePlay mode at saved level 0: index 1 through 4 each
                    // hide the previous tip and show the next, e.g. index 3 hides tip3 and shows
                    // tip4.
                    int level = PlayerPrefs.GetInt(ElementTag.Level.ToString(), 0);
                    if (level == 0)
                    {
                        switch (Config.index)
                        {
                            case 1:
                                tip1.SetActive(false);
                                tip2.SetActive(true);
                                break;
                            case 2:
                                tip2.SetActive(false);
                                tip3.SetActive(true);
                                break;
                            case 3:
                                tip3.SetActive(false);
                                tip4.SetActive(true);
                                break;
                            case 4:
                                tip4.SetActive(false);
                                tip5.SetActive(true);
                                break;
                        }
                    }
                }
            }
            else
            {
                // Without a star the collider is still disabled and the box is put back.
                col.gameObject.transform.GetComponent<BoxCollider2D>().enabled = false;

                if (Config.curScreenMode == ScreenMode.HomePage)
                {
                    ComponentFactory.boxHomepageManager.PositionRecovery();
                }
                else
                {
                    ComponentFactory.boxManager.PositionRecovery();
                }
            }
        }
    }

}
