namespace PrinoVio.APISdk.EnumData
{
    /// <summary>
    /// 服务器API反馈代码（客户端与服务器共用，服务器以名称返回）
    /// </summary>
    public enum Enum_ExcuteCode : int
    {
        Default,
        Success,
        Fail_Params_SomeParamsIsNotFound,
        Fail_Params_ParamsIsError,
        Fail_Params_ParamsObjectIsNull,
        Fail_Params_ParamsValueIsInValid,
        Fail_Account_NotFound,
        Fail_Account_ValideAccountOrPwdFailure,
        Fail_Account_LoginRepeater,
        Fail_Account_AccountIsDisabled,
        Fail_Account_OverMaxCountOfRegisterDevice,
        Fail_Account_OverMaxCountOfRegisterDeviceForDay,
        Fail_Account_VipIsOutofDate,
        Fail_Account_IsNotLogined,
        Fail_Account_SqueezedByOtherUser,
        Fail_Business_DataIsNotFound,
        Fail_Business_DataCountIsOutOfRange,
        Fail_Business_DataItemIsNotDefine,
        Fail_Inner_Exception,
        Fail_Inner_ConnectDBFailure,
        Fail_Inner_ConnectDBTimeOut,
        Fail_Inner_DeSerializeError,
        Fail_Inner_SerializeError,
        Fail_Inner_NotFoundExpectedDataItemInResultData,
        Fail_Client_RequestAPIException,
        Fail_Client_RequestAPITimeOut,
        Fail_Client_APIResultItemParseError,
        Fail_Client_APIPermValidateFailure,
        Fail_Client_RequestAPIRedirect,
        Fail_Client_RequestAPINotFound,
        Fail_Client_RequestAPIIsServerError,
        Fail_Outer_RequestAPIException,
        Fail_Outer_RequestAPITimeOut,
        Fail_Outer_APIPermValidateFailure,
        Fail_Outer_RequestAPIRedirect,
        Fail_Outer_RequestAPINotFound,
        Fail_Outer_RequestAPIIsServerError,
        Fail_Outer_RequestAPIReturnNotFoundThisData,
        Fail_Other_UnExpectException,
        Fail_Other_UnExpectError
    }
}
