using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.Enum;
using HtmlAgilityPack;

namespace CollectionInterFace.InterFace.V1
{
    /// <summary>
    /// 主接口文件
    /// </summary>
    public interface MainInterFace_V1
    {

        void Main_ReplaceIp();

        /// <summary>
        /// 获取网页XmlDocument对象实体类
        /// - 者|> 客户端无需再对网页进行解析 - 这里已经提供解析 请调用该函数 客户端X_Path也 无需在进行重复解析操作
        /// </summary>
        /// <param name="etUrl"></param>
        /// <returns></returns>
        HtmlNode Main_GetWebFileToHtmlNode(UrlEntity etUrl);

        /// <summary>
        /// 获取指定元素的值 //body/div[1]/...
        /// </summary>
        /// <param name="xn"></param>
        /// <param name="sXPath"></param>
        /// <returns></returns>
        string Main_GetElementDataToString(HtmlNode xn, string sXPath);

        /// <summary>
        /// 获取指定元素文本
        /// </summary>
        /// <param name="xn"></param>
        /// <param name="sXPath"></param>
        /// <returns></returns>
        string Main_GetElementTextToString(HtmlNode xn, string sXPath);

        /// <summary>
        /// 获取指定元素属性值 //body/div[1]/...@href
        /// </summary>
        /// <param name="xn"></param>
        /// <param name="sXPath"></param>
        /// <returns></returns>
        string Main_GetElementDataToString(HtmlNode xn, string sXPath, string sAttribute);

        /// <summary>
        /// 获取指定元素属性值文本
        /// </summary>
        /// <param name="xn"></param>
        /// <param name="sXPath"></param>
        /// <param name="sAttribute"></param>
        /// <returns></returns>
        string Main_GetElementTextToString(HtmlNode xn, string sXPath, string sAttribute);

        /// <summary>
        /// 异常信息处理
        /// </summary>
        /// <param name="ex"></param>
        void ErrorMessage(Exception ex);

        /// <summary>
        /// 主接口函数 打印错误日志
        /// </summary>
        /// <param name="sLog"></param>
        void Main_PrintLog(string sLog, MessageLevel messageLevel = MessageLevel.Standard);

        /// <summary>
        /// 从网址中获取参数及值 - 用于处理重定向网址后参数丢失问题
        /// </summary>
        /// <param name="sUrl">网址</param>
        /// <returns></returns>
        NameValueCollection Main_GetParameterByUrl(string sUrl);

        /// <summary>
        /// 根据店铺链接地址抓取店铺客服QQ - 只实现最后一位有效QQ
        /// </summary>
        /// <param name="xn"></param>
        /// <param name="sXPath"></param>
        /// <returns></returns>
        string Main_GetSimpleQQ(HtmlNode xn, string sXPath);

        /// <summary>
        /// Url 得到验证图片并识别 该方法将可能会替代Main_GetCodeFromPicture方法
        /// </summary>
        /// <param name="etUrl"></param>
        /// <param name="sCdsName"></param>
        /// <returns></returns>
        string Main_GetCodeFromPictureUrlByAnti(UrlEntity etUrl, string sCdsName);

        /// <summary>
        /// 执行Http得出文本
        /// </summary>
        /// <param name="etUrl"></param>
        /// <returns></returns>
        string Main_HttpGetText(UrlEntity etUrl);

        /// <summary>
        /// Url编码 - 
        /// 有些网址需要用到此编码
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        string Main_UrlEncoding(string sText, Encoding encoding);
        string Main_UrlEncoding(string sText);

        /// <summary>
        /// 截取字符串
        /// </summary>
        /// <param name="sStr"></param>
        /// <param name="sBeginTag"></param>
        /// <param name="sEndTag"></param>
        /// <returns></returns>
        string Main_CutText(string sStr, string sBeginTag, string sEndTag);

        /// <summary>
        /// 校验手机号码
        /// </summary>
        /// <param name="sPhone"></param>
        /// <returns></returns>
        bool Main_IsMobilePhone(string sPhone);

        /// <summary>
        /// 序列化方法 生成复杂对象
        /// </summary>
        object Main_JsonDeserializeObject(string sJson, Type type);

        /// <summary>
        /// 序列化 Object 变成 List<object>
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        object Main_JsonConvertObjectToObject(object obj, Type type);
        string Main_JsonSerializeObject(Object obj);

        /// <summary>
        /// 获取数据集
        /// </summary>
        /// <param name="btExcel"></param>
        /// <returns></returns>
        DataTable Main_GetDataTableByExcel(byte[] btExcel);
        DataTable Main_GetDataTableByExcel(Stream stExcel);
        DataTable Main_GetDataTableByExcel(string sExcelPath);

        void Main_AddSearchInfoEntity(string sSearchUrl);

        void Main_AddSearchInfoEntity(List<PointEntity> lstSearchInfo);

        void Main_AddCompanyInfoEntity(CompanyInfoEntity etCompanyInfo);

        void Main_AddCompanyInfoEntity(List<CompanyInfoEntity> lstCompanyInfo);

        PointDouble Main_LonLat2Mercator(PointDouble etPoint);

        PointDouble Main_Mercator2lonLat(PointDouble etPoint);

        long Main_GetCrc32ByString(string sString);

        CollectionPlanEntity Main_CollectionPlanEntity();

        List<SearchPlanEntity> Main_GetSearchPlanEntityByFalse();

    }
}
