// Stand-in for AjaxControlToolkit.AjaxFileUpload: a multi-file upload field. It renders a plain
// <input type="file" multiple> (and sets the form to multipart); on post-back each file posted in
// it (within AllowedFileTypes / MaximumNumberOfFiles) is handed to the UploadComplete handler,
// during which SaveAs writes that file to disk.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    [ToolboxData("<{0}:AjaxFileUpload runat=\"server\"></{0}:AjaxFileUpload>")]
    public class AjaxFileUpload : WebControl, IPostBackDataHandler
    {
        private readonly List<HttpPostedFile> _posted = new List<HttpPostedFile>();
        private bool _postLoaded;
        private HttpPostedFile _current;
        private byte[] _currentContents;

        public AjaxFileUpload() : base(HtmlTextWriterTag.Input)
        {
        }

        public event EventHandler<AjaxFileUploadEventArgs> UploadComplete;

        /// <summary>Comma-separated file extensions accepted (without dots); empty accepts all.</summary>
        [DefaultValue("")]
        public string AllowedFileTypes
        {
            get { return (string)ViewState["AllowedFileTypes"] ?? ""; }
            set { ViewState["AllowedFileTypes"] = value; }
        }

        /// <summary>How many files one post may carry; 0 means no limit.</summary>
        [DefaultValue(10)]
        public int MaximumNumberOfFiles
        {
            get { object o = ViewState["MaximumNumberOfFiles"]; return o == null ? 10 : (int)o; }
            set { ViewState["MaximumNumberOfFiles"] = value; }
        }

        /// <summary>
        /// This stub only stores ThrobberID and never shows or hides that control; in
        /// AjaxControlToolkit it names an element shown while files are uploading.
        /// </summary>
        [DefaultValue("")]
        public string ThrobberID
        {
            get { return (string)ViewState["ThrobberID"] ?? ""; }
            set { ViewState["ThrobberID"] = value; }
        }

        [DefaultValue("")]
        public string ContextKeys
        {
            get { return (string)ViewState["ContextKeys"] ?? ""; }
            set { ViewState["ContextKeys"] = value; }
        }

        /// <summary>True while an UploadComplete handler is running for a posted file.</summary>
        [Browsable(false)]
        public bool IsInFileUploadPostBack
        {
            // In this stub it is true only during the UploadComplete call, so a check in Page_Load
            // sees false. AjaxControlToolkit's control reports true for the whole upload request,
            // Page_Load included.
            get { return _current != null; }
        }

        /// <summary>Saves the file being handled by UploadComplete to the given physical path.</summary>
        public void SaveAs(string fileName)
        {
            if (_current == null)
                throw new InvalidOperationException("SaveAs can only be called while handling UploadComplete.");
            string dir = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllBytes(fileName, _currentContents ?? new byte[0]);
        }

        protected virtual void OnUploadComplete(AjaxFileUploadEventArgs e)
        {
            EventHandler<AjaxFileUploadEventArgs> handler = UploadComplete;
            if (handler != null)
                handler(this, e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page == null)
                return;
            if (Page.Form != null && string.IsNullOrEmpty(Page.Form.Enctype))
                Page.Form.Enctype = "multipart/form-data";
            if (IsEnabled)
                Page.RegisterRequiresPostBack(this);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "file");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (MaximumNumberOfFiles != 1)
                writer.AddAttribute("multiple", "multiple");
            string accept = AcceptList();
            if (accept.Length > 0)
                writer.AddAttribute("accept", accept);
            base.AddAttributesToRender(writer);
        }

        private string AcceptList()
        {
            List<string> list = new List<string>();
            foreach (string ext in AllowedExtensions())
                list.Add("." + ext);
            return string.Join(",", list.ToArray());
        }

        private IEnumerable<string> AllowedExtensions()
        {
            foreach (string part in AllowedFileTypes.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string ext = part.Trim().TrimStart('.').ToLowerInvariant();
                if (ext.Length > 0)
                    yield return ext;
            }
        }

        private bool IsAllowed(string fileName)
        {
            bool any = false;
            string ext = Path.GetExtension(fileName ?? "").TrimStart('.').ToLowerInvariant();
            foreach (string allowed in AllowedExtensions())
            {
                any = true;
                if (allowed == ext)
                    return true;
            }
            return !any;
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            return LoadPostData(postDataKey, postCollection);
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            RaisePostDataChangedEvent();
        }

        protected virtual bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (_postLoaded || Page == null || !IsEnabled)
                return false;
            _postLoaded = true;
            HttpFileCollection files = Page.Request.Files;
            // Every part posted under this control's name (several when the field had "multiple").
            for (int i = 0; i < files.Count; i++)
            {
                if (!string.Equals(files.GetKey(i), UniqueID, StringComparison.Ordinal))
                    continue;
                HttpPostedFile file = files[i];
                if (file == null || string.IsNullOrEmpty(file.FileName))
                    continue;
                if (MaximumNumberOfFiles > 0 && _posted.Count >= MaximumNumberOfFiles)
                    break;
                _posted.Add(file);
            }
            return _posted.Count > 0;
        }

        protected virtual void RaisePostDataChangedEvent()
        {
            int n = 0;
            foreach (HttpPostedFile file in _posted)
            {
                n++;
                bool allowed = IsAllowed(file.FileName);
                byte[] contents = new byte[0];
                if (allowed)
                {
                    contents = new byte[file.ContentLength];
                    Stream s = file.InputStream;
                    s.Position = 0;
                    int read = 0;
                    while (read < contents.Length)
                    {
                        int r = s.Read(contents, read, contents.Length - read);
                        if (r <= 0)
                            break;
                        read += r;
                    }
                }
                AjaxFileUploadEventArgs args = new AjaxFileUploadEventArgs(
                    ClientID + "_" + n,
                    allowed ? AjaxFileUploadState.Success : AjaxFileUploadState.Failed,
                    allowed ? "" : "File type not allowed.",
                    file.FileName, file.ContentLength, file.ContentType, contents);
                if (!allowed)
                    continue;
                _current = file;
                _currentContents = contents;
                try
                {
                    OnUploadComplete(args);
                }
                finally
                {
                    _current = null;
                    _currentContents = null;
                }
            }
            _posted.Clear();
        }
    }
}
