/*
 * Login-check response with server time, HUData and remark strings, all starting as empty strings.
 */
using PrinoVio.APISdk.EnumData;
using PrinoVio.APISdk.Model.UCenterOutput.ChildNode;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForCheckLogin : OutputBase
	{
		/// <summary>
		/// 服务器时间
		/// </summary>
		public string ServerTime = "";
		public string HUData = "";
		public string Remark = "";
	}
}
