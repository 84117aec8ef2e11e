/*
 * Sets both tip labels on this screen to the Chinese or English font once in Start, based on the
 * starting language.
 */
using UnityEngine;

//默认过渡页
public class GuodNormalUI : MonoBehaviour {

    public Font chineseFont;
    public Font englishFont;
    public GameObject tips1;
    public GameObject tips2;

	// Use this for initialization
	void Start () {

        // Equals is case-sensitive, so only "Chinese" exactly picks chineseFont, and tips1 and
        // tips2 need UILabel components.
        if (ComponentFactory.localization.startingLanguage.Equals("Chinese"))
        {
            tips1.GetComponent<UILabel>().trueTypeFont = chineseFont;
            tips2.GetComponent<UILabel>().trueTypeFont = chineseFont;
   
        }
        else
        {
            tips1.GetComponent<UILabel>().trueTypeFont = englishFont;
            tips2.GetComponent<UILabel>().trueTypeFont = englishFont;    
        }
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
