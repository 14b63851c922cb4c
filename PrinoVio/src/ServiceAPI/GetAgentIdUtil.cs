/*
 * Asks the server for an AgentId for one piece of software and reports every outcome through
 * ExcuteCode on the returned OutputForGetAgentId. GetAgentId sends a single GET and turns an empty
 * reply into a client error code chosen by HTTP status. It rejects a body with no '{', then
 * deserializes the JSON. Only a reply whose own ExcuteCode is Success is handed back whole; any
 * other result is a fresh object that carries just a code.
 */
using Newtonsoft.Json;
using PrinoVio.APISdk.EnumData;
using PrinoVio.APISdk.Model.UCenterOutput;
using PrinoVio.APISdk.Utils;
using System;
using System.Net;

namespace PrinoVio.APISdk.ServiceAPI
{
	/// <summary>
	/// 小代理辅助工具内部实现文件
	/// </summary>
	public class GetAgentIdUtil
	{
		/// <summary>
		///通过111为软件获取一个有效的AgentId
		/// </summary>
		/// <param name="iSoftId">111为软件ID</param>
		/// <param name="sUserName">为软件后台登录账号</param>
		/// <param name="sVersionId">版本号,GetEnvVersion函数取得</param>
		/// <returns>返回OutputForGetAgentId对象,请检查ExcuteCode </returns>
		public static OutputForGetAgentId GetAgentId(int iSoftId, string sUserName, string sVersionId) //V2.0 增加 sVersionId 参数
		{
			OutputForGetAgentId objOutputForGetAgentId = new OutputForGetAgentId();
			// Only the user name is URL-encoded; iSoftId and sVersionId are placed into the URL
			// format as given, after the host from PublicConst.GetHostDomainUrl().
			ResponseResult rr = HttpRequestTools.SendRequestByGet(string.Format(ApiUrlForGetRequest.s_GetAgentIdApiUrl, PublicConst.GetHostDomainUrl(), WebUtility.UrlEncode(sUserName), iSoftId, sVersionId), 15, true);
			// The status is checked only when the body is null or empty: 302, 404, 503 and 408
			// each get their own code, and any other status falls to RequestAPIException. A
			// non-empty body sent with an error status goes on to parsing.
			if (string.IsNullOrEmpty(rr.ResponseData))
			{
				if (rr.CurrHttpStatuCode == HttpStatusCode.Found)
				{
					objOutputForGetAgentId.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIRedirect;
					return objOutputForGetAgentId;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.NotFound)
				{
					objOutputForGetAgentId.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPINotFound;
					return objOutputForGetAgentId;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.ServiceUnavailable)
				{
					objOutputForGetAgentId.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIIsServerError;
					return objOutputForGetAgentId;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.RequestTimeout)
				{
					objOutputForGetAgentId.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPITimeOut;
					return objOutputForGetAgentId;
				}
				objOutputForGetAgentId.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIException;
				return objOutputForGetAgentId;
			}
			if (rr.ResponseData.IndexOf("{") < 0)
			{
				objOutputForGetAgentId.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				return objOutputForGetAgentId;
			}
			OutputForGetAgentId objDeSerOutputForGetAgentId = null;
			try
			{
				objDeSerOutputForGetAgentId = JsonConvertUtil.DeserializeObject<OutputForGetAgentId>(rr.ResponseData);
			}
			catch (Exception)
			{
				objOutputForGetAgentId.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				LogTools.SaveLog(string.Format("call OemUtil SendRequestByGet return json result is {0}, can't use Deserializer!", rr.ResponseData));
			}
			// The catch reports a parse failure only through this code, so a thrown deserialize
			// returns here before objDeSerOutputForGetAgentId is read.
			if (objOutputForGetAgentId.ExcuteCode == Enum_ExcuteCode.Fail_Inner_DeSerializeError)
			{
				return objOutputForGetAgentId;
			}
			// A body such as the JSON literal null parses without throwing but yields null, which
			// is caught here.
			if (objDeSerOutputForGetAgentId == null)
			{
				objOutputForGetAgentId.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				return objOutputForGetAgentId;
			}
			if (objDeSerOutputForGetAgentId.ExcuteCode == Enum_ExcuteCode.Success)
			{
				return objDeSerOutputForGetAgentId;
			}
			else
			{
				// A non-Success code from the reply is copied onto the fresh object, so any other
				// fields parsed from that reply never reach the caller.
				objOutputForGetAgentId.ExcuteCode = objDeSerOutputForGetAgentId.ExcuteCode;
				return objOutputForGetAgentId;
			}
		}
	}
}
