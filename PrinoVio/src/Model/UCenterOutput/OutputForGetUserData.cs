/*
 * Response carrying string key-value user data; the dictionary starts empty rather than null.
 */
using System.Collections.Generic;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForGetUserData : OutputBase
	{
		public Dictionary<string, string> UserData = new Dictionary<string, string>();
	}
}
