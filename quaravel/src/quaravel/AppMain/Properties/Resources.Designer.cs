namespace quaravel.AppMain.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// 程序的图片资源（Resources.resx，占位图片）。
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("quaravel.AppMain.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, Culture);
        }

        /// <summary>选中的导航按钮背景</summary>
        internal static Bitmap bg { get { return GetBitmap("bg"); } }

        internal static Bitmap TabImage7 { get { return GetBitmap("TabImage7"); } }

        internal static Bitmap mobile { get { return GetBitmap("mobile"); } }

        internal static Bitmap Gps { get { return GetBitmap("Gps"); } }

        internal static Bitmap tuijian { get { return GetBitmap("tuijian"); } }

        /// <summary>尾页</summary>
        internal static Bitmap end { get { return GetBitmap("end"); } }

        /// <summary>下一页</summary>
        internal static Bitmap next { get { return GetBitmap("next"); } }

        /// <summary>上一页</summary>
        internal static Bitmap pre { get { return GetBitmap("pre"); } }

        /// <summary>首页</summary>
        internal static Bitmap first { get { return GetBitmap("first"); } }
    }
}
