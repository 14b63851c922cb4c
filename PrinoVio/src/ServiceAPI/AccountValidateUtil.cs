/*
 * Wraps the account endpoints of a remote service as static calls that each return a result object
 * carrying an ExcuteCode. Every public method follows one path: reject empty credentials or a
 * negative soft ID, build a GET URL under PublicConst.GetHostDomainUrl() with percent-encoded text
 * values, and send it through HttpRequestTools.SendRequestByGet. An empty body is mapped to a
 * client error code by HTTP status; otherwise the JSON body is parsed into the method's output
 * type. The class has no fields, so calls share no state and may come in any order; the
 * three-argument Login only fills in the device code and forwards to the four-argument one.
 */
using System;
using PrinoVio.APISdk.Utils;
using PrinoVio.APISdk.Model;
using PrinoVio.APISdk.Model.UCenterOutput;
using PrinoVio.APISdk.EnumData;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net;
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace PrinoVio.APISdk.ServiceAPI
{
    /// <summary>
    /// Holds no instance data; every member is static and each call builds its own request and
    /// result.
    /// </summary>
    public class AccountValidateUtil
    {
        /// <summary>
        /// Percent-encodes one query value with Uri.EscapeDataString so characters such as &amp; or
        /// = stay inside the value: "a&amp;b=c" becomes "a%26b%3Dc". Null and empty both map to an
        /// empty string, so an optional parameter is still sent, for example as DeviceCode= with
        /// nothing after it.
        /// </summary>
        private static string EncodeQueryValue(string sValue)
        {
            return string.IsNullOrEmpty(sValue) ? string.Empty : Uri.EscapeDataString(sValue);
        }

        /// <summary>
        /// Sends a login for one user, soft ID and device code. On success the caller gets the
        /// object built by the deserializer, not outputInfo; every failure path returns outputInfo
        /// with only ExcuteCode set. NoInlining keeps the JIT from inlining this method into its
        /// callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OutputForUpdateAPI Login(string sUserName, string sPassWord, int iSoftID, string sDeviceCode)
        {
            // Used only to report failures; a successful call returns a different instance.
            OutputForUpdateAPI outputInfo = new OutputForUpdateAPI() as OutputForUpdateAPI;
            // Soft ID 0 passes and only negative IDs are rejected; the device code is not checked,
            // so a null or empty one still leads to a request.
            if (string.IsNullOrEmpty(sUserName)
                || string.IsNullOrEmpty(sPassWord)
                || iSoftID < 0
                )
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Params_ParamsIsError;
                return outputInfo;
            }

            // Each text value goes through EncodeQueryValue so it cannot break the query string;
            // the soft ID is an int and needs no escaping.
            string sUrl = string.Format("{0}Account/Login.ashx?UserName={1}&Pwd={2}&SoftID={3}&DeviceCode={4}",
                                            PublicConst.GetHostDomainUrl(),
                                            EncodeQueryValue(sUserName),
                                            EncodeQueryValue(sPassWord),
                                            iSoftID,
                                            EncodeQueryValue(sDeviceCode)
                                            );
            // Only ResponseData and CurrHttpStatuCode of the result are read below; the same
            // arguments 15 and true are passed by every request in these files.
            ResponseResult rr = HttpRequestTools.SendRequestByGet(sUrl, 15, true);
            // The status code matters only when the body is null or empty; a non-empty body goes
            // on to parsing whatever its status was.
            if (string.IsNullOrEmpty(rr.ResponseData))
            {
                // 302 maps to the redirect code; the next branches map 404, 503 and 408 to their
                // own codes in the same way.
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
                    // Every other status, including 200 with an empty body, becomes the general
                    // request-exception code.
                    outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Client_RequestAPIException;
                    return outputInfo;
                }
            }
            // Text test before parsing: a body without the text RespCode, such as an HTML error
            // page, is reported as a deserialize error without calling the JSON parser.
            if (rr.ResponseData.IndexOf("RespCode") < 0)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                return outputInfo;
            }
            // Stays null if the parser throws.
            OutputForUpdateAPI outputData = null;
            try
            {
                outputData = JsonConvertUtil.DeserializeObject<OutputForUpdateAPI>(rr.ResponseData);
            }
            catch (Exception ex)
            {
                // For an unparseable body, the raw text is searched for the numeric value of two
                // known codes; an enum's GetHashCode yields its underlying integer, so a member
                // with value 12 would be matched by the substring "12" anywhere in the body.
                if (rr.ResponseData.IndexOf(PrinoVio.APISdk.EnumData.Enum_ExcuteCode.Fail_Account_ValideAccountOrPwdFailure.GetHashCode().ToString()) > -1)
                {
                    outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Account_ValideAccountOrPwdFailure;
                }
                else if (rr.ResponseData.IndexOf(PrinoVio.APISdk.EnumData.Enum_ExcuteCode.Fail_Outer_RequestAPIReturnNotFoundThisData.GetHashCode().ToString()) > -1)
                {
                    outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Outer_RequestAPIReturnNotFoundThisData;
                }
                else
                {
                    // Neither code appears in the raw text, so the failure is recorded as a parse
                    // error.
                    outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                }

                // The full response text is written to the log with the target type named, so the
                // failing body can be inspected later.
                LogTools.SaveLog(string.Format("JsonConvertUtil.DeserializeObject<OutputForUpdateAPI> load response content:{0} exception", rr.ResponseData));

            }
            // Relies on a new outputInfo not already holding the deserialize-error code, so this
            // branch is taken only after the catch block set it.
            if (outputInfo.ExcuteCode == Enum_ExcuteCode.Fail_Inner_DeSerializeError)
            {
                return outputInfo;
            }
            // A null from the parser without an exception is also treated as a parse failure.
            if (outputData == null)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                return outputInfo;
            }
            // Success path: the parsed object is passed back as is; none of its fields is checked
            // or changed here.
            return outputData;
        }

        /// <summary>
        /// Overload for callers without a device code: it reads one from
        /// HardDeviceUtils.GetDeviceCode and forwards, so validation, the request and error mapping
        /// all happen in the four-argument Login.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OutputForUpdateAPI Login(string sUserName, string sPassWord, int iSoftID)
        {
            //获取当前设备的CPU芯片和/主板硬盘的物理码
            string sDeviceCode = HardDeviceUtils.GetDeviceCode();
            return Login(sUserName, sPassWord, iSoftID, sDeviceCode);
        }

        /// <summary>
        /// Login variant for the LoginForBox endpoint: it also sends a version ID and always takes
        /// the device code from the local hardware instead of from the caller. Unlike Login, its
        /// catch block does not search an unparseable body for specific codes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OutputForUpdateAPIForBox LoginForBox(string sUserName, string sPassWord, int iSoftID, string sVersionID)
        {
            // Carries failure codes only; success returns the deserialized instance.
            OutputForUpdateAPIForBox outputInfo = new OutputForUpdateAPIForBox() as OutputForUpdateAPIForBox;
            // Same rule as Login: empty user name or password, or a negative soft ID, stops the
            // call before any device lookup or request.
            if (string.IsNullOrEmpty(sUserName)
                || string.IsNullOrEmpty(sPassWord)
                || iSoftID < 0
                )
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Params_ParamsIsError;
                return outputInfo;
            }

            // Read after the parameter check, so rejected input never triggers the hardware
            // lookup.
            string sDeviceCode = HardDeviceUtils.GetDeviceCode();
            //获取当前设备的CPU芯片和/主板硬盘的物理码
           
            string sUrl = string.Format("{0}Account/LoginForBox.ashx?UserName={1}&Pwd={2}&SoftID={3}&VersionID={4}&DeviceCode={5}",
                                            PublicConst.GetHostDomainUrl(),
                                            EncodeQueryValue(sUserName),
                                            EncodeQueryValue(sPassWord),
                                            iSoftID,
                                            EncodeQueryValue(sVersionID),
                                            EncodeQueryValue(sDeviceCode)
                                            );
            // Response handling from here matches Login step for step, apart from the catch block.
            ResponseResult rr = HttpRequestTools.SendRequestByGet(sUrl, 15, true);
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
            // A body lacking RespCode is rejected before parsing, as in Login.
            if (rr.ResponseData.IndexOf("RespCode") < 0)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                return outputInfo;
            }
            OutputForUpdateAPIForBox outputData = null;
            try
            {
                outputData = JsonConvertUtil.DeserializeObject<OutputForUpdateAPIForBox>(rr.ResponseData);
            }
            catch (Exception ex)
            {
                // Every parse exception becomes a deserialize error; no other code is taken from
                // the body.
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                LogTools.SaveLog(string.Format("JsonConvertUtil.DeserializeObject<OutputForUpdateAPIForBox> load response content:{0} exception", rr.ResponseData));
            }
            // Taken only when the catch block set the code, given that a new result object does
            // not start with it.
            if (outputInfo.ExcuteCode == Enum_ExcuteCode.Fail_Inner_DeSerializeError)
            {
                return outputInfo;
            }
            // Null from the parser without an exception counts as a parse failure as well.
            if (outputData == null)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                return outputInfo;
            }
            return outputData;
        }

        /// <summary>
        /// Queries CheckUserOnLine.ashx with only the credentials and soft ID; no device code,
        /// version or session UID is sent. Failures come back as outputInfo with only ExcuteCode
        /// set, success as the parsed object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OutputForCheckOnLine CheckUserOnLine(string sUserName, string sPassWord, int iSoftID)
        {
            OutputForCheckOnLine outputInfo = new OutputForCheckOnLine() as OutputForCheckOnLine;
            // Empty user name or password, or a negative soft ID, returns the parameter error
            // without any network call.
            if (string.IsNullOrEmpty(sUserName)
                || string.IsNullOrEmpty(sPassWord)
                || iSoftID < 0
                )
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Params_ParamsIsError;
                return outputInfo;
            }

            // Four placeholders only; user name and password are escaped, the integer soft ID is
            // formatted as digits.
            string sUrl = string.Format("{0}Account/CheckUserOnLine.ashx?UserName={1}&Pwd={2}&SoftID={3}",
                                            PublicConst.GetHostDomainUrl(),
                                            EncodeQueryValue(sUserName),
                                            EncodeQueryValue(sPassWord),
                                            iSoftID
                                            );
            ResponseResult rr = HttpRequestTools.SendRequestByGet(sUrl, 15, true);
            // Empty body: the same five-way status split as in Login, with anything other than
            // 302, 404, 503 and 408 treated as a request exception.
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
            // Bodies without the RespCode text are refused before the JSON parser runs.
            if (rr.ResponseData.IndexOf("RespCode") < 0)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                return outputInfo;
            }
            OutputForCheckOnLine outputData = null;
            try
            {
                outputData = JsonConvertUtil.DeserializeObject<OutputForCheckOnLine>(rr.ResponseData);
            }
            catch (Exception ex)
            {
                // Any exception from the parser is turned into the deserialize-error code and
                // logged with the raw body.
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                LogTools.SaveLog(string.Format("JsonConvertUtil.DeserializeObject<OutputForCheckOnLine> load response content:{0} exception", rr.ResponseData));
            }
            if (outputInfo.ExcuteCode == Enum_ExcuteCode.Fail_Inner_DeSerializeError)
            {
                return outputInfo;
            }
            // Catches a null parse result that did not throw.
            if (outputData == null)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                return outputInfo;
            }
            return outputData;
        }

        /// <summary>
        /// Sends credentials plus a login UID to CheckLoginUser.ashx. The UID is not validated:
        /// null or empty goes out as an empty LoginUID value, and only the user name, password and
        /// soft ID are checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OutputForCheckLogin CheckLogin(string sUserName, string sPassWord, int iSoftID, string sLoginUID)
        {
            OutputForCheckLogin outputInfo = new OutputForCheckLogin() as OutputForCheckLogin;
            if (string.IsNullOrEmpty(sUserName)
                || string.IsNullOrEmpty(sPassWord)
                || iSoftID < 0
                )
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Params_ParamsIsError;
                return outputInfo;
            }

            // The endpoint path is CheckLoginUser.ashx, not a name matching this method.
            string sUrl = string.Format("{0}Account/CheckLoginUser.ashx?UserName={1}&Pwd={2}&SoftID={3}&LoginUID={4}",
                                            PublicConst.GetHostDomainUrl(),
                                            EncodeQueryValue(sUserName),
                                            EncodeQueryValue(sPassWord),
                                            iSoftID,
                                            EncodeQueryValue(sLoginUID)
                                            );
            ResponseResult rr = HttpRequestTools.SendRequestByGet(sUrl, 15, true);
            // Same status mapping as the other calls when the body is empty.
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
            // Without the RespCode text the body is not passed to the parser.
            if (rr.ResponseData.IndexOf("RespCode") < 0)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                return outputInfo;
            }
            OutputForCheckLogin outputData = null;
            try
            {
                outputData = JsonConvertUtil.DeserializeObject<OutputForCheckLogin>(rr.ResponseData);
            }
            catch (Exception ex)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                LogTools.SaveLog(string.Format("JsonConvertUtil.DeserializeObject<OutputForCheckLogin> load response content:{0} exception", rr.ResponseData));
            }
            // Reached with this code only from the catch block above.
            if (outputInfo.ExcuteCode == Enum_ExcuteCode.Fail_Inner_DeSerializeError)
            {
                return outputInfo;
            }
            // A parser that returns null without throwing is handled the same as one that throws.
            if (outputData == null)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                return outputInfo;
            }
            return outputData;
        }

        /// <summary>
        /// Sends a logout to LogoutUser.ashx with the same parameters, checks and query layout as
        /// CheckLogin; the result type is the plain OutputBase, both for failures and for the
        /// parsed success object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OutputBase LoginOut(string sUserName, string sPassWord, int iSoftID, string sLoginUID)
        {
            OutputBase outputInfo = new OutputBase() as OutputBase;
            // Only the user name, password and soft ID are checked; the login UID is passed
            // through as given.
            if (string.IsNullOrEmpty(sUserName)
                || string.IsNullOrEmpty(sPassWord)
                || iSoftID < 0
                )
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Params_ParamsIsError;
                return outputInfo;
            }

            string sUrl = string.Format("{0}Account/LogoutUser.ashx?UserName={1}&Pwd={2}&SoftID={3}&LoginUID={4}",
                                            PublicConst.GetHostDomainUrl(),
                                            EncodeQueryValue(sUserName),
                                            EncodeQueryValue(sPassWord),
                                            iSoftID,
                                            EncodeQueryValue(sLoginUID)
                                            );
            ResponseResult rr = HttpRequestTools.SendRequestByGet(sUrl, 15, true);
            // Empty body: the HTTP status picks the client error code, as in Login.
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
            // Text check for RespCode guards the parser from non-JSON bodies.
            if (rr.ResponseData.IndexOf("RespCode") < 0)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                return outputInfo;
            }
            OutputBase outputData = null;
            try
            {
                outputData = JsonConvertUtil.DeserializeObject<OutputBase>(rr.ResponseData);
            }
            catch (Exception ex)
            {
                // Parse exceptions map to the deserialize-error code; the raw body is logged.
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                LogTools.SaveLog(string.Format("JsonConvertUtil.DeserializeObject<OutputBase> load response content:{0} exception", rr.ResponseData));
            }
            // Only the catch block can put this code on outputInfo before this point.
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
        /// Calls GetLoginSN.ashx with only a user name and password; there is no soft ID, so those
        /// two strings are the only parameters checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OutputForGetLoginSN GetLoginSN(string sUserName, string sPassword)
        {
            OutputForGetLoginSN outputInfo = new OutputForGetLoginSN() as OutputForGetLoginSN;
            // Either string null or empty returns the parameter error without a request.
            if (string.IsNullOrEmpty(sUserName)
                || string.IsNullOrEmpty(sPassword))
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Params_ParamsIsError;
                return outputInfo;
            }


            // Two query values only, each escaped through EncodeQueryValue.
            string sUrl = string.Format("{0}Account/GetLoginSN.ashx?UserName={1}&Pwd={2}",
                                            PublicConst.GetHostDomainUrl(),
                                            EncodeQueryValue(sUserName),
                                            EncodeQueryValue(sPassword)
                                            );
            ResponseResult rr = HttpRequestTools.SendRequestByGet(sUrl, 15, true);
            // Same five-way mapping of an empty body by HTTP status as the other calls.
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
            // A body without RespCode is reported as a parse failure without parsing.
            if (rr.ResponseData.IndexOf("RespCode") < 0)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                return outputInfo;
            }
            OutputForGetLoginSN outputData = null;
            try
            {
                outputData = JsonConvertUtil.DeserializeObject<OutputForGetLoginSN>(rr.ResponseData);
            }
            catch (Exception ex)
            {
                // Any parser exception becomes the deserialize-error code.
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                LogTools.SaveLog(string.Format("JsonConvertUtil.DeserializeObject<OutputForGetLoginSN> load response content:{0} exception", rr.ResponseData));
            }
            if (outputInfo.ExcuteCode == Enum_ExcuteCode.Fail_Inner_DeSerializeError)
            {
                return outputInfo;
            }
            // A null parse result without an exception is also reported as a parse failure.
            if (outputData == null)
            {
                outputInfo.ExcuteCode = Enum_ExcuteCode.Fail_Inner_DeSerializeError;
                return outputInfo;
            }
            // Success: the deserialized object is handed back unchanged.
            return outputData;
        }
    }
}
