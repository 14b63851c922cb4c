namespace quaravel.PublicLib
{
    /// <summary>
    /// 字符串处理
    /// </summary>
    public static class Charvar
    {
        /// <summary>
        /// 用分隔符连接字符串数组；IsQuotes为真时每项加双引号（"a","b"），空数组得到 ""
        /// </summary>
        public static string StringArrayJoin(string[] Values, string Separator, bool IsQuotes)
        {
            if (!IsQuotes) return string.Join(Separator, Values);
            return "\"" + string.Join("\"" + Separator + "\"", Values) + "\"";
        }
    }
}
