/*
 * Result type of every SimpleLoginUtil call. Besides the execution code, it carries server time,
 * subscription status, verify code, token key, login UID, agent and device code strings, plus a
 * string-keyed dictionary of SoftPermEntity values. The constructor gives each string a non-null
 * start, empty except AgentID, and creates an empty dictionary, so a failed login returned before
 * any deserialization still has usable defaults.
 */
using System;
using System.Collections.Generic;
using PrinoVio.APISdk.EnumData;
using PrinoVio.Service;
using PrinoVio.APISdk;
namespace PrinoVio.APISdk.Model.UCenterOutput
{
    /// <summary>
    /// 功能：专门为客户端而构造的和客户端更新功能有关的返回给客户端的类
    /// </summary>
    public class OutputForUpdateAPI : OutputBase
    {
        public string ServerTime;
        public string SubscribeStatus;
        public string VerifyCode;
        public string Tokenkey;
        public string LoginUID;
        /// <summary>
        /// 最重要的，软件的权限都在这里
        /// </summary>
        public Dictionary<String, SoftPermEntity> SoftPerm;
        
        /// <summary>
        /// 所属代理
        /// </summary>
        public string AgentID;

        /// <summary>
        /// 设备码字段
        /// </summary>
        public string DeviceCode;

        public OutputForUpdateAPI()
        {
            this.ServerTime = "";
            this.SubscribeStatus = "";
            this.VerifyCode = "";
            this.Tokenkey = "";
            this.LoginUID = "";
            this.SoftPerm = new Dictionary<String, SoftPermEntity>();
            this.AgentID = RENSATRAStaticStore.ctlj5LLo4x13d724iSUA();
            this.DeviceCode = "";
        }
    }
}
