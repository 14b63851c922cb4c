/*
 * Subscription-status response built by WeiXinAPIUtil, with a verify code string set to empty here
 * and an integer status. The status stays 0 unless it is set, but the service methods preset it to
 * -1 on their fallback objects.
 */
namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForWeiXinSubcribeStatu : OutputBase
	{
		private string _veryfyCode;

		private int _subScribeStatus;

		public string VeryfyCode
		{
			get
			{
				return this._veryfyCode;
			}
			set
			{
				this._veryfyCode = value;
			}
		}

		public int SubScribeStatus
		{
			get
			{
				return this._subScribeStatus;
			}
			set
			{
				this._subScribeStatus = value;
			}
		}

		public OutputForWeiXinSubcribeStatu()
		{
			this._veryfyCode = "";
		}
	}
}
