/*
 * Asks the server to map an old OEM value to a new one for a software ID and returns an
 * OutputForNewOem whose ExcuteCode reports the result. GetNewOem follows the same request, status
 * mapping, '{' check and parse steps as the AgentId lookup. On success and on the generic client
 * error, it replaces a null or empty NewOem with an empty string.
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
	public static class getNewOem
	{
		/// <summary>
		///	通过旧Oem获取新Oem
		/// </summary>
		/// <param name="oldoem">旧Oem</param>
		/// <returns>返回OutputForNewOem对象,请检查ExcuteCode </returns>
		public  static OutputForNewOem GetNewOem(string oldoem,int iSoftID)
		{
			OutputForNewOem objOutputForNewOem = new OutputForNewOem();
			// oldoem and iSoftID go into the URL as given, with no URL-encoding and no argument
			// check before the request.
			ResponseResult rr = HttpRequestTools.SendRequestByGet(string.Format(ApiUrlForGetRequest.getNewOem,PublicConst.GetHostDomainUrl(), oldoem, iSoftID), 15, true);
			if (string.IsNullOrEmpty(rr.ResponseData))
			{
				if (rr.CurrHttpStatuCode == HttpStatusCode.Found)
				{
					objOutputForNewOem.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIRedirect;
					return objOutputForNewOem;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.NotFound)
				{
					objOutputForNewOem.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPINotFound;
					return objOutputForNewOem;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.ServiceUnavailable)
				{
					objOutputForNewOem.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIIsServerError;
					return objOutputForNewOem;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.RequestTimeout)
				{
					objOutputForNewOem.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPITimeOut;
					return objOutputForNewOem;
				}
				// Only this fallback branch normalizes NewOem; the 302, 404, 503 and 408 branches
				// above return it as the constructor left it.
				objOutputForNewOem.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIException;
				if (string.IsNullOrEmpty(objOutputForNewOem.NewOem))
				{
					objOutputForNewOem.NewOem = "";
				}
				return objOutputForNewOem;
			}
			if (rr.ResponseData.IndexOf("{") < 0)
			{
				objOutputForNewOem.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				return objOutputForNewOem;
			}
			OutputForNewOem objDeSerOutputForNewOem = null;
			try
			{
				objDeSerOutputForNewOem = JsonConvertUtil.DeserializeObject<OutputForNewOem>(rr.ResponseData);
			}
			catch (Exception)
			{
				objOutputForNewOem.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				LogTools.SaveLog(string.Format("call OemUtil SendRequestByGet return json result is {0}, can't use Deserializer!", rr.ResponseData));
			}
			// The catch reports a parse failure only through this code, so a thrown deserialize
			// returns here with the fresh object.
			if (objOutputForNewOem.ExcuteCode == Enum_ExcuteCode.Fail_Inner_DeSerializeError)
			{
				return objOutputForNewOem;
			}
			if (objDeSerOutputForNewOem == null)
			{
				objOutputForNewOem.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				return objOutputForNewOem;
			}
			if (objDeSerOutputForNewOem.ExcuteCode == Enum_ExcuteCode.Success)
			{
				// A successful reply whose NewOem is null or empty is given an empty string, so
				// callers can read it without a null check.
				if (string.IsNullOrEmpty(objDeSerOutputForNewOem.NewOem))
				{
					objDeSerOutputForNewOem.NewOem = "";
				}
				return objDeSerOutputForNewOem;
			}
			else
			{
				// Any other server code is copied onto a fresh object, dropping whatever else the
				// reply carried.
				objOutputForNewOem.ExcuteCode = objDeSerOutputForNewOem.ExcuteCode;
				return objOutputForNewOem;
			}
		}
	}
}
