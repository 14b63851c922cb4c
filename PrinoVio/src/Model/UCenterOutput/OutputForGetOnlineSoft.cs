using PrinoVio.APISdk.Model.UCenterOutput.ChildNode;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	/// <summary>
	/// 功能说明：返回给客户端的在线版本信息
	/// </summary>
	public class OutputForGetOnlineSoft : OutputBase
	{
	}
}
