/*
 * Manages one crawl run. A background STA thread calls the engine's Start with the given settings,
 * and the isRun flag and log messages bracket that call. Stop only raises the engine's Quit flag.
 * The private handlers pass log text and address lists straight on to ShowLog and OutMail, which
 * are raised without null checks, so both need subscribers.
 */
using MailSend.Spider.Core.Worker;
using System.Collections.Generic;
using System.Threading;

namespace MailSend.Spider.Core
{
    public class SpiderMag
    {

        private MailSend.Spider.Core.Worker.EngineSpider.Spider EngineSpider;


        /// <summary>
        /// True from just before the engine call until it returns; a Stop request does not clear
        /// it.
        /// </summary>
        private bool m_isRun = false;
        public bool isRun
        {
            get { return m_isRun; }
        }


        public event quaravel.AppMain.MainControl.UserTCollect.TShowLog ShowLog;

        public event quaravel.AppMain.MainControl.UserTCollect.TOutMail OutMail;

        private int StartId;//抓取开始位置

        /// <summary>
        /// 开始抓取
        /// </summary>
        public void Start(int StartIndex)
        {
            // Only records the start position; no thread is started here.
            StartId = StartIndex;
        }

       

       
        private void StartWorker(object p)
        {
            // STA is needed for clipboard use; background lets the process exit while a crawl is
            // still running.
            Thread t = new Thread(StartWorkerFunc)
            {
                ApartmentState = ApartmentState.STA,//使用剪切板需要
                IsBackground = true
            };
            t.Start(p);
        }

        private void StartWorkerFunc(object p)
        {
            m_isRun = true;
            ShowLog("开始抓取");
            if (EngineSpider != null)
            {
                // Runs synchronously on this worker thread; p must be a TEngineSetting or the cast
                // throws.
                EngineSpider.Start((MailSend.Spider.Core.TEngineSetting)p);
            }
            ShowLog("抓取完成");
            m_isRun = false;
        }

        /// <summary>
        /// 停止抓取
        /// </summary>
        public void Stop()
        {
            // Cooperative: the engine checks Quit itself, and this returns without waiting.
            if (EngineSpider != null)
                EngineSpider.Quit = true;
        }

        /// <summary>
        /// 抓取状态改变激活
        /// </summary>
        /// <param name="Run"></param>
        private void QQSpider_ChangeRun(bool Run)
        {
            if (Run)
            {
                m_isRun = true;
                ShowLog("开始抓取");
            }
            else
            {
                ShowLog("抓取完成");
                m_isRun = false;
            }
        }

        /// <summary>
        /// 日志
        /// </summary>
        /// <param name="Log"></param>
        private void Spider_ShowLog(string Log)
        {
            ShowLog(Log);
        }

        /// <summary>
        /// 写入邮箱
        /// </summary>
        /// <param name="AddressList"></param>
        private void Spider_OutMail(List<quaravel.PublicLib.Model> AddressList)
        {
            OutMail(AddressList);
        }
    }
}
