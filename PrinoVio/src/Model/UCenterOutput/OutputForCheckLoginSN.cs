/*
 * Response holding a UserID whose starting value comes from RENSATRAStaticStore rather than an
 * empty string.
 */
using PrinoVio.APISdk;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForCheckLoginSN : OutputBase
	{
		public string UserID;

		public OutputForCheckLoginSN()
		{
			this.UserID = RENSATRAStaticStore.ctlj5LLo4x13d724iSUA();
		}
	}
}
