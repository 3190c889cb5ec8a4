/*
 * Holds the descriptive and activation data for one product in public fields, plus a trial state
 * from PROMTPROLib. The constructor sets each string to empty, the state to no-expiration, the
 * duration to 0 and fCheckRunnings to false, so no field is null until a caller assigns one.
 * IsNeedActivation and IsNoExparation test the stored state, and the static PDSTT2TPS converts a
 * TrialType into the matching state.
 */
namespace ProfileInstaller
{
    class SProductInfo
    {
        public string strName;
        public string strLicense;
        public string strProductID;
        public string strInstallationCode;
        public PROMTPROLib.tagTRYPACKSTATE nTryPackState;
        public int nTryPackDuration;
        public string strCodeID;
        public string strPackageCode;
        public string strAutoActURL;
        public string strManualActURL;
        public bool fCheckRunnings;

        public SProductInfo()
        {
            nTryPackState = PROMTPROLib.tagTRYPACKSTATE.TRYPACKSTATE_NO_EXPIRATION;
            nTryPackDuration = 0;
            fCheckRunnings = false;
            strName = "";
            strLicense = "";
            strProductID = "";
            strInstallationCode = "";
            strCodeID = "";
            strPackageCode = "";
            strAutoActURL = "";
            strManualActURL = "";
        }

        public void SetTryPackState(PROMTPROLib.tagTRYPACKSTATE nTPState)
        {
            nTryPackState = nTPState;
        }

        public bool IsNeedActivation()
        {
            // Only the legal-activation-period state counts as needing activation. PDSTT2TPS never
            // returns that state, so it can only be set through SetTryPackState or the public
            // field.
            return nTryPackState == PROMTPROLib.tagTRYPACKSTATE.TRYPACKSTATE_LEGAL_ACTIVATION_PERIOD;
        }

        public bool IsNoExparation()
        {
            return nTryPackState == PROMTPROLib.tagTRYPACKSTATE.TRYPACKSTATE_NO_EXPIRATION;
        }

        public static PROMTPROLib.tagTRYPACKSTATE PDSTT2TPS(TrialType nPDSTrial)
        {
            PROMTPROLib.tagTRYPACKSTATE nTPS = PROMTPROLib.tagTRYPACKSTATE.TRYPACKSTATE_NO_EXPIRATION;

            switch (nPDSTrial)
            {
                case TrialType.TrialEmpty:
                    {
                        nTPS = PROMTPROLib.tagTRYPACKSTATE.TRYPACKSTATE_NO_EXPIRATION;
                    }
                    break;
                case TrialType.TrialAbsolute:
                    {
                        nTPS = PROMTPROLib.tagTRYPACKSTATE.TRYPACKSTATE_LEGAL_EXPIRATION_ABSOLUTE;
                    }
                    break;
                case TrialType.TrialRelative:
                    {
                        nTPS = PROMTPROLib.tagTRYPACKSTATE.TRYPACKSTATE_LEGAL_EXPIRATION_PERIOD;
                    }
                    break;
                // Any TrialType other than the three named ones maps to the relative
                // expiration-period state, the same result as TrialRelative.
                default:
                    {
                        nTPS = PROMTPROLib.tagTRYPACKSTATE.TRYPACKSTATE_LEGAL_EXPIRATION_PERIOD;
                    }
                    break;

            }

            return nTPS;
        }
    }
}
