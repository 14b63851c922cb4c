/*
 * Response with a NewOem string whose starting value is taken from a RENSATRAStaticStore call
 * rather than left empty.
 */
using PrinoVio.APISdk;
using PrinoVio.APISdk.EnumData;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForNewOem : OutputBase
	{
		public string NewOem;

		public OutputForNewOem()
		{
			this.NewOem = RENSATRAStaticStore.ctAOIJK56ztCgkbIr1phQ();
		}
	}
}
