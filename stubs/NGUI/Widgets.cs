// NGUI 的替身（stand-in）：UIWidget、UILabel、UISprite、Localization。
// 只有 src/ 用到的成员；不绘制任何东西。
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = new Color(1f, 1f, 1f);

    public float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }
}

public class UILabel : UIWidget
{
    public string text = "";
    public Font trueTypeFont;
}

public class UISprite : UIWidget
{
}

/// <summary>
/// Keeps only the language name; NGUI's Localization also loads that language's text.
/// </summary>
public class Localization : MonoBehaviour
{
    public string startingLanguage;
}
