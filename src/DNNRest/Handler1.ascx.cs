using System;
using System.Web;
using System.IO;
using System.Drawing;

using DotNetNuke.Entities.Modules;
using Ventrian.SimpleGallery.Entities;

namespace DNNRest
{
    public class Handler1 : PortalModuleBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {

                HttpPostedFile file = HttpContext.Current.Request.Files["photo"];
                var fileName = HttpContext.Current.Request["name"];
                if (file == null)
                {
                    return;
                }
                SaveImage(file, fileName);
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void SaveImage(HttpPostedFile file, String fileName)
        {
            Stream sr = file.InputStream;
            Bitmap bitmap = new Bitmap(sr);
            int converterHeight = Convert.ToInt32(bitmap.Height * 0.5);
            int converterWidth = Convert.ToInt32(bitmap.Width * 0.5);
            Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
            Image img = bitmap.GetThumbnailImage(converterWidth, converterHeight, myCallback, IntPtr.Zero);

            img.Save(Server.MapPath("/Portals/0/Gallery/Album/1/") + "mob_" + Path.GetFileName(file.FileName));
            SaveImageToSimpleGallery(file, converterHeight, converterWidth, fileName);
        }
        private static void SaveImageToSimpleGallery(HttpPostedFile file, int height, int width, string fileName)
        {
                PhotoController pc = new PhotoController();
                PhotoInfo info = new PhotoInfo{
                AlbumID = 1,
                AlbumName = "iPhone",
                ApproverDisplayName = "Mobile",
                ApproverFirstName = "Mobile",
                ApproverID = 1,
                ApproverLastName = "Uploads",
                ApproverUserName = "Mobile User",
                AuthorDisplayName = "Mobile User",
                AuthorFirstName = "Mobile",
                AuthorID = 1,
                AuthorLastName = "User",
                AuthorUserName = "Mobile User",
                BatchID = "1",
                DateApproved = DateTime.Now,
                DateCreated = DateTime.Now,
                DateUpdated = DateTime.Now,
                Description = fileName,
                FileName = "mob_" + Path.GetFileName(file.FileName),
                Height = Convert.ToInt32(height),
                HomeDirectory = "/Portals/0/Gallery/Album/1/",
                IsApproved = true,
                IsDefault = true,
                ModuleID = 381,
                Name = fileName,
                Tags = "Mobile",
                Width = Convert.ToInt32(width)
            };
            pc.Add(info);
        }
        public bool ThumbnailCallback()
        {
            return false;
        }

    }
}
