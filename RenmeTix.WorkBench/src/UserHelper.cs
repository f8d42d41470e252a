/*
 * Keeps program-wide static fields for the current user's credentials, profile objects and chosen
 * practice skill, each empty or null until other code sets it.
 */
using MINOLIA.BANK.Core.Model;

namespace RenmeTix.WorkBench
{
    public class UserHelper
    {
        public static string UserName = string.Empty;
        public static string Password = string.Empty;
        /// <summary>
        /// Static, so the count lasts for the whole process and keeps its value until some code
        /// resets it.
        /// </summary>
        public static int TodayByteCout = 0;  /*播放次数个数*/

        /// <summary>
        /// 登录成功后用户服务返回的用户资料
        /// </summary>
        public static DRANOZA.User.Client.Model.UserInfo UserInfo = null;

        public static User user = null;

        public static string practiceSkillId = null;

        /// <summary>
        /// 练习技能的名称
        /// </summary>
        public static string practiceSkillname = null;
    }
}
