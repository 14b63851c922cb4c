/*
 * Online-check response that adds only a remark string, empty by default, to the execution code.
 */
using PrinoVio.APISdk.EnumData;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForCheckOnLine : OutputBase
	{
		public string Remark = "";
	}
}
