/*
 * Saves a file posted as FileData into the folder named by the folder request value, and writes 1
 * on success or 0 otherwise. A file is saved only when the mapped folder lies under
 * ~/MailAttachment/, the name has no colon and the extension is not in BlockedExtensions. A
 * missing folder is created first.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Security;  
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System.IO;

public class PersonalOffice_Upload : System.Web.UI.Page, IRequiresSessionState
{
    protected HtmlForm form1;

    private static readonly string[] BlockedExtensions = new string[] {
        ".aspx", ".asp", ".asa", ".asax", ".ascx", ".ashx", ".asmx", ".axd", ".cer", ".cdx",
        ".config", ".cshtml", ".vbhtml", ".master", ".svc", ".soap", ".rem",
        ".shtml", ".shtm", ".stm", ".htr", ".idc", ".skin", ".browser", ".xamlx", ".xoml" };

    /// <summary>
    /// 实现文件异步上传
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        HttpPostedFile file = Request.Files["FileData"];

        string ServerPath = Server.MapPath(Request["folder"] + "\\");
        // The root ends with exactly one separator, so a mapped path under a sibling such as
        // MailAttachmentX fails the StartsWith check.
        string root = Path.GetFullPath(Server.MapPath("~/MailAttachment/")).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;

        if (file != null && Path.GetFullPath(ServerPath).StartsWith(root, StringComparison.OrdinalIgnoreCase))
        {
            if (!Directory.Exists(ServerPath))
            {
                Directory.CreateDirectory(ServerPath);
            }
            string fileName = Path.GetFileName(file.FileName);
            // Trailing dots and spaces are stripped before the extension is taken, so a.ASPX.
            // gives .aspx and matches the list.
            string ext = Path.GetExtension(fileName.TrimEnd('.', ' ')).ToLowerInvariant();
            if (fileName.IndexOf(':') >= 0 || Array.IndexOf(BlockedExtensions, ext) >= 0)
            {
                Response.Write("0");
                return;
            }
            file.SaveAs(ServerPath + fileName);
            Response.Write("1");
        }
        else
        {
            Response.Write("0");
        }
    }
}
