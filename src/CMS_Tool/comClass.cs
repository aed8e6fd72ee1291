namespace CMS_Tool
{
    /// <summary>
    /// 全局共享数据：登录状态、站点域名、搜狗验证 Cookie、句子提示
    /// </summary>
    public static class comClass
    {
        public static bool Login = false;
        public static string Domain = "";
        public static string Sogou_cookie = "";
        public static string Sogou_r_value = "";
        public static string Juzis = "";
        public static string Selecttext = "";
    }
}
