// Stand-in for the kernel's DataManager: shares of topics, dictionaries and memories (Shares
// table). A user sees what he owns and what is shared with him or with everyone; the system user
// sees everything.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soldevio.Data
{
    public partial class DataManager
    {
        const string SharesTable = "Shares";

        void Share(int dirId, Guid objectId, ObjectPermissionType permission, Guid[] principals)
        {
            Update<ShareInfo>(SharesTable, rows =>
            {
                foreach (var principal in principals)
                {
                    rows.RemoveAll(x => x.ObjectId == objectId && x.PrincipalId == principal);
                    rows.Add(new ShareInfo { ObjectId = objectId, DirId = dirId, PrincipalId = principal, Permission = permission });
                }
            });
        }

        void RemoveShares(Guid objectId)
        {
            Update<ShareInfo>(SharesTable, rows => rows.RemoveAll(x => x.ObjectId == objectId));
        }

        bool CanSee(Guid ownerId, Guid objectId, List<ShareInfo> shares)
        {
            if (UserId == BuildinPrincipals.SystemId || ownerId == UserId)
                return true;
            return shares.Any(x => x.ObjectId == objectId && x.Permission != ObjectPermissionType.None
                && (x.PrincipalId == BuildinPrincipals.EveryoneId || x.PrincipalId == UserId));
        }

        public void ShareTopic(int dirId, Guid topicId, ObjectPermissionType permission, params Guid[] principals)
        {
            Share(dirId, topicId, permission, principals);
        }

        public void ShareDictionary(int dirId, Guid dictId, ObjectPermissionType permission, params Guid[] principals)
        {
            Share(dirId, dictId, permission, principals);
        }

        public void ShareMemory(int dirId, Guid memoryId, ObjectPermissionType permission, params Guid[] principals)
        {
            Share(dirId, memoryId, permission, principals);
        }
    }
}
