/*
 * Box variant of the update response whose permission dictionary holds SoftPermEntityForBox
 * values. It keeps server time, subscription status, verify code and token key, all starting
 * empty, but has no login UID, agent or device code.
 */
using System.Collections.Generic;
using PrinoVio.APISdk.EnumData;
using PrinoVio.Service;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForUpdateAPIForBox : OutputBase
	{
		public string ServerTime;
		public string SubscribeStatus;
		public string VerifyCode;
		public string Tokenkey;
		/// <summary>
		/// 最重要的，软件的权限都在这里
		/// </summary>
		public Dictionary<string, SoftPermEntityForBox> SoftPerm;

		public OutputForUpdateAPIForBox()
		{
			this.ServerTime = "";
			this.SubscribeStatus = "";
			this.VerifyCode = "";
			this.Tokenkey = "";
			this.SoftPerm = new Dictionary<string, SoftPermEntityForBox>();
		}
	}
}
