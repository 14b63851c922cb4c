/*
 * Class with no members; it does not derive from OutputBase, so it carries no execution code.
 */
namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForSoftUserInfo
	{
	}
}
