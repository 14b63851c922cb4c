using System;
using System.Collections.Generic;

namespace MailSend.Spider.Core
{
    /// <summary>
    /// 网站搜索设置
    /// </summary>
    public struct TEngineSetting
    {
        /// <summary>
        /// 搜索关键词(多个时用#号隔开)
        /// </summary>
        public string KeyWord;
        /// <summary>
        /// 线程数量
        /// </summary>
        public int ThreadNum;
        /// <summary>
        /// 搜索深度
        /// </summary>
        public int Depth;
        /// <summary>
        /// 每页显示数
        /// </summary>
        public int HowNum;
        /// <summary>
        /// 搜索几页时停止
        /// </summary>
        public int StopNum;
        /// <summary>
        /// 是否检测手机号码
        /// </summary>
        public Boolean CheckPhone;
        /// <summary>
        /// 是否检测邮箱
        /// </summary>
        public Boolean CheckEmail;
        /// <summary>
        /// 是否检测电话号码
        /// </summary>
        public Boolean CheckTEL;
        /// <summary>
        /// 电话号码检测模式(住宅电话/全部)
        /// </summary>
        public Boolean CheckTEL2;
        /// <summary>
        /// 是否检测QQ
        /// </summary>
        public Boolean ChenkQQ;
        /// <summary>
        /// 是否检测工商营业执照
        /// </summary>
        public Boolean CehckCreat;
        /// <summary>
        /// 现成数量
        /// </summary>
        public int ThreadFunNum;
        /// <summary>
        /// 待抓取的网址队列
        /// </summary>
        public List<quaravel.PublicLib.MsgUrl> ListUrlAddress;
    }

    /// <summary>
    /// 网易博客搜索设置
    /// </summary>
    public struct TNetEaseBlogSetting
    {
        /// <summary>
        /// 年龄段
        /// </summary>
        public string agerg_F, agerg_T;
        /// <summary>
        /// 地区
        /// </summary>
        public string province, city;
        /// <summary>
        /// 性别
        /// </summary>
        public string sex;
    }

    /// <summary>
    /// QQ群搜索设置
    /// </summary>
    public struct TQQBBSSetting
    {
        /// <summary>
        /// 页码数
        /// </summary>
        public int PageNum;
        /// <summary>
        /// 站点域名
        /// </summary>
        public string SiteDomain;
        /// <summary>
        /// 分类ID
        /// </summary>
        public string SortID;
        /// <summary>
        /// 线程数量
        /// </summary>
        public int ThreadNum;
    }

    /// <summary>
    /// Qzone资料采集
    /// </summary>
    public struct TQzoneSetting
    {
        /// <summary>
        /// 博客访客、博客订阅者、空间访客
        /// </summary>
        public Boolean BlogInteractive;
        /// <summary>
        /// 博客评论
        /// </summary>
        public Boolean BlogComment;
        /// <summary>
        /// 留言评论
        /// </summary>
        public Boolean Comment;
        /// <summary>
        /// Excavator
        /// </summary>
        public Boolean Excavator;
        /// <summary>
        /// 用户QQ号列表
        /// </summary>
        public List<string> QQList;
        /// <summary>
        /// 线程数量
        /// </summary>
        public int ThreadNum;
        /// <summary>
        /// 说说评论
        /// </summary>
        public Boolean TaoTao;
    }
}
