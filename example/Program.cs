// 代替 Unity 启动游戏：建好场景，按帧运行，从标准输入一行一条地读入用户的输入和物理的接触，
// 每条命令后打印一行状态。参数：开始的语言（默认 English），以及可选的屏幕宽和高。
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        string language = args.Length > 0 ? args[0] : "English";
        // Width and height are read only when at least three arguments are given, so a lone second
        // argument is ignored and the screen stays 640 by 1136.
        Screen.width = args.Length > 2 ? int.Parse(args[1]) : 640;
        Screen.height = args.Length > 2 ? int.Parse(args[2]) : 1136;
        // Build has to run before the first Status call, since Status reads Scene.homeBox and
        // Scene.box.
        Scene.Build(language);
        Console.WriteLine(Status());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped silently, with no echo and no
            // status line.
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line);
            // Any exception from a command, such as a bad number, becomes one "error:" line; the
            // loop goes on and the status line is still printed.
            try
            {
                string output = Command(line);
                if (output.Length > 0)
                {
                    Console.WriteLine(output);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
            }
            Console.WriteLine(Status());
        }
    }

    //运行一条命令，返回要打印的内容（状态行除外）
    public static string Command(string line)
    {
        // Splits at most once, so "tap 100 200" gives the word "tap" and the argument "100 200";
        // words[0] always exists because empty lines never get here.
        string[] words = line.Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "wait":
                // With no number, Number("") throws a FormatException, which Main reports as an
                // error.
                PlayerLoop.Run(Number(argument));
                return "";
            case "tap":
                string[] point = argument.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Exactly two numbers tap that point; any other count taps the centre, e.g. (320,
                // 568) at the default size.
                PlayerLoop.Tap(point.Length == 2 ? new Vector3(Number(point[0]), Number(point[1]), 0f) : new Vector3(Screen.width / 2f, Screen.height / 2f, 0f));
                return "";
            case "space":
                PlayerLoop.Space();
                return "";
            case "touch":
            case "leave":
                // Only GamePlay uses the gameplay box's trigger; HomePage and GameOver both look
                // for the home box's trigger.
                ElementTag roleTag = Config.curScreenMode == ScreenMode.GamePlay ? ElementTag.RoleTrigger : ElementTag.RoleHomeTrigger;
                GameObject role = GameObject.FindGameObjectWithTag(roleTag.ToString());
                GameObject other = Find(argument, true);
                if (role == null || other == null)
                {
                    return "no active " + (role == null ? roleTag.ToString() : argument);
                }
                return PlayerLoop.Contact(role, other, words[0] == "touch") ? "" : "no contact: a collider is off";
            case "click":
                GameObject button = Find(argument, true);
                if (button == null)
                {
                    return "no active " + argument;
                }
                //和 NGUI 的 UIButtonMessage 一样，把 OnClick 发给按钮所在界面的脚本
                Transform target = button.transform.parent;
                // Climbs from the button's parent to the first ancestor with any script, e.g.
                // NewBtn under HomePage reaches HomePageUI; if none is found the walk reaches null
                // and the resulting exception is reported by Main.
                while (target.GetComponent<MonoBehaviour>() == null)
                {
                    target = target.parent;
                }
                PlayerLoop.Frame(delegate { target.gameObject.SendMessage("OnClick", button); });
                return "";
            case "show":
                return Show(argument);
            case "prefs":
                // Missing keys read as 0; the key names are the ElementTag names.
                return "Level " + PlayerPrefs.GetInt(ElementTag.Level.ToString(), 0)
                    + " DeadTotalCount " + PlayerPrefs.GetInt(ElementTag.DeadTotalCount.ToString(), 0)
                    + " JumpTotalCount " + PlayerPrefs.GetInt(ElementTag.JumpTotalCount.ToString(), 0)
                    + " IsClearance " + PlayerPrefs.GetInt(ElementTag.IsClearance.ToString(), 0);
        }
        return "unknown command: " + words[0];
    }

    //同名时取第一个激活的；activeOnly 为 false 时没有激活的就取第一个
    public static GameObject Find(string name, bool activeOnly)
    {
        // Objects are visited in PlayerLoop.All order; with no match at all the result is null.
        GameObject found = null;
        foreach (GameObject gameObject in PlayerLoop.All())
        {
            if (gameObject.name == name)
            {
                if (gameObject.activeInHierarchy)
                {
                    return gameObject;
                }
                if (found == null && !activeOnly)
                {
                    found = gameObject;
                }
            }
        }
        return found;
    }

    private static string Show(string name)
    {
        // Inactive objects are still found here, so a hidden object such as PauseUI shows as
        // "inactive" rather than "no PauseUI".
        GameObject gameObject = Find(name, false);
        if (gameObject == null)
        {
            return "no " + name;
        }
        StringBuilder text = new StringBuilder(name);
        text.Append(gameObject.activeInHierarchy ? " active" : " inactive");
        text.Append(" at " + Point(gameObject.transform.localPosition));
        UILabel label = gameObject.GetComponent<UILabel>();
        if (label != null)
        {
            text.Append(" text \"" + label.text + "\" font " + (label.trueTypeFont != null ? label.trueTypeFont.name : "none") + (label.enabled ? "" : " (disabled)"));
        }
        UISprite sprite = gameObject.GetComponent<UISprite>();
        if (sprite != null)
        {
            text.Append(" colour (" + Format(sprite.color.r) + ", " + Format(sprite.color.g) + ", " + Format(sprite.color.b) + ", " + Format(sprite.color.a) + ")");
        }
        Collider2D collider = gameObject.GetComponent<Collider2D>();
        if (collider != null)
        {
            text.Append(collider.enabled ? " collider on" : " collider off");
        }
        return text.ToString();
    }

    //时间、界面、难度、关卡、层、deadCount、jumpCount、方块的局部位置和 speedUp
    public static string Status()
    {
        bool home = Config.curScreenMode == ScreenMode.HomePage;
        GameObject box = home ? Scene.homeBox : Scene.box;
        // GameOver mode counts as not home, so it reports the gameplay box and its BoxManager.
        float speedUp = home ? box.GetComponent<BoxHomepageManager>().speedUp : box.GetComponent<BoxManager>().speedUp;
        // The saved Level is zero-based, so a stored 0 prints as "level 1/15"; time has two
        // decimals.
        return "[" + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + "s] " + Config.curScreenMode + " " + Config.curGameLevel
            + " level " + (PlayerPrefs.GetInt(ElementTag.Level.ToString(), 0) + 1) + "/15 floor " + Config.index
            + " dead " + Config.scoreModel.deadCount + " jumps " + Config.scoreModel.jumpCount
            + " box " + Point(box.transform.localPosition) + " speed " + Format(speedUp);
    }

    private static string Point(Vector3 point)
    {
        // Only x and y, with one decimal; the invariant culture keeps "." as the decimal point on
        // every machine.
        return "(" + point.x.ToString("0.0", CultureInfo.InvariantCulture) + ", " + point.y.ToString("0.0", CultureInfo.InvariantCulture) + ")";
    }

    private static string Format(float value)
    {
        // Up to three decimals with trailing zeros dropped: 0.5 gives "0.5", 2 gives "2", 0.12345
        // gives "0.123".
        return value.ToString("0.###", CultureInfo.InvariantCulture);
    }

    private static float Number(string text)
    {
        // Also invariant culture; an empty or non-numeric text throws.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }
}
