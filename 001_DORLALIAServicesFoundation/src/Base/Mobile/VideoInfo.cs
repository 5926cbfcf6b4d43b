/*
 * A plain data object describing one video by ID, title, description, version and file name. Each
 * is a get/set property over a private field with no checks, so a new instance starts with zeros
 * and nulls.
 */
using System;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    public class VideoInfo
    {
        private int videoID;
        private string title;
        private string description;
        /// <summary>
        /// Being a short, the version ranges from -32768 to 32767.
        /// </summary>
        private short version;
        private string fileName;

        public int VideoID
        {
            get { return videoID; }
            set { videoID = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public short Version
        {
            get { return version; }
            set { version = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
    }
}
