// Stand-in for the outside picture-code recognition service that Main_GetCodeFromPictureUrlByAnti
// hands a picture to. That service can't be had here: this stand-in recognises nothing and returns
// an empty string, which the engine passes back to the rule as "no code".
namespace CollectionCore.Cls.Help
{
    public static class AntiCodeService
    {
        /// <summary>
        /// 识别验证图片 - 返回识别出的文字，识别不出返回空字符串
        /// </summary>
        public static string GetCode(byte[] btPicture, string sCdsName)
        {
            return "";
        }
    }
}
