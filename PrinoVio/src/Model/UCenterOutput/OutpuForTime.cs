/*
 * Response model holding a server date-time string, empty until assigned, plus the execution code.
 */
using PrinoVio.APISdk.EnumData;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutpuForTime : OutputBase
	{
		public string ServerDateTime = "";
	}
}
