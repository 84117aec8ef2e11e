// 测试的帮手：每个测试前把静态状态恢复成启动时的样子，建好示例的场景，再逐条运行命令。
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    private static Dictionary<FieldInfo, object> launch;

    public static void Launch(string language = "English", int width = 640, int height = 1136, bool isClearance = false)
    {
        PlayerLoop.Reset();
        //第一次记下启动时的值，以后每次都恢复
        if (launch == null)
        {
            launch = new Dictionary<FieldInfo, object>();
            foreach (System.Type type in new System.Type[] { typeof(Config), typeof(ComponentFactory) })
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public))
                {
                    launch[field] = field.GetValue(null);
                }
            }
        }
        foreach (KeyValuePair<FieldInfo, object> value in launch)
        {
            value.Key.SetValue(null, value.Value);
        }
        Config.scoreModel = new ScoreModel();
        if (isClearance)
        {
            PlayerPrefs.SetInt(ElementTag.IsClearance.ToString(), 1);
        }
        Screen.width = width;
        Screen.height = height;
        Scene.Build(language);
    }

    //运行命令，返回最后一条的输出
    public static string Do(params string[] lines)
    {
        string output = "";
        foreach (string line in lines)
        {
            output = Program.Command(line);
        }
        return output;
    }

    public static GameObject Find(string name)
    {
        return Program.Find(name, false);
    }

    public static T Get<T>(string name) where T : Component
    {
        return Find(name).GetComponent<T>();
    }

    public static string Text(string name)
    {
        return Get<UILabel>(name).text;
    }

    //吃了星星之后碰该层尽头的侧边，上一层并落在新一层的墙上；prefix 为 "Home" 时是主页
    public static void Up(string prefix)
    {
        Do("touch " + prefix + (Config.index % 2 == 0 ? "RightObj" : "LeftObj"));
        Do("touch " + prefix + (Config.index % 2 == 0 ? "LeftSide" : "RightSide"));
    }

    //主页上吃星星直到按钮出现，点它，再走出过渡页进入第 1 关
    public static void Start(string button)
    {
        Do("touch HomeStar");
        while (!Find(button).activeSelf)
        {
            Up("Home");
            Do("touch HomeStar");
        }
        Do("click " + button, "wait 0.1", "touch GuoduExit", "wait 0.6", "touch LeftSide");
    }
}
