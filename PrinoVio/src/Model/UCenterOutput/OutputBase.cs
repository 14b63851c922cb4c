/*
 * Base of most response models here: holds one execution code that starts at
 * Enum_ExcuteCode.Default. The service methods overwrite it on failure, and WeiXinAPIUtil compares
 * it against Default to tell whether a failure has already been recorded.
 */
using PrinoVio.APISdk.EnumData;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	/// <summary>
	/// 功能说明：返回给客户端的异常代码
	/// </summary>
	public class OutputBase
	{
		private Enum_ExcuteCode _excuteCode;

		public Enum_ExcuteCode ExcuteCode
		{
			get
			{
				return this._excuteCode;
			}
			set
			{
				this._excuteCode = value;
			}
		}

		public OutputBase()
		{
			this._excuteCode = Enum_ExcuteCode.Default;
		}
	}
}
