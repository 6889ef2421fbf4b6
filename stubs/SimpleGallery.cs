// Stand-in for the Ventrian Simple Gallery module: its albums are kept in the site's App_Data/Photos.txt.
using System;
using System.IO;

namespace Ventrian.SimpleGallery.Entities
{
    public class PhotoInfo
    {
        public Int32 AlbumID, ApproverID, AuthorID, Height, ModuleID, Width;
        public String AlbumName, ApproverDisplayName, ApproverFirstName, ApproverLastName, ApproverUserName;
        public String AuthorDisplayName, AuthorFirstName, AuthorLastName, AuthorUserName;
        public String BatchID, Description, FileName, HomeDirectory, Name, Tags;
        public DateTime DateApproved, DateCreated, DateUpdated;
        public Boolean IsApproved, IsDefault;
    }

    public class PhotoController
    {
        // Adds the photo to its album as one line: album id, path, name, width, height; returns its line number.
        public int Add(PhotoInfo photo)
        {
            var photos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Photos.txt");
            File.AppendAllText(photos, String.Join("\t", photo.AlbumID, photo.HomeDirectory + photo.FileName, photo.Name, photo.Width, photo.Height) + Environment.NewLine);
            return File.ReadAllLines(photos).Length;
        }
    }
}
