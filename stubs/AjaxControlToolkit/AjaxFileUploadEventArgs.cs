// Stand-in for AjaxControlToolkit.AjaxFileUploadEventArgs and AjaxFileUploadState: the data of one
// uploaded file handed to an AjaxFileUpload's UploadComplete handler.
using System;
using System.IO;

namespace AjaxControlToolkit
{
    public enum AjaxFileUploadState
    {
        Unknown = 0,
        Success = 1,
        Failed = 2
    }

    public class AjaxFileUploadEventArgs : EventArgs
    {
        private readonly byte[] _contents;

        public AjaxFileUploadEventArgs()
        {
            FileId = "";
            FileName = "";
            ContentType = "";
            StatusMessage = "";
            PostedUrl = "";
        }

        public AjaxFileUploadEventArgs(string fileId, AjaxFileUploadState state, string statusMessage,
            string fileName, int fileSize, string contentType, byte[] contents)
        {
            FileId = fileId ?? "";
            State = state;
            StatusMessage = statusMessage ?? "";
            FileName = fileName ?? "";
            FileSize = fileSize;
            ContentType = contentType ?? "";
            PostedUrl = "";
            _contents = contents;
        }

        public string FileId { get; private set; }
        public AjaxFileUploadState State { get; set; }
        public string StatusMessage { get; set; }
        /// <summary>The file name as the browser sent it (may include a client path).</summary>
        public string FileName { get; private set; }
        public int FileSize { get; private set; }
        public string ContentType { get; private set; }
        /// <summary>URL the handler sets for where the file can now be fetched from.</summary>
        public string PostedUrl { get; set; }

        public byte[] GetContents()
        {
            return _contents == null ? new byte[0] : (byte[])_contents.Clone();
        }

        public Stream GetStreamContents()
        {
            return new MemoryStream(GetContents(), false);
        }
    }
}
