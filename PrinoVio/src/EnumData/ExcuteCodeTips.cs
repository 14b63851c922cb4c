/*
 * Maps each execution result code to a fixed text message. A static constructor creates the
 * dictionary and fills it once through InitData before any member is used. After that,
 * GetExcuteTips only reads from it and returns a generic fallback text for any code that has no
 * entry.
 */
using System.Collections.Generic;

namespace PrinoVio.APISdk.EnumData
{
    /// <summary>
    /// 错误Code提示集合
    /// </summary>
    public class ExcuteCodeTips
    {
        /// <summary>
        /// 定义错误码对应的错误消息文本
        /// </summary>
        private static Dictionary<Enum_ExcuteCode, string> dictTips;

        /// <summary>
        /// 初始化定义错误消息
        /// </summary>
        private static void InitData()
        {
            // Entries are set with the indexer rather than Add, so assigning the same key twice
            // keeps the later text instead of throwing. This relies on dictTips already having
            // been created by the static constructor.
            dictTips[Enum_ExcuteCode.Success]= $"调用成功，没有发生异常";
          // These interpolated strings contain no placeholders, so each value is plain constant
          // text.
          dictTips[Enum_ExcuteCode.Fail_Params_SomeParamsIsNotFound]= $"参数不足";
          dictTips[Enum_ExcuteCode.Fail_Params_ParamsIsError]      = $"参数错误";
          dictTips[Enum_ExcuteCode.Fail_Params_ParamsObjectIsNull]= $"输入参数对象为NULL";
          dictTips[Enum_ExcuteCode.Fail_Account_NotFound]          = $"账户对象不存在";
          dictTips[Enum_ExcuteCode.Fail_Account_ValideAccountOrPwdFailure]  = $"账户或密码验证错误，账户未激活、未授权、未被设置有效账户权限";
          dictTips[Enum_ExcuteCode.Fail_Account_LoginRepeater]          = $"账户登录时，发现账户已经在线，出现重复登录现象";
          dictTips[Enum_ExcuteCode.Fail_Account_AccountIsDisabled]   = $"账户被锁定，锁定时间内不能登录";
          // This text names Fail_Account_SqueezedByOtherUser only as a literal, so renaming that
          // enum member does not update the message.
          dictTips[Enum_ExcuteCode.Fail_Account_OverMaxCountOfRegisterDevice]   = $"没有锁定的情况下，该账户已经同时登录达到了最大可接受数量，如果强制登录会退出其它用户，出现错误码Enum_ExcuteCode.Fail_Account_SqueezedByOtherUser错误";
          dictTips[Enum_ExcuteCode.Fail_Account_OverMaxCountOfRegisterDeviceForDay]       = $"当天内已经超过可登录的最大值，需要在第二天才能登录";
          dictTips[Enum_ExcuteCode.Fail_Account_VipIsOutofDate]    = $"账户对应的账户过期を最定済み，需要重新登录";
          dictTips[Enum_ExcuteCode.Fail_Account_IsNotLogined]        = $"有些操作是必须要在登录后才能进行，在用户登录状态为NoLogin，所以当前操作失败";
          dictTips[Enum_ExcuteCode.Fail_Account_SqueezedByOtherUser]    = $"没有锁定的情况下，该账户已经达到了最大同时登录数量，登录该账户时强制退出了其它用户名，当前账户被挤下线";
          dictTips[Enum_ExcuteCode.Fail_Business_DataIsNotFound]          = $"针对业务操作的某个数据对象不存在，操作失败";
          dictTips[Enum_ExcuteCode.Fail_Business_DataCountIsOutOfRange]  = $"操作数据对象的结果数量不符合预期";
          dictTips[Enum_ExcuteCode.Fail_Business_DataItemIsNotDefine]   = $"业务相关枚举对象中的某个条目没有定义，没有实现，不知道如何处理";
          dictTips[Enum_ExcuteCode.Fail_Inner_Exception]       = $"内部系统出现异常，呼叫API失败";
          dictTips[Enum_ExcuteCode.Fail_Inner_ConnectDBFailure]        = $"在操作数据过程中没有能连接到数据库服务器中";
          dictTips[Enum_ExcuteCode.Fail_Inner_ConnectDBTimeOut]          = $"在操作业务数据时，出现连接数据库超时的情况";
          dictTips[Enum_ExcuteCode.Fail_Inner_DeSerializeError]         = $"在调用API时接收返回值反序列对象错误";
          dictTips[Enum_ExcuteCode.Fail_Inner_NotFoundExpectedDataItemInResultData]      = $"有些API返回的值预期会返回一个特殊的数据在返回结果数据集合，可是返回条目被移除掉了，导致无法识别";
          dictTips[Enum_ExcuteCode.Fail_Client_RequestAPIException]        = $"客户端连接精算API出现异常，不确定为什么出现异常了";
          dictTips[Enum_ExcuteCode.Fail_Client_RequestAPITimeOut]         = $"客户端调用精算API时由于某种异常连接超时了，不确定是服务器问题，还是网络问题";
          dictTips[Enum_ExcuteCode.Fail_Client_APIResultItemParseError]     = $"客户端调用API返回的结果中，在解释其中一项结果时出现异常，表示对应的解释有问题";
          dictTips[Enum_ExcuteCode.Fail_Client_APIPermValidateFailure]        = $"客户端调用API验证权限失败，无法获取反馈CertToken，无法使用API";
          dictTips[Enum_ExcuteCode.Fail_Client_RequestAPIRedirect]     = $"精算API出现301跳转，可能是因为升级了接口，原来的太旧了";
          dictTips[Enum_ExcuteCode.Fail_Client_RequestAPINotFound]       = $"调用精算API时出现404错误，表示对应的API地址不存在，可是又正常返回结果，可能API确实存在，不过不合法，地址改变了";
          dictTips[Enum_ExcuteCode.Fail_Client_RequestAPIIsServerError]    = $"调用精算API出现500错误，服务器内部错误";
          dictTips[Enum_ExcuteCode.Fail_Outer_RequestAPIException]      = $"客户端产生的整个流程是正确的，没有发现错误，可是服务器返回结果说执行错误了，可能是服务器出现异常了，不确定问题所在";
          dictTips[Enum_ExcuteCode.Fail_Outer_RequestAPITimeOut]        = $"客户端产生的整个流程是正确的，没有发现错误，可是服务器返回结果说执行错误了，可能是服务器连接超时了，不确定问题所在";
          dictTips[Enum_ExcuteCode.Fail_Outer_APIPermValidateFailure]       = $"客户端产生的整个流程是正确的，没有发现错误，可是服务器返回结果说执行错误了，可能是验证权限失败了，账户占用逻辑错误，或有可能内部因素问题";
          dictTips[Enum_ExcuteCode.Fail_Outer_RequestAPIRedirect]     = $"客户端产生的整个流程是正确的，没有发现错误，可是服务器返回结果说执行错误了，可能是服务器出现301跳转了，API地址改变了";
          dictTips[Enum_ExcuteCode.Fail_Outer_RequestAPINotFound]       = $"客户端产生的整个流程是正确的，没有发现错误，可是服务器返回结果说执行错误了，可能是服务器出现404 Not Found错误了，不确定问题所在";
          dictTips[Enum_ExcuteCode.Fail_Outer_RequestAPIIsServerError]    = $"客户端产生的整个流程是正确的，没有发现错误，可是服务器返回结果说执行错误了，可能是服务器出现500的服务器内部错误了，不确定问题所在";
          dictTips[Enum_ExcuteCode.Fail_Outer_RequestAPIReturnNotFoundThisData]   = $"客户端产生的整个流程是正确的，没有发现错误，可是服务器返回结果说执行错误了，在返回结果中没有找到预期的值";
          // Default gets an entry of its own, so it is answered from the table rather than by the
          // fallback in GetExcuteTips.
          dictTips[Enum_ExcuteCode.Default]          = $"没有定义啊，修改默认值";
          // Fail_Other_UnExpectException and Fail_Other_UnExpectError map to identical text, so a
          // caller cannot tell them apart from the message alone.
          dictTips[Enum_ExcuteCode.Fail_Other_UnExpectException]      = $"出现方法定义之外的错误";
          dictTips[Enum_ExcuteCode.Fail_Other_UnExpectError]         = $"出现方法定义之外的错误";
        }

        //初始化对象，会同步初始化错误消息
        static ExcuteCodeTips()
        {
            // This must run before InitData, which writes into dictTips. The runtime runs this
            // constructor once, before the first access to a static member, so callers need no
            // setup call.
            dictTips = new Dictionary<Enum_ExcuteCode, string>();
            InitData();
        }

        /// <summary>
        /// 根据错误码，返回错误文本
        /// </summary>
        /// <param name="eCode">错误Code</param>
        /// <returns>提示文本</returns>
        public static string GetExcuteTips(Enum_ExcuteCode eCode)
        {
            // Membership is checked first, so a code with no entry returns the fallback text
            // instead of throwing KeyNotFoundException from the indexer. For example, an integer
            // cast to Enum_ExcuteCode that matches no member takes the fallback path.
            if (dictTips.ContainsKey(eCode))
            {
                return dictTips[eCode];
            }
            // This is the fallback for any code not in the table. Since every stored value is a
            // literal as well, the result is never null.
            return $"出现未定义的错误码";
        }
    }
}
