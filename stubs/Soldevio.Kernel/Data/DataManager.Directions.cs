// Stand-in for the kernel's DataManager: the directions (language pairs) of the store. The
// Directions table is the kernel's own: first written with the local engine's pairs (English to
// and from each other language of the language table).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soldevio.Data
{
    public class DirectionCaps
    {
        public const string ProviderTRRU = "TRRU";

        public string Provider { get; set; }
    }

    public partial class DataManager
    {
        const string DirectionsTable = "Directions";

        List<DirectionInfo> LoadDirections()
        {
            return LoadBuiltIn(DirectionsTable, () =>
            {
                var english = SlidExtensions.All.First(x => x.Slid == Slid.EN);
                var rows = new List<DirectionInfo>();
                foreach (var other in SlidExtensions.All.Where(x => x.Slid != Slid.EN))
                {
                    rows.Add(new DirectionInfo { Id = english.Slid.MakeDirId(other.Slid), Name = english.Name + "-" + other.Name, Origin = DirectionOrigin.Standard });
                    rows.Add(new DirectionInfo { Id = other.Slid.MakeDirId(english.Slid), Name = other.Name + "-" + english.Name, Origin = DirectionOrigin.Standard });
                }
                return rows;
            });
        }

        /// <summary>The directions of the store.</summary>
        public DirectionInfo[] GetDirectionsForUser()
        {
            return LoadDirections().ToArray();
        }

        /// <summary>Reads a value of one direction; an unknown direction throws.</summary>
        public T GetDirectionInfo<T>(int dirId, Func<DirectionInfo, T> selector)
        {
            var info = LoadDirections().FirstOrDefault(x => x.Id == dirId);
            if (info == null)
                throw new ArgumentException("Unknown direction: " + dirId);
            return selector(info);
        }
    
        public DirectionCaps GetDirectionCaps(int dirId)
        {
            return new DirectionCaps { Provider = GetDirectionInfo(dirId, d => d.Provider) };
        }

        /// <summary>The general dictionary of a direction (its id is the direction's).</summary>
        public DictionaryInfo GetGeneralDictionaryInfo(int dirId)
        {
            return GetDirectionInfo(dirId, d => new DictionaryInfo { Guid = new Guid(dirId, 0, 0, new byte[8]), DirId = dirId, Name = d.Name });
        }
    }
}
