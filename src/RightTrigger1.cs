/*
 * Right-side contact for objects tagged RoleHomeTrigger, with the same steps as the gameplay right
 * trigger: isJump2 set, manager shifted, spin ended, collider disabled. A star hit advances
 * Config.index, capped at 4 on the home page and wrapping from 4 to 0 with NextLevel in play, then
 * calls PositionChange. Without a star the home page still calls PositionChange and gameplay calls
 * PositionRecovery.
 */
using UnityEngine;

public class RightTrigger1 : MonoBehaviour {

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

            if (Config.isHitStar)
            {
                if (Config.curScreenMode == ScreenMode.HomePage)
                {
                    // Home page caps the index: at 4 another star hit keeps it at 4.
                    if (Config.index < 4)
                    {
                        Config.index++;
                    }
                }
                else
                {
                    // In play the index cycles through 0 to 4; from 4 it returns to 0 and
                    // NextLevel runs before the tip switch, so no tip changes on that hit.
                    if (Config.index >= 4)
                    {
                        Config.index = 0;

                        ComponentFactory.levelManager.NextLevel();
                    }
                    else
                    {
                        Config.index++;
                    }

                    // Tips follow index 1 to 4 only at saved level 0, each hiding the previous tip
                    // and showing the next, e.g. index 2 hides tip2 and shows tip3.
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

                col.gameObject.transform.GetComponent<BoxCollider2D>().enabled = false;

                if (Config.curScreenMode == ScreenMode.HomePage)
                {
                    ComponentFactory.boxHomepageManager.PositionChange();
                }
                else
                {
                    ComponentFactory.boxManager.PositionChange();
                }

                // Clearing the flag means the next contact needs a fresh star to advance again.
                Config.isHitStar = false;
            }
            else
            {
                col.gameObject.transform.GetComponent<BoxCollider2D>().enabled = false;

                // With no star the home page still advances position, while gameplay recovers it.
                if (Config.curScreenMode == ScreenMode.HomePage)
                {
                    ComponentFactory.boxHomepageManager.PositionChange();
                }
                else
                {
                    ComponentFactory.boxManager.PositionRecovery();
                }
            }
        }
    }
}
