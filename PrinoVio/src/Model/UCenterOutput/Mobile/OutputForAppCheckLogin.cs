/*
 * Carries a server time string, empty by default, alongside the inherited execution code.
 */
namespace PrinoVio.APISdk.Model.UCenterOutput.Mobile
{
	public class OutputForAppCheckLogin : OutputBase
	{
		public string ServerTime;

		public OutputForAppCheckLogin()
		{
			this.ServerTime = "";
		}
	}
}
