/*
 * Fetches OEM information for a version and software ID from the server and returns it as an
 * OutputForOem whose ExcuteCode tells the caller what happened. GetOemInfo builds the request URL
 * in layers from GlobalConfig settings and sends one GET. An empty reply is mapped to a client
 * error by HTTP status. Otherwise the body is optionally Base64-decoded, screened with
 * PublicConst.IsOtherPlatformError, and deserialized as JSON with the configured encoding.
 * GlobalConfig.IsBase64() is read both when building the URL and when reading the reply.
 */
using Newtonsoft.Json;
using PrinoVio.APISdk.EnumData;
using PrinoVio.APISdk.Model.UCenterOutput;
using PrinoVio.APISdk.Utils;
using System;
using System.Text;
using System.Net;

namespace PrinoVio.APISdk.ServiceAPI
{
	/// <summary>
	/// 小代理辅助工具内部实现文件
	/// </summary>
	public class OemUtil
	{	 
		public static OutputForOem GetOemInfo(string sVersionID, int iSoftID)
		{
			string strRequestUrl = "";
			string strPageEncode = "";
			string sDeserialEncode = "";
			OutputForOem objOutputForOem = new OutputForOem();
			// An iSoftID of 0 passes; only a negative ID or a null or empty version is rejected,
			// and this happens before any request is made.
			if ((string.IsNullOrEmpty(sVersionID)) || (iSoftID < 0))
			{
				objOutputForOem.ExcuteCode = Enum_ExcuteCode.Fail_Params_ParamsIsError;
				return objOutputForOem;
			}
			strRequestUrl = string.Format(ApiUrlForGetOemInfo.s_GetOemInfoApiUrl, PublicConst.GetHostDomainUrl(), sVersionID, iSoftID);
			strPageEncode = GlobalConfig.GetPageEncode();
			sDeserialEncode = GlobalConfig.GetDeserialEncode();
			// Order matters: the Base64 format wraps the whole base URL first, and the page
			// encoding is then appended to that wrapped URL.
			if (GlobalConfig.IsBase64())
			{
				strRequestUrl = string.Format(ApiUrlForGetOemInfo.s_GetOemInfoApiUrlForBase64, strRequestUrl);
			}
			if (!string.IsNullOrEmpty(strPageEncode))
			{
				strRequestUrl = string.Format(ApiUrlForGetOemInfo.s_GetOemInfoApiUrlAddEncCode, strRequestUrl, strPageEncode);
			}
			ResponseResult rr = HttpRequestTools.SendRequestByGetForClient(strRequestUrl, 10, Encoding.UTF8, true, "{");
			if (string.IsNullOrEmpty(rr.ResponseData))
			{
				if (rr.CurrHttpStatuCode == HttpStatusCode.Found)
				{
					objOutputForOem.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIRedirect;
					return objOutputForOem;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.NotFound)
				{
					objOutputForOem.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPINotFound;
					return objOutputForOem;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.ServiceUnavailable)
				{
					objOutputForOem.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIIsServerError;
					return objOutputForOem;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.RequestTimeout)
				{
					objOutputForOem.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPITimeOut;
					return objOutputForOem;
				}
				objOutputForOem.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIException;
				return objOutputForOem;
			}
			//解析服务器端数据 先Base64DeCode,再序列化
			if (GlobalConfig.IsBase64())
			{
				try
				{
					// A decode failure is only logged; the raw body is kept and still goes through
					// the platform-error and brace checks below.
					rr.ResponseData = Base64Tool.DecodeBase64(rr.ResponseData);
				}
				catch (Exception)
				{
					LogTools.SaveLog(string.Format("getOemRemote::GetOemInfo Base64 有错误:[{0}]", rr.ResponseData));
				}
			}
			#region 错误码优化
			// This runs after the optional decode, so the platform-error test sees the decoded
			// text when decoding succeeded.
			if (PublicConst.IsOtherPlatformError(rr.ResponseData))
			{
				objOutputForOem.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIException;
				LogTools.SaveLog("getOemRemote::GetOemInfo 平台端返回错误");
				return objOutputForOem;
			}
			#endregion
			// This check is stricter than a plain search for '{': after trimming, the text must
			// begin with it, so a body with leading non-JSON text is rejected.
			if (rr.ResponseData.Trim().StartsWith("{") == false)
			{
				LogTools.SaveLog(string.Format("getOemRemote::GetOemInfo 不是以 “{0}” 开头", rr.ResponseData));
				objOutputForOem.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				return objOutputForOem;
			}
			//解析服务器端数据 
			OutputForOem objDeSerOutputForOem = null;
			try
			{
				// The comparison is exact, so "UTF-8" in another case takes the EncodeUtils branch
				// instead of the default overload.
				if (string.IsNullOrEmpty(sDeserialEncode) || sDeserialEncode == "utf-8")
				{
					objDeSerOutputForOem = JsonConvertUtil.DeserializeObject<OutputForOem>(rr.ResponseData);
				}
				else
				{
					Encoding encDeserialEncode = EncodeUtils.GetCurrEncoding(sDeserialEncode);
					objDeSerOutputForOem = JsonConvertUtil.DeserializeObject<OutputForOem>(rr.ResponseData, encDeserialEncode);
				}
			}
			catch (Exception ex)
			{
				objOutputForOem.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				LogTools.SaveLog(string.Format("call OemUtil SendRequestByGet return json result is {0}, can't use Deserializer! Error{1},Srouce{2}", rr.ResponseData, ex.Message, ex.StackTrace));
			}
			if (objOutputForOem.ExcuteCode == Enum_ExcuteCode.Fail_Inner_DeSerializeError)
			{
				LogTools.SaveLog("getOemRemote::GetOemInfo 返回的结果不是一个标准json格式");
				return objOutputForOem;
			}
			//序列化错误
			if (objDeSerOutputForOem == null)
			{
				// A body such as the JSON literal null deserializes to null and is reported here.
				// Any non-null result is returned exactly as parsed, whatever ExcuteCode the
				// server put in it.
				LogTools.SaveLog("call OemUtil SendRequestByGet return objDeSerOutputForOem is null");
				objOutputForOem.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				return objOutputForOem;
			}
			//成功,直接返回
			return objDeSerOutputForOem;
		}
	}
}
