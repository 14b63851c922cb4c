/*
 * Response model carrying an announcement list and a save timestamp. The list starts empty rather
 * than null, and the timestamp defaults to the local time at construction, so an object that is
 * never filled reports when it was created.
 */
using System;
using System.Collections.Generic;
using PrinoVio.Service;
using System.Runtime.Serialization;

namespace PrinoVio.APISdk.Model.UCenterOutput
{
	public class OutputForAnnounce : OutputBase
	{
		public List<AnnounceItem> AnnounceList;

        private DateTime _saveTime;
		[DataMember(IsRequired = false)]
		public DateTime SaveTime
		{
			get
			{
				return this._saveTime;
			}
			set
			{
				this._saveTime = value;
			}
		}

		public OutputForAnnounce()
		{
			this.AnnounceList = new List<AnnounceItem>();
            _saveTime = DateTime.Now;
		}
	}
}
