// Stand-in for the kernel's Soldevio.Data.DataManager, the members about the application and the
// product: the application (table "Application"), the product (table "Product"), the direction
// capabilities (table "DirectionCaps": DirId, Provider), the engine's general dictionary of a
// direction and the licence check, which always refuses here (there is no licence on this machine).
using System;
using System.Linq;

namespace Soldevio.Data
{
    public class DirectionCapsRow
    {
        public int DirId { get; set; }
        public string Provider { get; set; }
    }

    public partial class DataManager
    {
        ApplicationInfo _application;

        public ApplicationInfo Application
        {
            get { return _application ?? (_application = Load<ApplicationInfo>("Application").FirstOrDefault() ?? new ApplicationInfo { Name = "Soldevio" }); }
        }

        /// <summary>Makes this manager act for another manager's application.</summary>
        public void ChangeApplication(ApplicationInfo application)
        {
            _application = application;
        }

        public ProductInfo ProductInfo
        {
            get { return Load<ProductInfo>("Product").FirstOrDefault() ?? new ProductInfo { ProductName = "Soldevio", SerialNumber = "" }; }
        }

        public DirectionCaps GetDirectionCaps(int dirId)
        {
            GetDirectionInfo(dirId, d => d);
            var row = Load<DirectionCapsRow>("DirectionCaps").FirstOrDefault(x => x.DirId == dirId);
            return new DirectionCaps { Provider = row == null ? "" : row.Provider };
        }

        /// <summary>The engine's built-in General dictionary of a direction (its id is made from the direction's).</summary>
        public DictionaryInfo GetGeneralDictionaryInfo(int dirId)
        {
            return new DictionaryInfo { Guid = new Guid(dirId, 0x7064, 0, new byte[8]), DirId = dirId, Name = "General", Type = DictType.General, OwnerId = BuildinPrincipals.SystemId };
        }

        /// <summary>The licence check: the stand-in has no licence and always refuses.</summary>
        public bool TryCheckLicense(out LicenseState state, out DateTime expiration)
        {
            state = LicenseState.None;
            expiration = DateTime.MinValue;
            return false;
        }
    }
}
