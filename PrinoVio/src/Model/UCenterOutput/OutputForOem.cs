using System.Collections.Generic;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	/// <summary>
	/// 功能：用户获取该用户所属代理的VIP代理有关的所有信息
	/// </summary>
	public class OutputForOem : OutputBase
	{
		///返回给客户端的OEM代理数据主体
		public Dictionary<string, Dictionary<string, string>> dictOemSetting = new Dictionary<string, Dictionary<string, string>>();
	}
}
