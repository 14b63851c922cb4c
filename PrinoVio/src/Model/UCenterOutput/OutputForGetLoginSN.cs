/*
 * Response pairing a user name with a LoginSN string, both empty by default.
 */
using PrinoVio.APISdk.EnumData;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForGetLoginSN : OutputBase
	{
		public string UserName = "";
		public string LoginSN = "";
	}
}
