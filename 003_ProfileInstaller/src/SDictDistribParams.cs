/*
 * Holds distribution settings whose defaults are a relative trial of duration 30, a required
 * number, no running check and empty activation URLs.
 */
using System;
using System.Collections.Generic;

namespace ProfileInstaller
{
	// params read from installer
	class SDictDistribParams
	{
		public bool fNoNumber;
		public List<UInt64> listProductID;
		public TrialType nTrialType;
		public int nTrialDuration;
		public string strAutoActURL;
		public string strManualActURL;

		public bool fCheckRunnings;

		public SDictDistribParams()
		{
			fNoNumber = false;
			nTrialType = TrialType.TrialRelative;
			nTrialDuration = 30;
			fCheckRunnings = false;
			strAutoActURL = "";
			strManualActURL = "";

			listProductID = new List<UInt64>();
		}

		public bool IsInternal()
		{
			// True only when no number is needed and the trial type is TrialEmpty, so the defaults
			// give false.
			return this.fNoNumber == true && this.nTrialType == TrialType.TrialEmpty;
		}

		public bool IsNeedNumber()
		{
			return !this.fNoNumber;
		}
	}
}
