/*
 * Exposes a SOAP web service over DotNetNuke. One method returns a page of a portal's users as id
 * and name pairs. The other counts the files sent with the current request and writes that count,
 * or any exception message, to a text file in the site root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Services;

namespace DNNRest
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Connect : System.Web.Services.WebService
    {
        [WebMethod]
        public List<User> GetUsers(int PortalId)
        {
            var totalRecords = 0;
            var pageIndex = 0;
            // Only page 0 with a page size of 100 is requested, so at most the first 100 users
            // come back; totalRecords is passed by ref but never read.
            var getusers = DotNetNuke.Entities.Users.UserController.GetUsers(PortalId, pageIndex, 100, ref totalRecords);
            var users = new List<User>();
            foreach (DotNetNuke.Entities.Users.UserInfo info in getusers)
            {
                var user = new User
                    {
                        UserId = info.UserID,
                        UserName = info.Username
                    };
                users.Add(user);
            }
            return users;
        }

        [WebMethod]
        public void AddPhoto(String name)
        {
            string file;
            try
            {
                var request = HttpContext.Current.Request;
                var filesCount = request.Files.Count;
                // Only the file-name part of name is kept, then the current second and minute are
                // appended, e.g. name "a" at 12:05:07 gives "a75.txt".
                file = Server.MapPath("/") + Path.GetFileName(name) + DateTime.Now.Second + DateTime.Now.Minute + ".txt";
                System.IO.File.WriteAllText(file, filesCount.ToString());
            }
            catch (Exception ex)
            {
                file = Server.MapPath("/") + Path.GetFileName(name) + DateTime.Now.Second + DateTime.Now.Minute + ".txt";
                System.IO.File.WriteAllText(file, ex.Message);
            }
        }
    }

    public class User
    {
        public Int32 UserId;
        public String UserName;
    }
}
