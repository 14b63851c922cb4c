/*
 * Queries a subscription status by HTTP GET, either for the current device or for a named user,
 * and returns an OutputForWeiXinSubcribeStatu. Both lookups start from a fallback object with
 * ExcuteCode Default, SubScribeStatus -1 and an empty verify code, record any failure on it, and
 * return it. Only a reply that contains the marker and deserializes to a non-null object is
 * returned in its place. The device path reads the code from HardDeviceUtils and hands it to a
 * private overload, while the user path repeats the same steps inline with its own URL template.
 */
using System;
using System.Runtime.CompilerServices;
using System.Net;
using PrinoVio.APISdk;
using PrinoVio.APISdk.EnumData;
using PrinoVio.APISdk.Model.UCenterOutput;
using PrinoVio.APISdk.Utils;

namespace PrinoVio.APISdk.ServiceAPI
{
	public class WeiXinAPIUtil
	{
		/// <summary>
		/// Reads the device code and delegates; an empty code comes back from the overload as
		/// Fail_Params_ParamsIsError.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OutputForWeiXinSubcribeStatu GetDeviceWeiXinSubscribeStatus()
		{
			string sDeviceCode = HardDeviceUtils.GetDeviceCode();
			return WeiXinAPIUtil.GetDeviceWeiXinSubscribeStatus(sDeviceCode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static OutputForWeiXinSubcribeStatu GetDeviceWeiXinSubscribeStatus(string sDeviceCode)
		{
			// Fallback result: -1 keeps the status distinct from the 0 the field would otherwise
			// hold, and Default means no failure has been recorded yet.
			OutputForWeiXinSubcribeStatu outputForWeiXinSubcribeStatu = new OutputForWeiXinSubcribeStatu
			{
				ExcuteCode = Enum_ExcuteCode.Default,
				SubScribeStatus = -1,
				VeryfyCode = ""
			};
			// A null or empty device code fails before any request is sent.
			if (string.IsNullOrEmpty(sDeviceCode))
			{
				outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Params_ParamsIsError;
				return outputForWeiXinSubcribeStatu;
			}
			// Template slots are {0} host domain and {1} device code.
			ResponseResult responseResult = HttpRequestTools.SendRequestByGet(string.Format(RENSATRAStaticStore.cthUE00V3UFZLnjzXCIQ(), PublicConst.GetHostDomainUrl(), sDeviceCode), 15, true);
			// An empty body is classified by HTTP status: 302, 404, 503 and 408 each get a
			// matching client code. Anything else, 200 included, becomes
			// Fail_Client_RequestAPIException, whereas LoginCore's equivalent branch reports a
			// deserialize error.
			if (string.IsNullOrEmpty(responseResult.ResponseData))
			{
				if (responseResult.CurrHttpStatuCode == System.Net.HttpStatusCode.Found)
				{
					outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIRedirect;
					return outputForWeiXinSubcribeStatu;
				}
				if (responseResult.CurrHttpStatuCode == System.Net.HttpStatusCode.NotFound)
				{
					outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPINotFound;
					return outputForWeiXinSubcribeStatu;
				}
				if (responseResult.CurrHttpStatuCode == System.Net.HttpStatusCode.ServiceUnavailable)
				{
					outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIIsServerError;
					return outputForWeiXinSubcribeStatu;
				}
				if (responseResult.CurrHttpStatuCode == System.Net.HttpStatusCode.RequestTimeout)
				{
					outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPITimeOut;
					return outputForWeiXinSubcribeStatu;
				}
				outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIException;
				return outputForWeiXinSubcribeStatu;
			}
			else
			{
				// A non-empty body without the marker is not parsed at all and counts as a
				// deserialize error.
				if (responseResult.ResponseData.IndexOf(RENSATRAStaticStore.cujkmfa5yNPOsl7y0()) < 0)
				{
					outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
					return outputForWeiXinSubcribeStatu;
				}
				// Kept separate from the fallback, so a failed parse never replaces the object
				// that records the error.
				OutputForWeiXinSubcribeStatu outputForWeiXinSubcribeStatu2 = null;
				try
				{
					outputForWeiXinSubcribeStatu2 = JsonConvertUtil.DeserializeObject<OutputForWeiXinSubcribeStatu>(responseResult.ResponseData);
				}
				catch (Exception)
				{
					// When parsing throws, the body is searched for the decimal text of the
					// not-found code's integer value; a match reports not-found instead of a
					// generic deserialize error.
					if (responseResult.ResponseData.IndexOf(((int)Enum_ExcuteCode.Fail_Outer_RequestAPIReturnNotFoundThisData).ToString()) > -1)
					{
						outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Outer_RequestAPIReturnNotFoundThisData;
					}
					else
					{
						outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
					}
					// The raw body is logged in both catch outcomes.
					LogTools.SaveLog(string.Format(RENSATRAStaticStore.ctkaaNMjUwYEgYYLuE1k(), responseResult.ResponseData));
				}
				// A not-found outcome also returns here, so the caller sees it as not found.
				if (outputForWeiXinSubcribeStatu.ExcuteCode != Enum_ExcuteCode.Default)
				{
					return outputForWeiXinSubcribeStatu;
				}
				// A parse that does not throw but yields null still counts as a deserialize error;
				// otherwise null would be returned.
				if (outputForWeiXinSubcribeStatu2 == null)
				{
					outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
					return outputForWeiXinSubcribeStatu;
				}
				// The parsed object is returned whole, so its ExcuteCode and SubScribeStatus come
				// from the parsed reply, not from the fallback's Default and -1.
				return outputForWeiXinSubcribeStatu2;
			}
		}

		/// <summary>
		/// Same flow as the device lookup, keyed by user name instead: an empty name fails without
		/// a request, and the status, marker, parse and null checks below return the same codes in
		/// the same order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OutputForWeiXinSubcribeStatu GetUserWeiXinSubscribeStatus(string sUserName)
		{
			OutputForWeiXinSubcribeStatu outputForWeiXinSubcribeStatu = new OutputForWeiXinSubcribeStatu
			{
				ExcuteCode = Enum_ExcuteCode.Default,
				SubScribeStatus = -1,
				VeryfyCode = ""
			};
			if (string.IsNullOrEmpty(sUserName))
			{
				outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Params_ParamsIsError;
				return outputForWeiXinSubcribeStatu;
			}
			// Template slots are {0} host domain and {1} user name.
			ResponseResult responseResult = HttpRequestTools.SendRequestByGet(string.Format(RENSATRAStaticStore.ctB7VlBM2y9IrFR1lBnw(), PublicConst.GetHostDomainUrl(), sUserName), 15, true);
			if (string.IsNullOrEmpty(responseResult.ResponseData))
			{
				if (responseResult.CurrHttpStatuCode == System.Net.HttpStatusCode.Found)
				{
					outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIRedirect;
					return outputForWeiXinSubcribeStatu;
				}
				if (responseResult.CurrHttpStatuCode == System.Net.HttpStatusCode.NotFound)
				{
					outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPINotFound;
					return outputForWeiXinSubcribeStatu;
				}
				if (responseResult.CurrHttpStatuCode == System.Net.HttpStatusCode.ServiceUnavailable)
				{
					outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIIsServerError;
					return outputForWeiXinSubcribeStatu;
				}
				if (responseResult.CurrHttpStatuCode == System.Net.HttpStatusCode.RequestTimeout)
				{
					outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPITimeOut;
					return outputForWeiXinSubcribeStatu;
				}
				// Catch-all for an empty body with any other status, 200 included.
				outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIException;
				return outputForWeiXinSubcribeStatu;
			}
			else
			{
				if (responseResult.ResponseData.IndexOf(RENSATRAStaticStore.cujkmfa5yNPOsl7y0()) < 0)
				{
					outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
					return outputForWeiXinSubcribeStatu;
				}
				OutputForWeiXinSubcribeStatu outputForWeiXinSubcribeStatu2 = null;
				try
				{
					outputForWeiXinSubcribeStatu2 = JsonConvertUtil.DeserializeObject<OutputForWeiXinSubcribeStatu>(responseResult.ResponseData);
				}
				catch (Exception)
				{
					// Same not-found text probe as the device lookup; a match yields
					// Fail_Outer_RequestAPIReturnNotFoundThisData.
					if (responseResult.ResponseData.IndexOf(((int)Enum_ExcuteCode.Fail_Outer_RequestAPIReturnNotFoundThisData).ToString()) > -1)
					{
						outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Outer_RequestAPIReturnNotFoundThisData;
					}
					else
					{
						outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
					}
					LogTools.SaveLog(string.Format(RENSATRAStaticStore.ctkaaNMjUwYEgYYLuE1k(), responseResult.ResponseData));
				}
				// Any code set by the catch above ends the call here, returning the fallback
				// object.
				if (outputForWeiXinSubcribeStatu.ExcuteCode != Enum_ExcuteCode.Default)
				{
					return outputForWeiXinSubcribeStatu;
				}
				// Null from a parse that did not throw is still reported as a deserialize error.
				if (outputForWeiXinSubcribeStatu2 == null)
				{
					outputForWeiXinSubcribeStatu.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
					return outputForWeiXinSubcribeStatu;
				}
				return outputForWeiXinSubcribeStatu2;
			}
		}
	}
}
