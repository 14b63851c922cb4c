/*
 * Response carrying string key-value soft data in a dictionary that starts empty rather than null.
 */
using System.Collections.Generic;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForGetSoftData : OutputBase
	{
		public Dictionary<string, string> SoftData = new Dictionary<string, string>();
	}
}
