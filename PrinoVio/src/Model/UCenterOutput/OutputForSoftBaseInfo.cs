/*
 * Response holding a list of SoftBaseAttribute entries; the list is created empty, so callers can
 * add to it without a null check.
 */
using System.Collections.Generic;
using PrinoVio.APISdk.Model.UCenterOutput.ChildNode;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForSoftBaseInfo : OutputBase
	{
		public List<SoftBaseAttribute> listSoftAttr = new List<SoftBaseAttribute>();
	}
}
