/*
 * On the first RoleTrigger entry, enables every block's collider and lowers each block by offsetY;
 * blocks carrying BoxMove then begin sliding. isFirst stops repeats until InitComponent sets it
 * back.
 */
using UnityEngine;
using System.Collections;

public class DownTrigger : MonoBehaviour
{
    public GameObject[] blockObjs;

    public float offsetY = 151.28f;

    public bool isFirst = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals(ElementTag.RoleTrigger.ToString()) && isFirst)
        {
            for (int i = 0; i < blockObjs.Length; i++)
            {
                blockObjs[i].GetComponent<BoxCollider2D>().enabled = true;
                StartCoroutine(DownBlock(blockObjs[i]));
            }

            isFirst = false;
        }
    }

    IEnumerator DownBlock(GameObject blockObj)
    {
        TweenPosition.Begin(blockObj, .3f, new Vector3(blockObj.transform.localPosition.x, blockObj.transform.localPosition.y - offsetY, blockObj.transform.localPosition.z));
        // Waits the same 0.3 s as the tween so the slide begins after the drop ends.
        yield return new WaitForSeconds(.3f);
        if (blockObj.GetComponent<BoxMove>() != null)
        {
            blockObj.GetComponent<BoxMove>().StartMove();
        }
    }

}
