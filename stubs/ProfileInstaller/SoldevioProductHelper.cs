// Stand-in for the licence service's product helper (SoldevioProductHelper), which 003's
// installer calls for licensed collections; 003_ProfileInstaller.csproj compiles it.
using System;
using System.Collections.Generic;

namespace ProfileInstaller
{
    /// <summary>
    /// Keeps the products (licensed collections) of the installation: they live for the run of the
    /// program, and activation (RegisterProduct) is always refused, so a product that needs
    /// activation stays in that state.
    /// </summary>
    class SoldevioProductHelper
    {
        class ProductRecord
        {
            public SProductInfo Info;
            public Dictionary<int, List<Guid>> DictGuids = new Dictionary<int, List<Guid>>();
        }

        private static readonly List<ProductRecord> _products = new List<ProductRecord>();

        private bool _initialized = false;
        private string _errorInfo = "";
        private uint _installationCode = 0;

        public bool Initialize()
        {
            _initialized = true;
            _errorInfo = "";
            return true;
        }

        public void FinalizeHelper()
        {
            _initialized = false;
        }

        public string GetErrorInfo()
        {
            return _errorInfo;
        }

        public void SetInstallationCode(uint code)
        {
            _installationCode = code;
        }

        /// <summary>
        /// Finds the product registered with the licence number and copies it into prodInfo.
        /// </summary>
        public bool GetProductInfo(string strLicNum, ref SProductInfo prodInfo)
        {
            if (!_initialized)
                return false;
            lock (_products)
            {
                var record = _products.Find(x => x.Info.strLicense == strLicNum);
                if (record == null)
                    return false;
                prodInfo = Copy(record.Info);
                return true;
            }
        }

        /// <summary>
        /// Returns 1 when the product was added (or replaced), -1 when the helper is not
        /// initialized, 0 when the product is registered with another licence number.
        /// </summary>
        public int AddProduct(SProductInfo prodInfo)
        {
            if (!_initialized)
            {
                _errorInfo = "The product helper is not initialized";
                return -1;
            }
            lock (_products)
            {
                var record = _products.Find(x => x.Info.strProductID == prodInfo.strProductID);
                if (record != null && record.Info.strLicense.Length > 0 && record.Info.strLicense != prodInfo.strLicense)
                    return 0;
                if (record == null)
                    _products.Add(record = new ProductRecord());
                record.Info = Copy(prodInfo);
                return 1;
            }
        }

        /// <summary>
        /// Activation of the product on the activation site: the licence service stand-in refuses it.
        /// </summary>
        public bool RegisterProduct(string strProductID, string strActivationURL)
        {
            _errorInfo = "Activation is not available";
            return false;
        }

        public void RemoveProduct(string strProductID)
        {
            lock (_products)
                _products.RemoveAll(x => x.Info.strProductID == strProductID);
        }

        public void AttachDictGuidsToProduct(int collID, List<Guid> dicts, int dirID)
        {
            lock (_products)
            {
                var record = _products.Find(x => x.Info.strProductID == collID.ToString());
                if (record != null)
                    record.DictGuids[dirID] = new List<Guid>(dicts);
            }
        }

        private static SProductInfo Copy(SProductInfo info)
        {
            return new SProductInfo
            {
                strName = info.strName,
                strLicense = info.strLicense,
                strProductID = info.strProductID,
                strInstallationCode = info.strInstallationCode,
                nTryPackState = info.nTryPackState,
                nTryPackDuration = info.nTryPackDuration,
                strCodeID = info.strCodeID,
                strPackageCode = info.strPackageCode,
                strAutoActURL = info.strAutoActURL,
                strManualActURL = info.strManualActURL,
                fCheckRunnings = info.fCheckRunnings,
            };
        }
    }
}
