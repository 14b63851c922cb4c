/*
 * Fetches an announcement from the service and parses it into OutputForAnnounce. The ID-based
 * overload checks the soft ID, builds the URL under PublicConst.GetHostDomainUrl() and hands it to
 * the URL-based overload, which sends the GET and maps an empty body by HTTP status, a body
 * without RespCode, and parse failures to ExcuteCode values.
 */
using System;
using PrinoVio.APISdk.Utils;
using PrinoVio.APISdk.Model;
using PrinoVio.APISdk.Model.UCenterOutput;
using PrinoVio.APISdk.EnumData;
using System.Net;
using System.Runtime.CompilerServices;

namespace PrinoVio.APISdk.ServiceAPI
{
    public class AnnounceUtil
    {
        /// <summary>
        /// Takes a complete URL and does no check on it. Success returns the parsed object; each
        /// failure returns outputInfo with only ExcuteCode set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OutputForAnnounce GetAnnounce(string sUrl)
        {
            OutputForAnnounce outputInfo = new OutputForAnnounce() as OutputForAnnounce;

            ResponseResult rr = HttpRequestTools.SendRequestByGet(sUrl, 15, true);
            // The status is examined only for an empty body; 302, 404, 503 and 408 each get their
            // own code, any other status the general request exception.
            if (string.IsNullOrEmpty(rr.ResponseData))
            {
                if (rr.CurrHttpStatuCode == HttpStatusCode.Found)
                {
                    outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIRedirect;
                    return outputInfo;
                }
                else if (rr.CurrHttpStatuCode == HttpStatusCode.NotFound)
                {
                    outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPINotFound;
                    return outputInfo;
                }
                else if (rr.CurrHttpStatuCode == HttpStatusCode.ServiceUnavailable)
                {
                    outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIIsServerError;
                    return outputInfo;
                }
                else if (rr.CurrHttpStatuCode == HttpStatusCode.RequestTimeout)
                {
                    outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPITimeOut;
                    return outputInfo;
                }
                else
                {
                    outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIException;
                    return outputInfo;
                }

            }
            // Text test that rejects bodies lacking RespCode before the JSON parser runs.
            if (rr.ResponseData.IndexOf("RespCode") < 0)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                return outputInfo;
            }
            OutputForAnnounce outputData = null;
            try
            {
                outputData = JsonConvertUtil.DeserializeObject<OutputForAnnounce>(rr.ResponseData);
            }
            catch (Exception ex)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                LogTools.SaveLog(string.Format("JsonConvertUtil.DeserializeObject<OutputForAnnounce> load response content:{0} exception", rr.ResponseData));
            }
            // Taken only when the catch block set the code, since a new OutputForAnnounce is
            // relied on not to start with it.
            if (outputInfo.ExcuteCode == Enum_ExcuteCode.Fail_Inner_DeSerializeError)
            {
                return outputInfo;
            }
            if (outputData == null)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                return outputInfo;
            }
            return outputData;
        }
         
        /// <summary>
        /// Only the soft ID is checked; the agent ID is sent as given, so a negative AID still
        /// reaches the server. Both are ints and need no escaping: agent 3 and soft ID 10 give
        /// Common/GetAnnounce.ashx?AID=3&amp;SID=10 after the host prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OutputForAnnounce GetAnnounce(int iAgentID, int iSoftID)
        {
            OutputForAnnounce outputInfo = new OutputForAnnounce() as OutputForAnnounce;
            if (iSoftID < 0)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Params_ParamsIsError;
                return outputInfo;
            }

            return GetAnnounce(string.Format("{0}Common/GetAnnounce.ashx?AID={1}&SID={2}",
                                            PublicConst.GetHostDomainUrl(),
                                            iAgentID,
                                            iSoftID
                                            ));
        }

    }
}
