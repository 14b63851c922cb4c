/*
 * Response returning a single CurrSoftID string, empty until assigned, alongside the execution
 * code.
 */
using PrinoVio.APISdk.EnumData;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	/// <summary>
	/// 功能说明：获取指定的系列产品对应的产品ID
	/// </summary>
	public class OutputForGetSoftIdOfSeries : OutputBase
	{
		public string CurrSoftID = "";
	}
}
