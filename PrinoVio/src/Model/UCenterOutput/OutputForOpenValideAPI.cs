/*
 * Validation response with user type, expiry time, series ID and remark strings, all empty by
 * default.
 */
using PrinoVio.APISdk.EnumData;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForOpenValideAPI : OutputBase
	{
		public string UserType = "";
		public string ExpiryTime = "";
		public string SeriesInnerID = "";
		public string Remark = "";
	}
}
