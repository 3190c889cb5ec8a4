// Stand-in for the kernel's DataManager: the directions (language pairs) of the store. The
// Directions table is the kernel's own: first written with the local engine's pairs (English to
// and from each other language of the language table).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soldevio.Data
{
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
    }
}
