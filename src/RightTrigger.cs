/*
 * Right-side contact for RoleTrigger objects, like the left one but with index wrapping: on the
 * home page the index climbs to at most 4, while in play reaching 4 resets it to 0 and moves to
 * the next level. After a star hit the active manager calls PositionChange; without a star the
 * home page also calls PositionChange but gameplay calls PositionRecovery. The entering collider
 * is disabled in every branch.
 */
using UnityEngine;

public class RightTrigger : MonoBehaviour {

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
        if (col.gameObject.tag.Equals(ElementTag.RoleTrigger.ToString()))
        {
            Config.isJump2 = true;

            if (Config.curScreenMode == ScreenMode.HomePage)
            {
                 ComponentFactory.boxHomepageManager.SetIsShift(true);
            }
            else {
                ComponentFactory.boxManager.SetIsShift(true);
            }
            col.gameObject.transform.GetComponent<BoxTrigger>().BoxTriggerShift();

            if (Config.isHitStar)
            {
                if (Config.curScreenMode == ScreenMode.HomePage)
                {
                    // On the home page the index stops at 4; a further star hit leaves it at 4.
                    if (Config.index < 4)
                    {
                        Config.index++;
                    }
                }
                else
                {
                    // At index 3 a star hit makes it 4; the next star hit finds 4, resets to 0 and
                    // calls NextLevel, so the tip switch below sees 0 and changes nothing.
                    if (Config.index >= 4)
                    {
                        Config.index = 0;

                        ComponentFactory.levelManager.NextLevel();
                    }
                    else
                    {
                        Config.index++;
                    }

                    // Tip switching runs only in gameplay at saved level 0 and matches the left
                    // trigger's sequence from tip1 to tip5.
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

                // Cleared after the move so a later contact without a new star takes the else
                // branch.
                Config.isHitStar = false;
            }
            else {
                col.gameObject.transform.GetComponent<BoxCollider2D>().enabled = false;

                // The home page advances position even without a star, while gameplay sends the
                // box back.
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
