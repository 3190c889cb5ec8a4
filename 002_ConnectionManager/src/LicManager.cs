/*
 * Exposes licence and product facts from a single shared DataManager as static properties. It also
 * narrows the licensed translation directions. SystemDM must be assigned before any member is
 * used, since every property reads through it.
 */
using System;
using Soldevio.Data;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ConnectionManager
{
    public static class LicManager
    {
        #region Объявложения

        /// <summary>
        /// Must be set before any property here is read.
        /// </summary>
        public static DataManager SystemDM;
        // Информация о лицензии приложения.
        public static LicenseInfo LicenseInfo { get { return SystemDM.LicenseInfo; } }
        /// <summary>
        /// Looks for a culture-specific feature such as "en-US_prodtitle" for the current UI
        /// culture. The key match is exact and case-sensitive. It falls back to
        /// ProductInfo.ProductName when the feature is missing or empty.
        /// </summary>
        public static string ProductName
        {
            get
            {
                var culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                // A missing feature reads as null here, which the next line treats as absent.
                var productName = SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key == culture.Name + "_prodtitle").Value;
                if (String.IsNullOrEmpty(productName))
                    productName = SystemDM.ProductInfo.ProductName;
                return productName;
            }
        }
        public static int ProductId { get { return SystemDM.ProductInfo.ProdID; } }
        public static string SerialNumber { get { return SystemDM.ProductInfo.SerialNumber; } }
        /// <summary>
        /// Defaults to false when the feature is absent. A present value goes through bool.Parse,
        /// which throws on anything other than true or false in any letter case.
        /// </summary>
        public static bool IsInternal
        {
            get
            {
                var internalFeature = SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "internal").Value;
                if (internalFeature != null && bool.Parse(internalFeature))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Unlike Internal and Freelance, an absent broadcast feature counts as enabled.
        /// </summary>
        public static bool Broadcast
        {
            get
            {
                var internalFeature = SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "broadcast").Value;
                if (internalFeature == null || bool.Parse(internalFeature))
                    return true;
                return false;
            }
        }

        public static bool Freelance
        {
            get
            {
                var internalFeature = SystemDM.LicenseInfo.Features.FirstOrDefault(x => x.Key.ToLowerInvariant() == "freelance").Value;
                if (internalFeature != null && bool.Parse(internalFeature))
                    return true;
                return false;
            }
        }

        public static bool Documents
        {
            get
            {
                // Same rule as Broadcast: absent means enabled, and a present value must parse as
                // a boolean.
                var x = SystemDM.LicenseInfo.Features.FirstOrDefault(f => f.Key.ToLowerInvariant() == "documents").Value;
                return (x == null || bool.Parse(x));
            }
        }
        #endregion
        #region Методы

        /// <summary>
        /// Ограничивает разрешённые лицензией направления переданным списком
        /// </summary>
        /// <param name="allowedDirections">Разрешённые направления</param>
        public static void AbsorbDirectionsFilter(int[] allowedDirections)
        {
            // A null or empty filter leaves the licensed directions unchanged.
            if (allowedDirections == null || allowedDirections.Length == 0) return;
            // An empty set means every direction is allowed, so it is replaced by the filter
            // itself: {} with [5,7] gives {5,7}. Otherwise the sets intersect: {1,2,3} with
            // [2,3,4] leaves {2,3}.
            if (LicenseInfo.Directions.Count == 0) // Если для фичи Directions вобще нет записей, то все разрешенно.
                LicenseInfo.Directions = new System.Collections.Generic.HashSet<int>(allowedDirections);
            else LicenseInfo.Directions.RemoveWhere(x => !allowedDirections.Contains(x));
        }

        #endregion
    }
}
