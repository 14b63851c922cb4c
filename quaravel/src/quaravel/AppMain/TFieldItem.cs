namespace quaravel.AppMain
{
    /// <summary>
    /// 字段项目
    /// </summary>
    public class TFieldItem
    {
        /// <summary>
        /// 键值
        /// </summary>
        public string Key;
        /// <summary>
        /// 文本
        /// </summary>
        public string Text;

        /// <summary>
        /// 重写ToString
        /// </summary>
        /// <returns>输出文本</returns>
        public override string ToString()
        {
            // List and drop-down controls display this text, so a null Text shows as an empty
            // entry.
            return this.Text;
        }
    }
}
