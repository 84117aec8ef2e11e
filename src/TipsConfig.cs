/*
 * Holds static Chinese text: hint lines for each level, game-over messages, and two death-count
 * templates that differ only in the width of the gap left for the count.
 */
using UnityEngine;

public class TipsConfig : MonoBehaviour {
    //定义每一关提示语句
    public static string[] level1 = new string[] {"吃掉星星才能通往下一层", "每层运动的方向是不一样的", "按任意地方跳过障碍物", "15关玩通后会打开隐藏关卡", "通关后别忘记用微信留住这一刻"};


    //Gameover提示语句
    public static string[] gameover_tips = new string[] {"少年你反应真慢你是在逗我呢么", "再接再厉还有97406人比你厉害", "大神啊我能够跪拜你么", "你这么厉害你妈妈知道么", "这反应是来自星星的你吧", "谁说你不是天才我就骂他 ！" };
    //死亡提示语句
    public static string gameover_tips2 = "死亡            次";
    public static string gameover_tips2_ori = "死亡         次";
}
