/*
 * Sends login, logout and login-check requests as HTTP GETs and turns each reply into an
 * OutputForUpdateAPI. The three public methods differ only in the URL template they pass to
 * LoginCore. LoginCore validates the arguments, fills the template, sends the request,
 * deserializes a reply that contains the expected marker, and otherwise maps the HTTP status to a
 * client failure code. Callers read ExcuteCode on the returned object; exceptions from
 * deserialization are caught and turned into codes.
 */
using System;
using System.Runtime.CompilerServices;
using PrinoVio.APISdk;
using PrinoVio.APISdk.EnumData;
using PrinoVio.APISdk.Model.UCenterOutput;
using PrinoVio.APISdk.Utils;

namespace PrinoVio.APISdk.ServiceAPI
{
	public static class SimpleLoginUtil
	{
		/// <summary>
		/// Shared worker for the three public calls; on each of its return paths it hands back a
		/// non-null OutputForUpdateAPI and reports failure through ExcuteCode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static OutputForUpdateAPI LoginCore(string sUrlTemp, string sUserName, string sPassWord, int iSoftID, string sVersionId)
		{
			OutputForUpdateAPI result = new OutputForUpdateAPI();
			// Null or empty credentials, or a negative software ID, fail without sending any
			// request; a software ID of 0 is accepted and sVersionId is never checked. For
			// example, iSoftID = -1 returns Fail_Params_ParamsIsError at once.
			if (string.IsNullOrEmpty(sUserName) || string.IsNullOrEmpty(sPassWord) || iSoftID < 0)
			{
				result.ExcuteCode = Enum_ExcuteCode.Fail_Params_ParamsIsError;
			}
			else
			{
				// Template slots are {0} host domain, {1} user name, {2} password, {3} software ID
				// and {4} version, so a template passed in must use these indexes in this order.
				ResponseResult responseResult = HttpRequestTools.SendRequestByGet(string.Format(sUrlTemp, new object[]
				{
					PublicConst.GetHostDomainUrl(),
					sUserName,
					sPassWord,
					iSoftID,
					sVersionId
				}), 15, true);
				// Only a non-empty body that contains the marker string is parsed as a reply; any
				// other body, including an empty one, goes to the status mapping below.
				if (!string.IsNullOrEmpty(responseResult.ResponseData) && responseResult.ResponseData.IndexOf(RENSATRAStaticStore.cujkmfa5yNPOsl7y0()) >= 0)
				{
					try
					{
						result = JsonConvertUtil.DeserializeObject<OutputForUpdateAPI>(responseResult.ResponseData);
					}
					catch (Exception ex)
					{
						// On a parse failure, result is still the fresh default object, so only
						// its code changes, and the raw body is logged together with the exception
						// text.
						result.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
						LogTools.SaveLog(string.Format(RENSATRAStaticStore.ctmct3OssD3Wal54BEN(), responseResult.ResponseData, ex.Message));
					}
					// Replaces a null deserializer result with a new object flagged as a
					// deserialize error, so the caller never receives null.
					if (result == null)
					{
						result = new OutputForUpdateAPI();
						result.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
						return result;
					}
					// A parsed reply is returned as sent, carrying whatever code it holds. Only a
					// deserialize-error code, whether set by the catch above or present in the
					// reply itself, falls through to a second log entry and the final return.
					if (result.ExcuteCode != Enum_ExcuteCode.Fail_Inner_DeSerializeError)
					{
						return result;
					}
					LogTools.SaveLog(string.Format(RENSATRAStaticStore.ctGxFzSC4RVD3EhNrBL3(), responseResult.ResponseData));
				}
				else
				{
					// Reached when the body is empty or lacks the marker. A 302, 404, 503 or 408
					// status maps to its own client failure code, and every other status, 200
					// included, is reported as a deserialize error.
					switch (responseResult.CurrHttpStatuCode)
					{
					case System.Net.HttpStatusCode.Found:
						result.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIRedirect;
						break;
					case System.Net.HttpStatusCode.NotFound:
						result.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPINotFound;
						break;
					case System.Net.HttpStatusCode.ServiceUnavailable:
						result.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIIsServerError;
						break;
					case System.Net.HttpStatusCode.RequestTimeout:
						result.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPITimeOut;
						break;
					default:
						result.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Login, LoginOut and CheckLogin each forward to LoginCore with their own template, so the
		/// argument rules and error mapping are the same for all three.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OutputForUpdateAPI Login(string sUserName, string sPassWord, int iSoftID, string sVersionId)
		{
			return SimpleLoginUtil.LoginCore(RENSATRAStaticStore.ctIMovAV6CBgw3wcNEKw(), sUserName, sPassWord, iSoftID, sVersionId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OutputForUpdateAPI LoginOut(string sUserName, string sPassWord, int iSoftID, string sVersionId)
		{
			return SimpleLoginUtil.LoginCore(RENSATRAStaticStore.ctWooPReWeMuUJBBqvN(), sUserName, sPassWord, iSoftID, sVersionId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OutputForUpdateAPI CheckLogin(string sUserName, string sPassWord, int iSoftID, string sVersionId)
		{
			return SimpleLoginUtil.LoginCore(RENSATRAStaticStore.ctDSYfXYL13U08vfRCjA(), sUserName, sPassWord, iSoftID, sVersionId);
		}
	}
}
