/*
 * Per-software record for OutputForUpdateAPIForBox.SoftPerm. ID, name, expiry and ProUser strings
 * start empty, and IsOemAgent is preset from a RENSATRAStaticStore call.
 */
using PrinoVio.APISdk;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class SoftPermEntityForBox
	{
		public string SoftID;
		public string SoftName;
		public string ExpiryTime;
		public string ProUser;
		public string IsOemAgent;

		public SoftPermEntityForBox()
		{
			this.SoftID = "";
			this.SoftName = "";
			this.ExpiryTime = "";
			this.ProUser = "";
			this.IsOemAgent = RENSATRAStaticStore.ctlj5LLo4x13d724iSUA();
		}
	}
}
