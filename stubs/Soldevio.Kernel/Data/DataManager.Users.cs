// Stand-in for the kernel's Soldevio.Data.DataManager, the members about users (table "Users").
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soldevio.Data
{
    public class UserRow
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public partial class DataManager
    {
        public List<UserRow> GetUsers()
        {
            return Load<UserRow>("Users");
        }

        public void AddUser(string name)
        {
            Update<UserRow>("Users", rows =>
            {
                if (!rows.Any(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase)))
                    rows.Add(new UserRow { Id = Guid.NewGuid(), Name = name });
            });
        }
    }
}
