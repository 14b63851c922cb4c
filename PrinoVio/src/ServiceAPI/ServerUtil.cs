/*
 * Reads the server's current time with one GET and returns it in an OutpuForTime. Unlike the
 * static helpers beside it, GetServerDateTime is an instance method, so callers need a ServerUtil
 * object.
 */
using Newtonsoft.Json;
using PrinoVio.APISdk.EnumData;
using PrinoVio.APISdk.Model.UCenterOutput;
using PrinoVio.APISdk.Utils;
using System.Net;

namespace PrinoVio.APISdk.ServiceAPI
{
	/// <summary>
	/// 小代理辅助工具内部实现文件
	/// </summary>
	public class ServerUtil
	{
		public OutpuForTime GetServerDateTime()
		{
			OutpuForTime objServerTime = new OutpuForTime();
			// Only the host is filled into the time URL format; no other arguments are sent.
			ResponseResult rr = HttpRequestTools.SendRequestByGet(string.Format(ApiUrlForGetTime.s_GetTimeApiUrl, PublicConst.GetHostDomainUrl()), 15, true); //V2.0 增加
			// An empty body is mapped to a client error by HTTP status, with the same five-way
			// split the other calls use.
			if (string.IsNullOrEmpty(rr.ResponseData))
			{
				if (rr.CurrHttpStatuCode == HttpStatusCode.Found)
				{
					objServerTime.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIRedirect;
					return objServerTime;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.NotFound)
				{
					objServerTime.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPINotFound;
					return objServerTime;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.ServiceUnavailable)
				{
					objServerTime.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIIsServerError;
					return objServerTime;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.RequestTimeout)
				{
					objServerTime.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPITimeOut;
					return objServerTime;
				}
				objServerTime.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIException;
				return objServerTime;
			}
			// Any non-empty body counts as success: the text is stored as is in ServerDateTime,
			// with no parsing or format check.
			objServerTime.ServerDateTime = rr.ResponseData;
			objServerTime.ExcuteCode = Enum_ExcuteCode.Success;
			return objServerTime;
		}
	}
}
