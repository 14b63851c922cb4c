/*
 * Stores and reads per-user data on the server and reads software base info, each through one HTTP
 * call that returns a result object whose ExcuteCode reports the outcome. SaveUserData turns a
 * string dictionary into JSON, Base64-encodes it and POSTs it. GetUserData GETs a Base64 reply and
 * decodes it before parsing, and GetSoftData GETs plain JSON. All three validate their arguments
 * first, map an empty reply to a client error by HTTP status, require a '{' in the body, and
 * return the deserialized object as received. When parsing fails or yields null, they fall back to
 * an object marked with a deserialize error code.
 */
using Newtonsoft.Json;
using PrinoVio.APISdk.EnumData;
using PrinoVio.APISdk.Model.UCenterOutput;
using PrinoVio.APISdk.Utils;
using System;
using System.Collections.Generic;
using System.Net;

namespace PrinoVio.APISdk.ServiceAPI
{
	public class ServerDataUtil
	{
		/// <summary>
		/// Sends dictSoftUserData to the server under the user, scene, series ID and login UID, and
		/// returns the server's parsed answer.
		/// </summary>
		public static OutputForSetUserData SaveUserData(int iSoftSeriesID,
			string sUserName,
			string sSceneName,
			string sLoginUID,
			Dictionary<string, string> dictSoftUserData)
		{
			OutputForSetUserData objSetUserData = new OutputForSetUserData();
			// Returns Fail_Params_ParamsValueIsInValid for a negative series ID, any null or empty
			// string argument, or a null or empty dictionary; a series ID of 0 is accepted.
			if (iSoftSeriesID < 0 || string.IsNullOrEmpty(sUserName) || string.IsNullOrEmpty(sSceneName) || string.IsNullOrEmpty(sLoginUID) || dictSoftUserData == null || dictSoftUserData.Count == 0)
			{
				objSetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Params_ParamsValueIsInValid;
				return objSetUserData;
			}
			string strSerializeHashtable = "";
			try
			{
				// For a dictionary holding "a" mapped to "1", the JSON text of that dictionary is
				// Base64-encoded, so the data field of the post body holds only Base64 characters.
				// A throw in either step leaves the string empty, which the next check turns into
				// a serialize error.
				strSerializeHashtable = JsonConvertUtil.SerializeObject(dictSoftUserData);
				strSerializeHashtable = Base64Tool.EncodeBase64(strSerializeHashtable);
			}
			catch (Exception ex)
			{
				LogTools.SaveLog(string.Format("call [SaveUserData] with userName[{0}], SceneName[{1}], iSoftSeriesID[{2}] 序列化用户数据失败，错误原因:[{3}]", sUserName, sSceneName, iSoftSeriesID, ex.Message));
			}
			if (string.IsNullOrEmpty(strSerializeHashtable))
			{
				objSetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Inner_SerializeError;
				return objSetUserData;
			}
			// Only the user name is URL-encoded; the scene name, series ID, login UID and Base64
			// text are inserted into the post format as given.
			string strPostData = string.Format(PostData_SetUserData.s_SetUserData, WebUtility.UrlEncode(sUserName), sSceneName, iSoftSeriesID, sLoginUID, strSerializeHashtable);
			string strRequestUrl = string.Format(ApiUrlForSetUserData.s_SetUserDataApiUrl, PublicConst.GetHostDomainUrl()); //V2.0 增加;
			ResponseResult rr = HttpRequestTools.SendRequestByPost(strRequestUrl, 30, strPostData, false);
			// As in the other calls, the HTTP status is examined only when the body is empty: 302,
			// 404, 503 and 408 have their own codes, and everything else is RequestAPIException.
			if (string.IsNullOrEmpty(rr.ResponseData))
			{
				if (rr.CurrHttpStatuCode == HttpStatusCode.Found)
				{
					objSetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIRedirect;
					return objSetUserData;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.NotFound)
				{
					objSetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPINotFound;
					return objSetUserData;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.ServiceUnavailable)
				{
					objSetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIIsServerError;
					return objSetUserData;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.RequestTimeout)
				{
					objSetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPITimeOut;
					return objSetUserData;
				}
				objSetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIException;
				return objSetUserData;
			}
			if (rr.ResponseData.IndexOf("{") < 0)
			{
				objSetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				return objSetUserData;
			}
			try
			{
				// On success this replaces the local result, so the server's ExcuteCode and fields
				// are returned as parsed. If the call throws, the assignment never happens, and
				// the object from the start carries the error code set in the catch.
				objSetUserData = JsonConvertUtil.DeserializeObject<OutputForSetUserData>(rr.ResponseData);
			}
			catch (Exception)
			{
				objSetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				LogTools.SaveLog(string.Format("call OemUtil SendRequestByGet return json result is {0}, can't use Deserializer!", rr.ResponseData));
			}
			// A reply such as the JSON literal null deserializes to null, and it is swapped for a
			// fresh object so the caller never gets null.
			if (objSetUserData == null)
			{
				objSetUserData = new OutputForSetUserData();
				objSetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
			}
			return objSetUserData;
		}
		
		/// <summary>
		/// 获取用户数据
		/// </summary>
		/// <param name="sUserName">用户名</param>
		/// <param name="sSceneName">方案名</param>
		/// <param name="iSoftSeriesID">111ID</param>
		/// <param name="sLoginUID">关键字</param>
		/// <returns></returns>
		public static OutputForGetUserData GetUserData(string sUserName,
			string sSceneName,
			int iSoftSeriesID,
			string sLoginUID)
		{
			OutputForGetUserData objOutputForGetUserData = new OutputForGetUserData();
			// These are the same argument rules as SaveUserData without the dictionary, so a
			// series ID of 0 is accepted here too.
			if (string.IsNullOrEmpty(sUserName) || string.IsNullOrEmpty(sSceneName) || iSoftSeriesID < 0 || string.IsNullOrEmpty(sLoginUID))
			{
				objOutputForGetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Params_ParamsValueIsInValid;
				return objOutputForGetUserData;
			}
			// The user name is URL-encoded here; the scene name, series ID and login UID go into
			// the URL as given.
			ResponseResult rr = HttpRequestTools.SendRequestByGet(string.Format(ApiUrlForGetUserData.s_getUserDataApiUrl, PublicConst.GetHostDomainUrl(), WebUtility.UrlEncode(sUserName), sSceneName, iSoftSeriesID, sLoginUID), 15, true); //V2.0 增加
			if (string.IsNullOrEmpty(rr.ResponseData))
			{
				if (rr.CurrHttpStatuCode == HttpStatusCode.Found)
				{
					objOutputForGetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIRedirect;
					return objOutputForGetUserData;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.NotFound)
				{
					objOutputForGetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPINotFound;
					return objOutputForGetUserData;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.ServiceUnavailable)
				{
					objOutputForGetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIIsServerError;
					return objOutputForGetUserData;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.RequestTimeout)
				{
					objOutputForGetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPITimeOut;
					return objOutputForGetUserData;
				}
				objOutputForGetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIException;
				return objOutputForGetUserData;
			}
			// The reply to this call is Base64 encoded, so it is decoded before the brace check;
			// a body that does not decode is reported as a deserialize error.
			try
			{
				rr.ResponseData = Base64Tool.DecodeBase64(rr.ResponseData);
			}
			catch (Exception)
			{
				// This path returns without writing a log, unlike the parse failure further down.
				objOutputForGetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				return objOutputForGetUserData;
			}
			// The '{' check runs on the decoded text, so a valid Base64 body that decodes to
			// non-JSON still fails here.
			if (rr.ResponseData.IndexOf("{") < 0)
			{
				objOutputForGetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				return objOutputForGetUserData;
			}
			try
			{
				// As in SaveUserData, a thrown parse leaves the original object in place, now
				// marked as a deserialize error, while success returns the server's object
				// unchanged.
				objOutputForGetUserData = JsonConvertUtil.DeserializeObject<OutputForGetUserData>(rr.ResponseData);
			}
			catch (Exception)
			{
				objOutputForGetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				LogTools.SaveLog(string.Format("call OemUtil SendRequestByGet return json result is {0}, can't use Deserializer!", rr.ResponseData));
			}
			if (objOutputForGetUserData == null)
			{
				objOutputForGetUserData = new OutputForGetUserData();
				objOutputForGetUserData.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
			}
			return objOutputForGetUserData;
		}
		
		/// <summary>
		/// 返回的obj可能为可能为空,需要调用者自己处理
		/// </summary>
		/// <param name="sUserName"></param>
		/// <param name="iSoftSeriesID"></param>
		/// <param name="sLoginUID"></param>
		/// <returns>返回的obj可能为可能为空,需要调用者自己处理 </returns>
		public static OutputForSoftBaseInfo GetSoftData(string sUserName,
			int iSoftSeriesID,
			string sLoginUID)
		{
			OutputForSoftBaseInfo objSoftBaseInfo = new OutputForSoftBaseInfo();
			// There is no scene name in this check; a negative series ID or an empty user name or
			// login UID fails before any request.
			if (string.IsNullOrEmpty(sUserName) || iSoftSeriesID < 0 || string.IsNullOrEmpty(sLoginUID))
			{
				objSoftBaseInfo.ExcuteCode = Enum_ExcuteCode.Fail_Params_ParamsValueIsInValid;
				return objSoftBaseInfo;
			}
			// This call uses the s_getUserDataApiUrl1Switch format and puts sUserName into the URL
			// as given, without URL-encoding.
			ResponseResult rr = HttpRequestTools.SendRequestByGet(string.Format(ApiUrlForGetUserData.s_getUserDataApiUrl1Switch, PublicConst.GetHostDomainUrl(), sUserName, iSoftSeriesID, sLoginUID), 15, true); //V2.0 增加
			if (string.IsNullOrEmpty(rr.ResponseData))
			{
				if (rr.CurrHttpStatuCode == HttpStatusCode.Found)
				{
					objSoftBaseInfo.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIRedirect;
					return objSoftBaseInfo;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.NotFound)
				{
					objSoftBaseInfo.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPINotFound;
					return objSoftBaseInfo;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.ServiceUnavailable)
				{
					objSoftBaseInfo.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIIsServerError;
					return objSoftBaseInfo;
				}
				if (rr.CurrHttpStatuCode == HttpStatusCode.RequestTimeout)
				{
					objSoftBaseInfo.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPITimeOut;
					return objSoftBaseInfo;
				}
				objSoftBaseInfo.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIException;
				return objSoftBaseInfo;
			}
			// There is no Base64 step here, so the body is searched for '{' exactly as received.
			if (rr.ResponseData.IndexOf("{") < 0)
			{
				objSoftBaseInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				return objSoftBaseInfo;
			}
			try
			{
				objSoftBaseInfo = JsonConvertUtil.DeserializeObject<OutputForSoftBaseInfo>(rr.ResponseData);
			}
			catch (Exception)
			{
				objSoftBaseInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
				LogTools.SaveLog(string.Format("call OemUtil SendRequestByGet return json result is {0}, can't use Deserializer!", rr.ResponseData));
			}
			// Null from deserialization is replaced, so every return path in this method hands
			// back a non-null object.
			if (objSoftBaseInfo == null)
			{
				objSoftBaseInfo = new OutputForSoftBaseInfo();
				objSoftBaseInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
			}
			return objSoftBaseInfo;
		}
	}
}
