namespace quadaDex
{
    /// <summary>
    /// 树节点的附加信息(保存在节点Tag的xml中)：关键字、密码、允许的用户(分号分隔)
    /// </summary>
    public class clsNodeItem
    {
        /// <summary>
        /// These are the attribute names in a node's Tag XML. Changing one stops existing saved
        /// data from being read.
        /// </summary>
        public const string 字段Keys = "Keys";
        public const string 字段Pwd = "Pwd";
        public const string 字段AuthUser = "AuthUser";

        public string Keys { get; set; }
        public string Pwd { get; set; }
        public string AuthUser { get; set; }

        public clsNodeItem(string keys, string pwd, string authUser)
        {
            Keys = keys;
            Pwd = pwd;
            AuthUser = authUser;
        }
    }
}
