/*
 * Restores a level layout when Init is called: reactivates stars and small boxes, shows only the
 * first tip, moves blocks back to set heights or x positions, and re-arms every DownTrigger. A
 * null array is skipped and an empty one does nothing.
 */
using UnityEngine;

public class InitComponent : MonoBehaviour
{
    public GameObject[] stars;
    public GameObject[] smallbox;

    public GameObject[] tips;

    public GameObject[] blockObjs1;
    public GameObject[] blockObjs2;
    public GameObject[] blockObjs;

    public GameObject[] blockObjXs;

    public GameObject[] downTriggers;

    public float[] heights;

    public float[] positionX;

    public float height1;
    public float height2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Init() {
        if (stars != null)
        {
            for (int i = 0; i < stars.Length; i++)
            {
                stars[i].SetActive(true);
            }
        }

        if (smallbox != null)
        {
            for (int i = 0; i < smallbox.Length; i++)
            {
                smallbox[i].SetActive(true);
            }
        }

        if (tips != null) {
            for (int i = 0; i < tips.Length; i++)
            {
                // Index 0 is the first tip and all others are hidden, so the tip sequence driven
                // by the side triggers starts over.
                if (i == 0)
                {
                    tips[i].SetActive(true);
                }
                else {
                    tips[i].SetActive(false);
                }
            }
        }

        if (blockObjs1 != null)
        {
            for (int i = 0; i < blockObjs1.Length; i++)
            {
                // All of blockObjs1 take height1 and all of blockObjs2 take height2; only y
                // changes, x and z are kept.
                blockObjs1[i].transform.localPosition = new Vector3(blockObjs1[i].transform.localPosition.x, height1, blockObjs1[i].transform.localPosition.z);
            }
        }

        if (blockObjs2 != null)
        {
            for (int i = 0; i < blockObjs2.Length; i++)
            {
                blockObjs2[i].transform.localPosition = new Vector3(blockObjs2[i].transform.localPosition.x, height2, blockObjs2[i].transform.localPosition.z);
            }
        }

        if (blockObjs != null) {
            for (int i = 0; i < blockObjs.Length; i++)
            {
                // heights is read with the same index as blockObjs, so it needs at least as many
                // entries; blockObjs[2] takes heights[2].
                blockObjs[i].transform.localPosition = new Vector3(blockObjs[i].transform.localPosition.x, heights[i], blockObjs[i].transform.localPosition.z);
            }
        }

        if (blockObjXs != null) {
            for (int i = 0; i < blockObjXs.Length; i++)
            {
                // positionX pairs with blockObjXs the same way, replacing x only.
                blockObjXs[i].transform.localPosition = new Vector3(positionX[i], blockObjXs[i].transform.localPosition.y, blockObjXs[i].transform.localPosition.z);
            }
        }

        if (downTriggers != null) {
            for (int i = 0; i < downTriggers.Length; i++)
            {
                // Resetting isFirst lets each DownTrigger lower its blocks again on the next
                // entry.
                downTriggers[i].GetComponent<DownTrigger>().isFirst = true;
            }
        }
    }

}
