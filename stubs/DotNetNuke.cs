// Stand-in for DotNetNuke (DNN), the host program that loads this module: only the members that DNNRest calls.
using System;
using System.Collections;
using System.IO;
using System.Linq;

namespace DotNetNuke.Entities.Users
{
    public class UserInfo
    {
        public Int32 UserID;
        public String Username;
    }

    public class UserController
    {
        // The site's users are in App_Data/Users.txt, one a line: portal id, user id, user name, tab-separated.
        public static ArrayList GetUsers(int portalId, int pageIndex, int pageSize, ref int totalRecords)
        {
            var users = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Users.txt"))
                .Select(line => line.Split('\t'))
                .Where(fields => fields[0] == portalId.ToString())
                .Select(fields => new UserInfo { UserID = Int32.Parse(fields[1]), Username = fields[2] })
                .ToList();
            totalRecords = users.Count;
            return new ArrayList(users.Skip(pageIndex * pageSize).Take(pageSize).ToList());
        }
    }
}

namespace DotNetNuke.Entities.Modules
{
    public class PortalModuleBase : System.Web.UI.UserControl
    {
    }
}
