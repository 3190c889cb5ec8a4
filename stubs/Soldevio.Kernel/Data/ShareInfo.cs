// Stand-in for the kernel's object shares: one principal's permission on one topic, dictionary or
// memory. A row of the store's Shares table.
using System;

namespace Soldevio.Data
{
    public class ShareInfo
    {
        public Guid ObjectId { get; set; }

        public int DirId { get; set; }

        public Guid PrincipalId { get; set; }

        public ObjectPermissionType Permission { get; set; }
    }
}
