/*
 * Response carrying an agent number and a RegLink string. There is no constructor, so AgentId
 * starts at 0 and RegLink at null until they are assigned.
 */
using PrinoVio.APISdk.EnumData;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForGetAgentId : OutputBase
	{
		private int _agentId;

		private string _regLink;

		public int AgentId
		{
			get
			{
				return this._agentId;
			}
			set
			{
				this._agentId = value;
			}
		}

		public string RegLink
		{
			get
			{
				return this._regLink;
			}
			set
			{
				this._regLink = value;
			}
		}
	}
}
