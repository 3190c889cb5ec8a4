// Stand-in for the kernel's Soldevio.Data.DataManager, the members about directions: the
// directions of the engine (the glossary translator's pairs unless table "Directions" lists
// others), their capabilities and the templates (topics) of a direction.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soldevio.Data
{
    public enum DirectionOrigin
    {
        InternalNative = 0,
        InternalPortable = 1,
        SoldevioOnlineServer = 2,
    }

    /// <summary>A direction of the engine: Id is the direction id, Name "Source-Target".</summary>
    public class DirectionInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DirectionOrigin Origin { get; set; }
        public string Provider { get; set; }
    }

    public class DirectionCaps
    {
        public const string ProviderTRRU = "TRRU";

        public string Provider { get; set; }
    }

    public partial class DataManager
    {
        /// <summary>The directions of the engine.</summary>
        public List<DirectionInfo> GetDirectionsForUser()
        {
            var rows = Load<DirectionInfo>("Directions");
            if (rows.Count > 0) return rows;
            return Soldevio.Translation.Glossary.Default.Directions.Select(id => new DirectionInfo
            {
                Id = id,
                Name = SlidName(id.GetSource()) + "-" + SlidName(id.GetTarget()),
                Origin = DirectionOrigin.InternalNative,
            }).ToList();
        }

        static string SlidName(Slid slid)
        {
            var info = SlidExtensions.All.FirstOrDefault(x => x.Slid == slid);
            return info == null ? slid.ToString() : info.Name;
        }

        /// <summary>The direction <paramref name="dirId"/> passed through <paramref name="select"/>.</summary>
        public T GetDirectionInfo<T>(int dirId, Func<DirectionInfo, T> select)
        {
            var info = GetDirectionsForUser().FirstOrDefault(x => x.Id == dirId);
            if (info == null) throw new SoldevioException(ErrorCode.TPT_ERR_NO_DIRECTION, "Unknown direction " + dirId);
            return select(info);
        }

        public DirectionCaps GetDirectionCaps(int dirId)
        {
            return new DirectionCaps { Provider = GetDirectionInfo(dirId, d => d.Provider) };
        }

        /// <summary>The general dictionary of a direction.</summary>
        public DirectionInfo GetGeneralDictionaryInfo(int dirId)
        {
            return GetDirectionInfo(dirId, d => d);
        }
    }
}
