/*
 * Picks the font for two tip labels once, in Start, from the localization's starting language.
 */
using UnityEngine;

//困难过渡页
public class GuodHardUI : MonoBehaviour {

    public Font chineseFont;
    public Font englishFont;
    public GameObject tips1;
    public GameObject tips2;

	// Use this for initialization
	void Start () {

        // Only the exact string "Chinese" selects chineseFont, and any other language gets
        // englishFont.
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
