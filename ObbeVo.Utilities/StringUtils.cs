namespace ObbeVo.Utilities
{
    public static class StringUtils
    {
        /// <summary>
        /// Makes a relative file name safe: each character a Windows file name cannot hold becomes
        /// "_". The backslash between subfolders stays.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            char[] chars = fileName.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] < ' ' || "<>:\"/|?*".IndexOf(chars[i]) >= 0)
                {
                    chars[i] = '_';
                }
            }
            return new string(chars);
        }
    }
}
