/*
 * Per-software permission record stored as values in OutputForUpdateAPI.SoftPerm; it has no
 * execution code of its own. Expiry time, ProUser and series ID start empty, while WhetherLogin
 * and MaxSubObjectCount both take their starting value from the same RENSATRAStaticStore call.
 */
using PrinoVio.APISdk;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	/// <summary>
	/// 功能：实体类，表示该软件的权限信息
	/// </summary>
	public class SoftPermEntity
	{
		public string ExpiryTime;

		public string ProUser;

		public string WhetherLogin;

		/// <summary>
		/// 系列ID
		/// </summary>
		public string SeriesInnerID;

		public string MaxSubObjectCount;

		public SoftPermEntity()
		{
			this.ExpiryTime = "";
			this.ProUser = "";
			this.WhetherLogin = RENSATRAStaticStore.ctlj5LLo4x13d724iSUA();
			this.SeriesInnerID = "";
			this.MaxSubObjectCount = RENSATRAStaticStore.ctlj5LLo4x13d724iSUA();
		}
	}
}
