namespace DorvaTor.Utility
{
    /// <summary>
    /// SQL 语句辅助
    /// </summary>
    public static class SqlFunction
    {
        /// <summary>
        /// 过滤拼入 SQL 字符串常量的值：单引号写成两个
        /// </summary>
        public static string SqlFilterString(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return value.Replace("'", "''");
        }
    }
}
