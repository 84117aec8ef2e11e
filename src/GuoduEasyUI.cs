/*
 * Assigns chineseFont or englishFont to tips1 and tips2 in Start, depending on
 * ComponentFactory.localization.startingLanguage.
 */
using UnityEngine;

//简单过渡页
public class GuoduEasyUI : MonoBehaviour {
    public Font chineseFont;
    public Font englishFont;
    public GameObject tips1;
    public GameObject tips2;

    // Use this for initialization
    void Start()
    {

        // Nothing else in this class applies the font again, so the choice is made once, and an
        // unassigned tips object makes Start throw.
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
    void Update()
    {

    }
}
