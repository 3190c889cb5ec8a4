// Stand-in for the kernel's DataManager: the directions (language pairs) of the store. The
// Directions table is the kernel's own: first written with the local engine's pairs (those the
// glossary translator has words for).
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
                return Soldevio.Translation.Glossary.Default.Directions
                    .Select(id => new DirectionInfo { Id = id, Name = id.DirIdToName(), Origin = DirectionOrigin.Standard })
                    .ToList();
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
