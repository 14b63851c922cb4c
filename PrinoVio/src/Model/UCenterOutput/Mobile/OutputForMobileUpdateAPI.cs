/*
 * Response model pairing the inherited execution code with server time, expiry, ProUser, login,
 * series and UID strings; each starts empty except WhetherLogin, which takes its starting value
 * from a RENSATRAStaticStore call.
 */
using PrinoVio.APISdk;

namespace PrinoVio.APISdk.Model.UCenterOutput.Mobile
{
	/// <summary>
	/// 功能说明：返回的软件权限等信息
	/// </summary>
	public class OutputForMobileUpdateAPI : OutputBase
	{
		public string ServerTime;
		public string ExpiryTime;
		public string ProUser;
		public string WhetherLogin;
		public string SeriesInnerID;

        public string UID;

		public OutputForMobileUpdateAPI()
		{
			this.ServerTime = "";
			this.ExpiryTime = "";
			this.ProUser = "";
			this.WhetherLogin = RENSATRAStaticStore.ctlj5LLo4x13d724iSUA();
			this.SeriesInnerID = "";
            this.UID = "";
		}
	}
}
