/*
 * Response for a user-data write, returning an OutMsg string that starts empty.
 */
namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForSetUserData : OutputBase
	{
        public string OutMsg = "";
	}
}
