using Microsoft.Win32;

namespace quadaDex
{
    /// <summary>
    /// 注册表：开机启动
    /// </summary>
    public static class RyRegedit
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// 操作的根键
        /// </summary>
        public static RegistryHive RegRoot { get; set; } = RegistryHive.CurrentUser;

        private static RegistryKey Root
        {
            // The Default view follows the bitness of the running process.
            get { return RegistryKey.OpenBaseKey(RegRoot, RegistryView.Default); }
        }

        /// <summary>
        /// 开机启动项name的值是否为value
        /// </summary>
        public static bool IsAutoRun(string name, string value)
        {
            // OpenSubKey opens read-only and returns null when the key is missing. The compare is
            // exact and case-sensitive.
            using (RegistryKey key = Root.OpenSubKey(RunKey))
            {
                return key != null && (key.GetValue(name) as string) == value;
            }
        }

        /// <summary>
        /// 设置或取消开机启动
        /// </summary>
        public static bool SetAutoRun(bool autoRun, string name, string value)
        {
            try
            {
                // CreateSubKey opens the key for writing and creates it if absent. DeleteValue
                // with false does not throw when the value is already gone.
                using (RegistryKey key = Root.CreateSubKey(RunKey))
                {
                    if (autoRun) key.SetValue(name, value);
                    else key.DeleteValue(name, false);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
