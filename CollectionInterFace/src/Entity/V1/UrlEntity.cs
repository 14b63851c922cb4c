/*
 * Describes one HTTP request for the main interface's fetch calls: the URL and its parsed Uri,
 * method, form encoding type, text encoding, parameters, headers, proxy, referer, cookies,
 * certificate, timeout and redirect flag. Setting HtParameter also sets the method, Post for a
 * dictionary and Get for null, so parameters must be set before any explicit SMethod override.
 * MethodClass and EnctypeClass hold the method names and content types compared against here. Copy
 * makes a shallow clone, so copies share the same dictionary, header table, proxy and cookie
 * container.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using CollectionInterFace.InterFace.V1;

namespace CollectionInterFace.Entity.V1
{
    /// <summary>
    /// Url请求实体类
    /// </summary>
    public  class UrlEntity
    {
        private string sUrl;
        /// <summary>
        /// Defaults to Get, so the empty-string branch in the SMethod getter is reached only when a
        /// caller sets "" explicitly.
        /// </summary>
        private string sMethod = MethodClass.sMethod_Get; 
        private string sEnctype = EnctypeClass.sEnctype_Default;
        private Encoding encoding = System.Text.Encoding.UTF8;
        private Dictionary<string, string> htParameter; 
        private Hashtable htAttribute;
        private WebProxy proxy;
        private string sReferer;
        private Uri uri;
        private CookieContainer cc;

        /// <summary>
        /// 页面缓存区大小  - 采集数据容器
        /// 2013-4-11 提速方式，数据量小时加大页面缓存区
        /// </summary>
        public int iPageBufferSize = 2;

        /// <summary>
        /// 发送间隔  - 采集数据时间容器
        /// 2013-4-12 防止过细 修改为2000
        /// </summary>
        public int iInterval = 2000;

        public MainInterFace_V1 mainClass;

        /// <summary>
        /// Defaults to 20000 and is read and written only through iTimeOut.
        /// </summary>
        private int ITimeOut=20000;

        /// <summary>
        /// 是否执行301重定向
        /// </summary>
        public bool AllowAutoRedirect = true;

        /// <summary>
        /// 链接超时时间
        /// </summary>
        public int iTimeOut
        {
            get { return ITimeOut; }
            set { ITimeOut = value; }
        }


        /// <summary>
        /// 网页编码
        /// </summary>
        public Encoding Encoding
        {
            get { return encoding; }
            set
            { 
                encoding = value;
            }
        }

        /// <summary>
        /// Keeps the main interface in the public mainClass field; the parameterless constructor
        /// leaves it null.
        /// </summary>
        public UrlEntity(MainInterFace_V1 _mainClass)
        {
            mainClass = _mainClass;
        }

        public UrlEntity()
        { 
        }

        /// <summary>
        /// 采集日记构造方法
        /// </summary>
        /// <returns></returns>
        public MessageEntity CreateMessage()
        {
            MessageEntity etMessage = new MessageEntity();
            return etMessage;
        }
        X509Certificate x509 = null;

        /// <summary>
        /// 证书
        /// </summary>
        public X509Certificate X509
        {
            get { return x509; }
            set { x509 = value; }
        }

        /// <summary>
        /// 当前网页的上个网页
        /// </summary>
        public string SReferer
        {
            get { return sReferer; }
            set { sReferer = value; }
        }

      

        /// <summary>
        /// 请求代理
        /// </summary>
        public WebProxy Proxy
        {
            get { return proxy; }
            set { proxy = value; }
        }

        /// <summary>
        /// 请求URL的实体对象
        /// </summary>
        public Uri Uri
        {
            get { return uri; }
        }



        /// <summary>
        /// 请求方式
        /// </summary>
        public string SMethod
        {
            get {

                // An empty method is derived: multipart/form-data gives Post, otherwise a non-null
                // parameter dictionary gives Post and none gives Get; with sMethod "", htParameter
                // null and the default enctype, the result is Get.
                if (sMethod == "")
                {
                    if (sEnctype == EnctypeClass.sEnctype_UpFile)
                    {
                        return MethodClass.sMethod_Post; 
                    }else
                    {
                        if (htParameter != null)
                        {
                            return MethodClass.sMethod_Post;
                        }else
                        {
                           return MethodClass.sMethod_Get;
                        } 
                    }
                }
                else
                {
                    return sMethod;
                }

           
            }
            set
            { 
                sMethod = value;
            }
        }

        

        /// <summary>
        /// 参数编码方式
        /// </summary>
        public string SEnctype
        {
            get {
                return sEnctype;
            }
            set
            {
                sEnctype = value; 
            }
        }

        /// <summary>
        /// Cookie容其  可共享
        /// </summary>
        public CookieContainer Cc
        {
            set { cc = value; }
            get { return cc; }
        }

        /// <summary>
        /// 请求的地址
        /// </summary>
        public string SUrl
        {
            get { return sUrl; }
            set
            {
               
            
                // The string is stored first, so a value that fails to parse still changes SUrl,
                // while the swallowed exception leaves Uri at its previous value, or null if it
                // was never set; setting "abc" gives SUrl "abc" and keeps the older Uri.
                try
                {
                    sUrl = value;
                    uri = new Uri(sUrl);
                }catch{}
             
                

            }
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        public Dictionary<string, string> HtParameter
        {
            get { return htParameter; }
            set {

                // Assigning any dictionary, even an empty one, forces Post, and assigning null
                // forces Get, overwriting any method set earlier.
                if (value != null)
                {
                    sMethod = MethodClass.sMethod_Post;
                }else
                {
                    sMethod = MethodClass.sMethod_Get;
                }
                htParameter = value; 
            }
        }

        /// <summary>
        /// 头部设置
        /// </summary>
        public Hashtable HtAttribute
        {
            get { return htAttribute; }
            set { htAttribute = value; }
        }

        /// <summary>
        /// 当前对象复制
        /// </summary>
        /// <returns></returns>
        public UrlEntity Copy()
        {
            // MemberwiseClone copies fields only, so changes to the shared parameter dictionary
            // made through one copy show in the other, while reassigning a property on one copy
            // does not affect the other.
            UrlEntity etUrl = (UrlEntity)this.MemberwiseClone();
            return etUrl;
        }

    }
     
    /// <summary>
    /// Method names held as static strings; SMethod returns these values when it derives a method.
    /// </summary>
    public static class MethodClass
    {
        /// <summary> 
        /// Post请求方式
        /// </summary>
        public static string sMethod_Post = "Post";

        /// <summary> 
        /// Get请求方式 
        /// </summary>
        public static string sMethod_Get = "Get";
    }

    /// <summary>
    /// Content type strings; the SMethod getter compares sEnctype with sEnctype_UpFile to choose
    /// Post.
    /// </summary>
    public static class EnctypeClass
    {            
        /// <summary>
        /// 网页默认格式
        /// </summary>
        public static string sEnctype_Default = "application/x-www-form-urlencoded";

        /// <summary>
        /// 网页上传文件格式
        /// </summary>
        public static string sEnctype_UpFile = "multipart/form-data";

        /// <summary>
        /// 网页纯文本格式
        /// </summary>
        public static string sEnctype_Text_Plain = "text/plain";
    } 
}
