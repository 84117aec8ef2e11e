/*
 * Left-side contact for RoleTrigger objects: sets isJump2, puts the active manager into shift,
 * ends the box's spin, then advances Config.index with PositionChange after a star hit or calls
 * PositionRecovery when there was none. The manager used follows Config.curScreenMode, and the
 * entering collider is disabled in both outcomes.
 */
using UnityEngine;

public class LeftTrigger : MonoBehaviour {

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
            else
            {
                ComponentFactory.boxManager.SetIsShift(true);
            }
            // The entering object must carry a BoxTrigger, since it is fetched without a check.
            col.gameObject.transform.GetComponent<BoxTrigger>().BoxTriggerShift();

            // A star hit since the last side contact moves to the next index and position;
            // isHitStar is then cleared so a later contact without a star recovers instead.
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
                    // Tips advance only in gameplay at saved level 0: index 1 swaps tip1 for tip2,
                    // up to index 4 showing tip5; the index has no upper limit here, so 5 or more
                    // changes no tip.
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
                col.gameObject.transform.GetComponent<BoxCollider2D>().enabled = false;

                if (Config.curScreenMode == ScreenMode.HomePage)
                {
                    ComponentFactory.boxHomepageManager.PositionRecovery();
                }
                else {
                    ComponentFactory.boxManager.PositionRecovery();
                }
            }
        }
    }
}
