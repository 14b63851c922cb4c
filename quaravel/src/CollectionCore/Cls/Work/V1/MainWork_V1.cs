using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using CollectionCore.Cls.Help;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.Enum;
using CollectionInterFace.InterFace.V1;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CollectionCore.Cls.Work.V1
{
    /// <summary>
    /// 计划工作对象 - 一个计划一个，规则通过它(主接口)取网页、解析和上报数据，它按规则执行计划
    /// </summary>
    public class MainWork_V1 : MainInterFace_V1
    {
        private readonly CollectionManager manager;

        /// <summary>
        /// 采集计划
        /// </summary>
        public CollectionPlanEntity etPlan;

        private readonly object lockPlan = new object();

        /// <summary>
        /// 搜索页 及 已取得企业列表的搜索页Id
        /// </summary>
        private readonly List<SearchPlanEntity> lstSearchPlan = new List<SearchPlanEntity>();
        private readonly HashSet<string> htSearchPlanOk = new HashSet<string>();

        /// <summary>
        /// 待执行的搜索页、企业
        /// </summary>
        private readonly Queue<SearchPlanEntity> queueSearch = new Queue<SearchPlanEntity>();
        private readonly Queue<CompanyInfoEntity> queueCompany = new Queue<CompanyInfoEntity>();

        /// <summary>
        /// 企业网址去重 / Json企业标识去重
        /// </summary>
        private readonly HashSet<string> htCompanyUrl = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<long> htCrcJson = new HashSet<long>();

        /// <summary>
        /// 运行信号 - 暂停时复位
        /// </summary>
        private readonly ManualResetEvent evRun = new ManualResetEvent(true);

        /// <summary>
        /// 停止(终止/程序关闭)、已达上限(采集数量/强制时长)
        /// </summary>
        private volatile bool isStop = false;
        private volatile bool isFull = false;

        /// <summary>
        /// 正在取企业列表的线程数
        /// </summary>
        private int iSearchWorking = 0;

        /// <summary>
        /// 恢复的计划 - 开始时执行Rule_Contiune
        /// </summary>
        private bool isRecover = false;

        private DateTime dtRunTime;

        /// <summary>
        /// 当前线程在本企业/搜索页中取网页失败的次数
        /// </summary>
        [ThreadStatic]
        private static int iFetchError;

        /// <summary>
        /// 当前线程上次发送请求的时间
        /// </summary>
        [ThreadStatic]
        private static DateTime dtLastFetch;

        public MainWork_V1(CollectionManager _manager)
        {
            manager = _manager;
        }

        private CollectionCallBackInterFace_V1 callback
        {
            get { return manager.Configuration.callback; }
        }

        private RuleFileEntity etRuleFile
        {
            get { return etPlan.etPlanBase.etRuleFile; }
        }

        private RuleAdvancedEntity etAdvanced
        {
            get { return etRuleFile.etRuleAdvanced; }
        }

        private bool isSaveFile
        {
            get { return manager.Configuration.dataWorkMode != DataWorkMode.Memory; }
        }

        #region 计划执行

        /// <summary>
        /// 开始执行，暂停中的计划继续执行
        /// </summary>
        public void Start()
        {
            bool isResume = false;
            lock (lockPlan)
            {
                if (etPlan.thPlan != null && etPlan.thPlan.IsAlive && !isStop)
                {
                    etPlan.iPlanRunState = PlanRunState.Run_Run;
                    evRun.Set();
                    isResume = true;
                }
            }
            if (isResume)
            {
                try
                {
                    etPlan.rule.Rule_Contiune();
                }
                catch (Exception ex)
                {
                    ErrorMessage(ex);
                }
                return;
            }
            lock (lockPlan)
            {
                isStop = false;
                isFull = false;
                evRun.Set();
                etPlan.iPlanRunState = PlanRunState.Run_Run;
                dtRunTime = DateTime.Now;
                if (etPlan.dtBeginTime == DateTime.MinValue)
                    etPlan.dtBeginTime = dtRunTime;
                etPlan.thPlan = new Thread(Run) { IsBackground = true, Name = "Plan" + etPlan.iPlanId };
                etPlan.thPlan.Start();
            }
        }

        /// <summary>
        /// 暂停 - 正在采集的企业采集完后停下
        /// </summary>
        public void Pause()
        {
            lock (lockPlan)
            {
                if (etPlan.iPlanRunState != PlanRunState.Run_Run)
                    return;
                evRun.Reset();
                etPlan.iPlanRunState = PlanRunState.Over_Pause;
                etPlan.dtStopTime = DateTime.Now;
            }
            Save();
        }

        /// <summary>
        /// 停止线程并保存；isClose为真时计划终止，否则保留状态(程序关闭，下次启动恢复)
        /// </summary>
        public void Stop(bool isClose)
        {
            lock (lockPlan)
            {
                isStop = true;
                if (isClose)
                {
                    etPlan.iPlanRunState = PlanRunState.Over_Close;
                    etPlan.dtStopTime = DateTime.Now;
                }
                evRun.Set();
            }
            Save();
        }

        private void Run()
        {
            try
            {
                bool isContiune;
                lock (lockPlan)
                {
                    isContiune = isRecover;
                    isRecover = false;
                }
                etPlan.rule.Rule_Init();
                if (isContiune)
                    etPlan.rule.Rule_Contiune();
                if (!etPlan.isSearchOk)
                    SearchUrl();

                if (manager.Configuration.dataWorkMode == DataWorkMode.单线程)
                {
                    Work();
                }
                else
                {
                    int iThreadCount = etAdvanced.IMaxCollectionWorkThreadCount > 0 ? etAdvanced.IMaxCollectionWorkThreadCount : Math.Max(1, etAdvanced.ISpeedLevel);
                    List<Thread> lstThread = new List<Thread>();
                    for (int i = 0; i < iThreadCount; i++)
                    {
                        Thread th = new Thread(Work) { IsBackground = true, Name = "Plan" + etPlan.iPlanId + "-" + i };
                        lstThread.Add(th);
                        th.Start();
                    }
                    foreach (Thread th in lstThread)
                        th.Join();
                }
                if (isStop)
                    return;
                Complete(PlanRunState.Over_Complete);
            }
            catch (Exception ex)
            {
                ErrorMessage(ex);
                if (!isStop)
                    Complete(PlanRunState.Over_Error);
            }
            finally
            {
                manager.PlanEnd(this);
            }
        }

        /// <summary>
        /// 取搜索网址 - 每个网址成为一个搜索页
        /// </summary>
        private void SearchUrl()
        {
            SearchInfoEntity etSearchInfo = new SearchInfoEntity();
            etSearchInfo.etPlanBase = etPlan.etPlanBase;
            etSearchInfo.DefaultEncoding = etRuleFile.etRuleOther.encoding;
            iFetchError = 0;
            try
            {
                etPlan.rule.Rule_GetSearchUrlArray(etSearchInfo);
            }
            catch (Exception ex)
            {
                ErrorMessage(ex);
            }
            foreach (string sSearchUrl in etSearchInfo.lstSearchUrl)
                Main_AddSearchInfoEntity(sSearchUrl);
            lock (lockPlan)
            {
                etPlan.iEstimate_MaxDataCount = lstSearchPlan.Count * etRuleFile.etRuleOther.iEstimate_PageDataCount;
                etPlan.isSearchOk = true;
            }
            Main_PrintLog("搜索完毕，共" + etSearchInfo.lstSearchUrl.Count + "个搜索页");
            Save();
            if (callback != null)
                callback.SearchOk(etPlan);
        }

        /// <summary>
        /// 工作线程 - 先采集已有企业，没有时取下一个搜索页的企业列表
        /// </summary>
        private void Work()
        {
            while (WaitRun())
            {
                CompanyInfoEntity etCompany = null;
                SearchPlanEntity etSearchPlan = null;
                int iSearchThreadCount = etAdvanced.IMaxSearchWorkThreadCount > 0 ? etAdvanced.IMaxSearchWorkThreadCount : 1;
                lock (lockPlan)
                {
                    if (queueCompany.Count > 0)
                    {
                        etCompany = queueCompany.Dequeue();
                    }
                    else if (queueSearch.Count > 0 && iSearchWorking < iSearchThreadCount)
                    {
                        etSearchPlan = queueSearch.Dequeue();
                        iSearchWorking++;
                    }
                    else if (queueSearch.Count == 0 && iSearchWorking == 0)
                    {
                        return;
                    }
                }
                if (etCompany != null)
                {
                    CollectionCompany(etCompany);
                    Sleep(etAdvanced.iCollectionThreadSleepTime > 0 ? etAdvanced.iCollectionThreadSleepTime : etRuleFile.iCollectionThreadSleepTime);
                }
                else if (etSearchPlan != null)
                {
                    try
                    {
                        CollectionSearchPlan(etSearchPlan);
                    }
                    finally
                    {
                        lock (lockPlan) iSearchWorking--;
                    }
                    Sleep(etAdvanced.iSearchThreadSleepTime > 0 ? etAdvanced.iSearchThreadSleepTime : etRuleFile.iSearchThreadSleepTime);
                }
                else
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// 等待运行信号；停止或已达上限时返回false
        /// </summary>
        private bool WaitRun()
        {
            while (true)
            {
                if (manager.Configuration.isForceTimeSpanStop && etAdvanced.iForceRunTimeSpan > 0
                    && etPlan.iPlanRunState == PlanRunState.Run_Run
                    && (DateTime.Now - dtRunTime).TotalMinutes >= etAdvanced.iForceRunTimeSpan && !isFull)
                {
                    isFull = true;
                    Main_PrintLog("已达强制运行时长" + etAdvanced.iForceRunTimeSpan + "分钟，计划停止");
                }
                if (isStop || isFull)
                    return false;
                if (evRun.WaitOne(200))
                    return !(isStop || isFull);
            }
        }

        private static void Sleep(int iTime)
        {
            if (iTime > 0)
                Thread.Sleep(iTime);
        }

        /// <summary>
        /// 取一个搜索页的企业列表
        /// </summary>
        private void CollectionSearchPlan(SearchPlanEntity etSearchPlan)
        {
            iFetchError = 0;
            try
            {
                etPlan.rule.Rule_GetTaskUrlArray(etSearchPlan);
            }
            catch (Exception ex)
            {
                ErrorMessage(ex);
            }
            if (iFetchError > 0)
                Main_PrintLog("搜索页读取失败:" + etSearchPlan.sSearchUrl, MessageLevel.Error);
            int iCount = 0;
            lock (lockPlan)
            {
                foreach (string sUrl in etSearchPlan.lstCompanyUrl)
                {
                    if (string.IsNullOrWhiteSpace(sUrl) || !htCompanyUrl.Add(sUrl.Trim()))
                        continue;
                    CompanyInfoEntity etCompany = new CompanyInfoEntity(etSearchPlan.iSearchPageId);
                    etCompany.sCompanyUrl = sUrl.Trim();
                    etCompany.sSearchUrl = etSearchPlan.sSearchUrl;
                    etCompany.iPlanId = etPlan.iPlanId;
                    etPlan.htCompany[etCompany.iCompanyInfoId] = etCompany;
                    queueCompany.Enqueue(etCompany);
                    iCount++;
                }
                htSearchPlanOk.Add(etSearchPlan.iSearchPageId);
                UpdateCount();
            }
            if (callback != null)
                callback.CallBackCompanyCount(iCount, etPlan.iPlanId);
        }

        /// <summary>
        /// 采集一个企业: Init → Run → Complete，网页取不到或规则出错为Error
        /// </summary>
        private void CollectionCompany(CompanyInfoEntity etCompany)
        {
            lock (lockPlan)
            {
                etCompany.CompanyState = CompanyPlanState.Run;
                etCompany.dtBeginTime = DateTime.Now;
                etCompany.sProxyIp = etPlan.currentWebProxy == null || etPlan.currentWebProxy.Address == null ? "" : etPlan.currentWebProxy.Address.Authority;
            }
            iFetchError = 0;
            bool isOk;
            try
            {
                etPlan.rule.Rule_GetCompanyInfoEntity(etCompany);
                isOk = iFetchError == 0;
            }
            catch (Exception ex)
            {
                ErrorMessage(ex);
                isOk = false;
            }
            lock (lockPlan)
            {
                etCompany.dtEndTime = DateTime.Now;
                etCompany.CompanyState = isOk ? CompanyPlanState.Complete : CompanyPlanState.Error;
                UpdateCount();
                if (isOk && manager.Configuration.iCollectionMaxCount > 0 && etPlan.etCacheCount.iCompanyOkCount >= manager.Configuration.iCollectionMaxCount)
                    isFull = true;
            }
            if (isOk)
            {
                if (callback != null)
                    callback.AddCompanyInfo(etCompany);
            }
            else
            {
                Main_PrintLog("企业信息采集失败:" + etCompany.sCompanyUrl, MessageLevel.Error);
            }
        }

        /// <summary>
        /// 计划结束
        /// </summary>
        private void Complete(PlanRunState iState)
        {
            lock (lockPlan)
            {
                etPlan.iPlanRunState = iState;
                etPlan.isCompanyOk = iState == PlanRunState.Over_Complete;
                etPlan.dtEndTime = DateTime.Now;
            }
            Main_PrintLog("计划执行完毕，采集企业" + etPlan.etCacheCount.iCompanyOkCount + "家");
            Save();
            if (callback != null)
                callback.CollectionComplete(etPlan);
        }

        /// <summary>
        /// 计数 (调用时已锁定)
        /// </summary>
        private void UpdateCount()
        {
            CacheCountEntity etCount = etPlan.etCacheCount;
            etCount.iSearchCount = lstSearchPlan.Count;
            etCount.iSearchOkCount = htSearchPlanOk.Count;
            etCount.iCompanyCount = etPlan.htCompany.Count;
            int iOk = 0, iError = 0;
            foreach (CompanyInfoEntity etCompany in etPlan.htCompany.Values)
            {
                if (etCompany.CompanyState == CompanyPlanState.Complete) iOk++;
                else if (etCompany.CompanyState == CompanyPlanState.Error) iError++;
            }
            etCount.iCompanyOkCount = iOk;
            etCount.iCompanyErrorCount = iError;
        }

        #endregion

        #region 计划文件

        /// <summary>
        /// 保存计划文件 (Memory模式不保存)
        /// </summary>
        public void Save()
        {
            if (!isSaveFile)
                return;
            try
            {
                PlanFileEntity etFile = new PlanFileEntity();
                lock (lockPlan)
                {
                    etFile.iPlanId = etPlan.iPlanId;
                    etFile.sRuleName = etRuleFile.sRuleName;
                    etFile.etKeyWord = etPlan.etPlanBase.etKeyWord;
                    etFile.iPlanRunState = etPlan.iPlanRunState;
                    etFile.dtCreateTime = etPlan.dtCreateTime;
                    etFile.dtBeginTime = etPlan.dtBeginTime;
                    etFile.dtEndTime = etPlan.dtEndTime;
                    etFile.isSearchOk = etPlan.isSearchOk;
                    etFile.isCompanyOk = etPlan.isCompanyOk;
                    etFile.iEstimate_MaxDataCount = etPlan.iEstimate_MaxDataCount;
                    etFile.lstSearchPlan.AddRange(lstSearchPlan);
                    etFile.lstSearchPlanOk.AddRange(htSearchPlanOk);
                    etFile.lstCompany.AddRange(etPlan.htCompany.Values.Cast<CompanyInfoEntity>().OrderBy(c => c.dtCreateTime));
                    etPlan.iTimerCompanyCount = etPlan.htCompany.Count;
                    etPlan._iTimerCompanyCount = etPlan.etCacheCount.iCompanyOkCount;
                }
                PlanHelper.savePlan(etFile);
            }
            catch (Exception ex)
            {
                ErrorMessage(ex);
            }
        }

        /// <summary>
        /// 计划有变化(企业数量或完成数量)未保存
        /// </summary>
        public bool isChanged
        {
            get
            {
                lock (lockPlan)
                    return etPlan.iTimerCompanyCount != etPlan.htCompany.Count || etPlan._iTimerCompanyCount != etPlan.etCacheCount.iCompanyOkCount;
            }
        }

        /// <summary>
        /// 从计划文件恢复: 搜索页、企业(经Rule_OnRecoverAddCompany)；中断的企业重新采集
        /// </summary>
        public void Recover(PlanFileEntity etFile)
        {
            lock (lockPlan)
            {
                etPlan.dtCreateTime = etFile.dtCreateTime;
                etPlan.dtBeginTime = etFile.dtBeginTime;
                etPlan.dtEndTime = etFile.dtEndTime;
                etPlan.isSearchOk = etFile.isSearchOk;
                etPlan.isCompanyOk = etFile.isCompanyOk;
                etPlan.iEstimate_MaxDataCount = etFile.iEstimate_MaxDataCount;
                switch (etFile.iPlanRunState)
                {
                    case PlanRunState.Over_Complete:
                    case PlanRunState.Over_Close:
                    case PlanRunState.Over_Error:
                        etPlan.iPlanRunState = etFile.iPlanRunState;
                        break;
                    default:
                        etPlan.iPlanRunState = PlanRunState.Wait_Recover;
                        break;
                }
                foreach (string sId in etFile.lstSearchPlanOk)
                    htSearchPlanOk.Add(sId);
                foreach (SearchPlanEntity etSearchPlan in etFile.lstSearchPlan)
                {
                    lstSearchPlan.Add(etSearchPlan);
                    if (!htSearchPlanOk.Contains(etSearchPlan.iSearchPageId))
                        queueSearch.Enqueue(etSearchPlan);
                }
                isRecover = true;
            }
            List<CompanyInfoEntity> lstCallBack = new List<CompanyInfoEntity>();
            foreach (CompanyInfoEntity etSaved in etFile.lstCompany)
            {
                CompanyInfoEntity etCompany = etSaved;
                etCompany.iPlanId = etPlan.iPlanId;
                bool isAdd = true;
                try
                {
                    isAdd = etPlan.rule.Rule_OnRecoverAddCompany(etCompany);
                }
                catch (Exception ex)
                {
                    ErrorMessage(ex);
                }
                if (!isAdd)
                {
                    // 规则不要已保存的资料: 删除后重新采集
                    etCompany = new CompanyInfoEntity(etSaved.iSearchInfoId);
                    etCompany.sCompanyUrl = etSaved.sCompanyUrl;
                    etCompany.sSearchUrl = etSaved.sSearchUrl;
                    etCompany.iPlanId = etPlan.iPlanId;
                }
                if (etCompany.CompanyState == CompanyPlanState.Run)
                    etCompany.CompanyState = CompanyPlanState.Init;
                lock (lockPlan)
                {
                    etPlan.htCompany[etCompany.iCompanyInfoId] = etCompany;
                    if (!string.IsNullOrEmpty(etCompany.sCompanyUrl))
                        htCompanyUrl.Add(etCompany.sCompanyUrl.Trim());
                    if (etCompany.iCrcJsonBaseNumber != -1)
                        htCrcJson.Add(etCompany.iCrcJsonBaseNumber);
                    if (etCompany.CompanyState == CompanyPlanState.Init)
                        queueCompany.Enqueue(etCompany);
                }
                if (etCompany.CompanyState == CompanyPlanState.Complete)
                    lstCallBack.Add(etCompany);
            }
            lock (lockPlan)
            {
                UpdateCount();
                etPlan.iTimerCompanyCount = etPlan.htCompany.Count;
                etPlan._iTimerCompanyCount = etPlan.etCacheCount.iCompanyOkCount;
            }
            if (callback != null && etAdvanced.isRecoverCallBackAddCompanyInfo)
            {
                foreach (CompanyInfoEntity etCompany in lstCallBack)
                    callback.AddCompanyInfo(etCompany);
            }
        }

        #endregion

        #region MainInterFace_V1 成员

        /// <summary>
        /// 更换代理Ip - 回调ReplaceIp由界面更换currentWebProxy，没有可用代理时回调InputProxy
        /// </summary>
        public void Main_ReplaceIp()
        {
            etAdvanced.iReplaceCount++;
            Main_PrintLog("更换代理Ip，第" + etAdvanced.iReplaceCount + "次", MessageLevel.Wait);
            if (callback == null)
                return;
            callback.ReplaceIp(etPlan);
            if (etPlan.currentWebProxy == null)
                callback.InputProxy(etPlan);
        }

        public HtmlNode Main_GetWebFileToHtmlNode(UrlEntity etUrl)
        {
            string sHtml = Main_HttpGetText(etUrl);
            if (etAdvanced.IsReplaceOx00to0x20)
                sHtml = sHtml.Replace('\0', ' ');
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(sHtml);
            if (etAdvanced.IsDeleteScript)
            {
                HtmlNodeCollection lstScript = doc.DocumentNode.SelectNodes("//script");
                if (lstScript != null)
                {
                    foreach (HtmlNode xnScript in lstScript)
                        xnScript.Remove();
                }
            }
            return doc.DocumentNode;
        }

        /// <summary>
        /// 取网页文本 - 取不到时记日志并返回空字符串；网页含Ip替换列表中的文字时更换代理再取一次
        /// </summary>
        public string Main_HttpGetText(UrlEntity etUrl)
        {
            WaitInterval(etUrl.iInterval);
            WebProxy proxy = etPlan == null ? null : etPlan.currentWebProxy;
            try
            {
                byte[] btPage = WebHelper.GetBytes(etUrl, proxy);
                if (IsReplaceIp(etUrl, btPage))
                {
                    Main_ReplaceIp();
                    WaitInterval(etUrl.iInterval);
                    btPage = WebHelper.GetBytes(etUrl, etPlan.currentWebProxy);
                }
                return etUrl.Encoding.GetString(btPage);
            }
            catch (Exception ex)
            {
                iFetchError++;
                Main_PrintLog("网页获取失败:" + etUrl.SUrl + " " + ex.Message, MessageLevel.Error);
                WebException exWeb = ex as WebException;
                if (proxy != null && exWeb != null && exWeb.Response == null && callback != null)
                    callback.ErrorProxy(etPlan);
                return "";
            }
        }

        /// <summary>
        /// 同一线程两次请求至少相隔iInterval毫秒
        /// </summary>
        private static void WaitInterval(int iInterval)
        {
            double dWait = iInterval - (DateTime.Now - dtLastFetch).TotalMilliseconds;
            if (dWait > 0)
                Thread.Sleep((int)dWait);
            dtLastFetch = DateTime.Now;
        }

        private bool IsReplaceIp(UrlEntity etUrl, byte[] btPage)
        {
            if (etPlan == null || etAdvanced.lstReplaceIp == null)
                return false;
            foreach (ReplaceIpEntity etReplace in etAdvanced.lstReplaceIp)
            {
                if (string.IsNullOrEmpty(etReplace.sValue))
                    continue;
                if (!string.IsNullOrEmpty(etReplace.sKey) && etUrl.SUrl.IndexOf(etReplace.sKey, StringComparison.OrdinalIgnoreCase) < 0)
                    continue;
                if ((etReplace.encoding ?? etUrl.Encoding).GetString(btPage).Contains(etReplace.sValue))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 元素值: 第一个匹配元素的内容(去掉空白)；XPath以/@属性结尾时取属性；没有时返回空字符串
        /// </summary>
        public string Main_GetElementDataToString(HtmlNode xn, string sXPath)
        {
            string sAttribute;
            HtmlNode xnSelect = SelectNode(xn, sXPath, out sAttribute);
            if (xnSelect == null)
                return "";
            if (sAttribute != null)
                return xnSelect.GetAttributeValue(sAttribute, "");
            return Regex.Replace(xnSelect.InnerHtml, @"\s", "");
        }

        public string Main_GetElementTextToString(HtmlNode xn, string sXPath)
        {
            string sAttribute;
            HtmlNode xnSelect = SelectNode(xn, sXPath, out sAttribute);
            if (xnSelect == null)
                return "";
            if (sAttribute != null)
                return HtmlEntity.DeEntitize(xnSelect.GetAttributeValue(sAttribute, "")).Trim();
            return xnSelect.InnerText.Trim();
        }

        public string Main_GetElementDataToString(HtmlNode xn, string sXPath, string sAttribute)
        {
            string sTail;
            HtmlNode xnSelect = SelectNode(xn, sXPath, out sTail);
            return xnSelect == null ? "" : xnSelect.GetAttributeValue(sAttribute, "");
        }

        public string Main_GetElementTextToString(HtmlNode xn, string sXPath, string sAttribute)
        {
            string sTail;
            HtmlNode xnSelect = SelectNode(xn, sXPath, out sTail);
            return xnSelect == null ? "" : HtmlEntity.DeEntitize(xnSelect.GetAttributeValue(sAttribute, "")).Trim();
        }

        /// <summary>
        /// 第一个匹配元素；XPath以/@属性结尾时返回其元素并给出属性名
        /// </summary>
        private HtmlNode SelectNode(HtmlNode xn, string sXPath, out string sAttribute)
        {
            sAttribute = null;
            if (xn == null || string.IsNullOrWhiteSpace(sXPath))
                return null;
            sXPath = sXPath.Trim();
            Match m = Regex.Match(sXPath, @"^(.+)/@([\w\-:]+)$");
            if (m.Success)
            {
                sXPath = m.Groups[1].Value;
                sAttribute = m.Groups[2].Value;
            }
            try
            {
                return xn.SelectSingleNode(sXPath);
            }
            catch (Exception ex)
            {
                ErrorMessage(ex);
                return null;
            }
        }

        public void ErrorMessage(Exception ex)
        {
            Main_PrintLog(ex.GetType().Name + ": " + ex.Message, MessageLevel.Error);
        }

        public void Main_PrintLog(string sLog, MessageLevel messageLevel = MessageLevel.Standard)
        {
            MessageEntity etMessage = new MessageEntity();
            etMessage.iPlanId = etPlan == null ? 0 : etPlan.iPlanId;
            etMessage.sMessage = sLog;
            etMessage.messageLevel = messageLevel;
            if (manager.Configuration.isDebug)
                Console.WriteLine("[" + etMessage.iPlanId + "][" + messageLevel + "] " + sLog);
            if (callback != null)
                callback.ConsoleLog(etMessage);
        }

        public NameValueCollection Main_GetParameterByUrl(string sUrl)
        {
            int iIndex = (sUrl ?? "").IndexOf('?');
            return HttpUtility.ParseQueryString(iIndex < 0 ? "" : sUrl.Substring(iIndex + 1));
        }

        /// <summary>
        /// 匹配元素中最后一个有效QQ: 链接的uin=参数，没有时取文字中的号码
        /// </summary>
        public string Main_GetSimpleQQ(HtmlNode xn, string sXPath)
        {
            if (xn == null || string.IsNullOrWhiteSpace(sXPath))
                return "";
            HtmlNodeCollection lstNode;
            try
            {
                lstNode = xn.SelectNodes(sXPath.Trim());
            }
            catch (Exception ex)
            {
                ErrorMessage(ex);
                return "";
            }
            if (lstNode == null)
                return "";
            string sQQ = "";
            foreach (HtmlNode xnQQ in lstNode)
            {
                MatchCollection lstMatch = Regex.Matches(xnQQ.OuterHtml, @"uin=(\d{5,12})", RegexOptions.IgnoreCase);
                if (lstMatch.Count > 0)
                {
                    sQQ = lstMatch[lstMatch.Count - 1].Groups[1].Value;
                    continue;
                }
                lstMatch = Regex.Matches(xnQQ.InnerText, @"[1-9]\d{4,11}");
                if (lstMatch.Count > 0)
                    sQQ = lstMatch[lstMatch.Count - 1].Value;
            }
            return sQQ;
        }

        /// <summary>
        /// 取验证图片交给识别服务 (识别服务见AntiCodeService)
        /// </summary>
        public string Main_GetCodeFromPictureUrlByAnti(UrlEntity etUrl, string sCdsName)
        {
            try
            {
                return AntiCodeService.GetCode(WebHelper.GetBytes(etUrl, etPlan == null ? null : etPlan.currentWebProxy), sCdsName);
            }
            catch (Exception ex)
            {
                ErrorMessage(ex);
                return "";
            }
        }

        /// <summary>
        /// Url编码 (大写十六进制)
        /// </summary>
        public string Main_UrlEncoding(string sText, Encoding encoding)
        {
            return Regex.Replace(HttpUtility.UrlEncode(sText ?? "", encoding), "%[0-9a-f]{2}", m => m.Value.ToUpperInvariant());
        }

        /// <summary>
        /// Url编码 - 规则当前编码
        /// </summary>
        public string Main_UrlEncoding(string sText)
        {
            Encoding encoding = etPlan == null ? null : etRuleFile.etRuleOther.encoding;
            return Main_UrlEncoding(sText, encoding ?? Encoding.UTF8);
        }

        /// <summary>
        /// 截取sBeginTag与其后第一个sEndTag之间的文字，找不到时返回null
        /// </summary>
        public string Main_CutText(string sStr, string sBeginTag, string sEndTag)
        {
            if (sStr == null)
                return null;
            int iBegin = 0;
            if (!string.IsNullOrEmpty(sBeginTag))
            {
                iBegin = sStr.IndexOf(sBeginTag, StringComparison.Ordinal);
                if (iBegin < 0)
                    return null;
                iBegin += sBeginTag.Length;
            }
            if (string.IsNullOrEmpty(sEndTag))
                return sStr.Substring(iBegin);
            int iEnd = sStr.IndexOf(sEndTag, iBegin, StringComparison.Ordinal);
            if (iEnd < 0)
                return null;
            return sStr.Substring(iBegin, iEnd - iBegin);
        }

        /// <summary>
        /// 手机号码 1[3-9]开头的11位
        /// </summary>
        public bool Main_IsMobilePhone(string sPhone)
        {
            return sPhone != null && Regex.IsMatch(sPhone.Trim(), @"^1[3-9]\d{9}$");
        }

        public object Main_JsonDeserializeObject(string sJson, Type type)
        {
            return JsonConvert.DeserializeObject(sJson, type);
        }

        public object Main_JsonConvertObjectToObject(object obj, Type type)
        {
            return obj == null ? null : JToken.FromObject(obj).ToObject(type);
        }

        public string Main_JsonSerializeObject(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public DataTable Main_GetDataTableByExcel(byte[] btExcel)
        {
            using (MemoryStream ms = new MemoryStream(btExcel))
                return ExcelHelper.GetDataTable(ms);
        }

        public DataTable Main_GetDataTableByExcel(Stream stExcel)
        {
            return ExcelHelper.GetDataTable(stExcel);
        }

        public DataTable Main_GetDataTableByExcel(string sExcelPath)
        {
            using (FileStream fs = File.Open(sExcelPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return ExcelHelper.GetDataTable(fs);
        }

        /// <summary>
        /// 添加搜索页
        /// </summary>
        public void Main_AddSearchInfoEntity(string sSearchUrl)
        {
            SearchPlanEntity etSearchPlan = new SearchPlanEntity();
            etSearchPlan.sSearchUrl = sSearchUrl;
            lock (lockPlan)
            {
                lstSearchPlan.Add(etSearchPlan);
                queueSearch.Enqueue(etSearchPlan);
                UpdateCount();
            }
            if (callback != null)
                callback.AddSearchInfo(etPlan.iPlanId);
        }

        /// <summary>
        /// 添加搜索页 - 每个坐标区域的坐标串为一个搜索页
        /// </summary>
        public void Main_AddSearchInfoEntity(List<PointEntity> lstSearchInfo)
        {
            foreach (PointEntity etPoint in lstSearchInfo)
                Main_AddSearchInfoEntity(etPoint.sPointString);
        }

        /// <summary>
        /// 规则直接上报采集好的企业 (同一Json标识只收一次)
        /// </summary>
        public void Main_AddCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            if (AddCompany(etCompanyInfo) && callback != null)
                callback.AddCompanyInfo(etCompanyInfo);
        }

        public void Main_AddCompanyInfoEntity(List<CompanyInfoEntity> lstCompanyInfo)
        {
            List<CompanyInfoEntity> lstAdd = lstCompanyInfo.Where(AddCompany).ToList();
            if (callback != null)
                callback.AddCompanyInfo(lstAdd, etPlan.iPlanId);
        }

        private bool AddCompany(CompanyInfoEntity etCompanyInfo)
        {
            lock (lockPlan)
            {
                if (etCompanyInfo.iCrcJsonBaseNumber != -1 && !htCrcJson.Add(etCompanyInfo.iCrcJsonBaseNumber))
                    return false;
                etCompanyInfo.iPlanId = etPlan.iPlanId;
                etCompanyInfo.CompanyState = CompanyPlanState.Complete;
                if (etCompanyInfo.dtEndTime == DateTime.MinValue)
                    etCompanyInfo.dtEndTime = DateTime.Now;
                etPlan.htCompany[etCompanyInfo.iCompanyInfoId] = etCompanyInfo;
                UpdateCount();
                return true;
            }
        }

        /// <summary>
        /// 经纬度 → 墨卡托
        /// </summary>
        public PointDouble Main_LonLat2Mercator(PointDouble etPoint)
        {
            PointDouble etMercator = new PointDouble();
            etMercator.X = etPoint.X * 20037508.34 / 180;
            double y = Math.Log(Math.Tan((90 + etPoint.Y) * Math.PI / 360)) / (Math.PI / 180);
            etMercator.Y = y * 20037508.34 / 180;
            return etMercator;
        }

        /// <summary>
        /// 墨卡托 → 经纬度
        /// </summary>
        public PointDouble Main_Mercator2lonLat(PointDouble etPoint)
        {
            PointDouble etLonLat = new PointDouble();
            etLonLat.X = etPoint.X / 20037508.34 * 180;
            double y = etPoint.Y / 20037508.34 * 180;
            etLonLat.Y = 180 / Math.PI * (2 * Math.Atan(Math.Exp(y * Math.PI / 180)) - Math.PI / 2);
            return etLonLat;
        }

        private static uint[] lstCrcTable;

        /// <summary>
        /// CRC32 (UTF-8)
        /// </summary>
        public long Main_GetCrc32ByString(string sString)
        {
            if (lstCrcTable == null)
            {
                uint[] lstTable = new uint[256];
                for (uint i = 0; i < 256; i++)
                {
                    uint c = i;
                    for (int k = 0; k < 8; k++)
                        c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                    lstTable[i] = c;
                }
                lstCrcTable = lstTable;
            }
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(sString ?? ""))
                crc = lstCrcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFF;
        }

        public CollectionPlanEntity Main_CollectionPlanEntity()
        {
            return etPlan;
        }

        /// <summary>
        /// 还没取得企业列表的搜索页
        /// </summary>
        public List<SearchPlanEntity> Main_GetSearchPlanEntityByFalse()
        {
            lock (lockPlan)
                return lstSearchPlan.Where(s => !htSearchPlanOk.Contains(s.iSearchPageId)).ToList();
        }

        #endregion
    }
}
