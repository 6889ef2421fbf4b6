/*
 * A DotNetNuke module page takes an uploaded image from the "photo" form field. It writes a
 * half-size copy with a mob_ prefix into a fixed gallery album folder. It then registers that copy
 * with the SimpleGallery photo controller under the posted "name". Page_Load returns quietly when
 * no photo is posted. SaveImage writes the file before calling SaveImageToSimpleGallery, so the
 * record is only added once the image save succeeds.
 */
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
                var name = HttpContext.Current.Request["name"];
                if (file == null)
                {
                    return;
                }
                SaveImage(file, name);
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void SaveImage(HttpPostedFile file, String name)
        {
            Bitmap bitmap = new Bitmap(file.InputStream);
            // Each side is scaled by 0.5 and rounded by Convert.ToInt32, which rounds halves to
            // even. For example, an image 1001 wide and 600 high gives 500 by 300, since 500.5
            // rounds to 500.
            int thumbnailHeight = Convert.ToInt32(bitmap.Height * 0.5);
            int thumbnailWidth = Convert.ToInt32(bitmap.Width * 0.5);
            Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
            Image img = bitmap.GetThumbnailImage(thumbnailWidth, thumbnailHeight, myCallback, IntPtr.Zero);

            // Only the file-name part of the upload is kept, so the gallery record below must use
            // the same mob_ prefix and the same album folder to point at this file.
            img.Save(Server.MapPath("/Portals/0/Gallery/Album/1/") + "mob_" + Path.GetFileName(file.FileName));
            SaveImageToSimpleGallery(file, thumbnailHeight, thumbnailWidth, name);
        }
        private static void SaveImageToSimpleGallery(HttpPostedFile file, int height, int width, string name)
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
                Description = name,
                FileName = "mob_" + Path.GetFileName(file.FileName),
                Height = height,
                HomeDirectory = "/Portals/0/Gallery/Album/1/",
                IsApproved = true,
                IsDefault = true,
                ModuleID = 381,
                Name = name,
                Tags = "Mobile",
                Width = width
            };
            pc.Add(info);
        }
        /// <summary>
        /// GetThumbnailImage requires this abort callback; returning false means the thumbnail is
        /// never cancelled.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }

    }
}
