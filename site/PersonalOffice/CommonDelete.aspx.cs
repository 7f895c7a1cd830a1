/*
 * Deletes an item chosen by the "type" and "id" query values: a file in the user's personal
 * folder, a file in the shared public folder, a work-log opinion or a whole work log. Nothing
 * happens unless "id" is non-empty and "type" matches one of these. File deletes resolve the path
 * with Server.MapPath and act only when IsInsideFolder confirms the file lies under the expected
 * folder. Successful deletes are logged through SystemLogManager using the user code and ID from
 * session. The page then redirects to the matching list page, except for work logs, where a script
 * navigates the parent window.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;

public partial class PersonalOffice_CommonDelete : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string queryType = Request.QueryString["type"];
        string queryID = Request.QueryString["id"];
        
        if (!(string.IsNullOrEmpty(queryID)))
        {
            switch (queryType)
            {
                case "file":
                    //1.Delete File
                    string filePath = "~/UserData/" + Session["oaUserID"].ToString() + "/files/" + queryID;
                    try
                    {
                        string personalFolder = Server.MapPath("~/UserData/" + Session["oaUserID"].ToString() + "/files/");
                        FileInfo deleteFile = new FileInfo(Server.MapPath(filePath));
                        // For example, with user 5, id "../../x.txt" maps to UserData/x.txt. That
                        // path is outside UserData/5/files/, so nothing is deleted or logged.
                        if (IsInsideFolder(personalFolder, deleteFile.FullName))
                        {
                            // FileInfo.Delete does nothing for a file that does not exist, so a
                            // log entry is still written in that case.
                            deleteFile.Delete();
                            SystemLogManager personalDeleteFile = SystemLogManager.getInstance();
                            personalDeleteFile.AddLog("FILE_DELETE", "User " + Session["oaUserCode"].ToString() + " delete file from personal cabinet:" + StringProcessor.getSubStr(deleteFile.Name, 50) + ".", Session["oaUserID"].ToString());
                        }

                    }
                    catch
                    {
                    }
                    // The redirect sits after the try/catch, so the user returns to the cabinet
                    // whether the delete succeeded, was skipped or threw.
                    Response.Redirect("PersonalFileCabinet.aspx");
                    break;
                // Same flow as the personal case, but rooted at the shared public folder, so no
                // user ID appears in the path.
                case "publicfile":
                    string publicFilePath = "~/UserData/public/files/" + queryID;
                    try
                    {
                        string publicFolder = Server.MapPath("~/UserData/public/files/");
                        FileInfo deleteFile = new FileInfo(Server.MapPath(publicFilePath));
                        if (IsInsideFolder(publicFolder, deleteFile.FullName))
                        {
                            deleteFile.Delete();
                            SystemLogManager personalDeleteFile = SystemLogManager.getInstance();
                            personalDeleteFile.AddLog("FILE_DELETE", "User " + Session["oaUserCode"].ToString() + " delete file from public cabinet:" + StringProcessor.getSubStr(deleteFile.Name, 50) + ".", Session["oaUserID"].ToString());
                        }
                    }
                    catch
                    {
                    }
                    Response.Redirect("PublicFileCabinet.aspx");
                    break;
                case "worklogopinion":
                    // The entity carries only its ID. Invoke on the process object performs the
                    // removal.
                    ProcessWorkLogOpinionRemove processWorkLogOpinionRemove = new ProcessWorkLogOpinionRemove();
                    WorkLogOpinion workLogOpinionRemove = new WorkLogOpinion();
                    workLogOpinionRemove.WorkLogOpinionID = queryID;
                    processWorkLogOpinionRemove.WorkLogOpinion = workLogOpinionRemove;
                    processWorkLogOpinionRemove.Invoke();

                    // Returns to the owning log's page, which needs the separate "logid" query
                    // value.
                    Response.Redirect("WorkLogInfo.aspx?id=" + Request.QueryString["logid"]);
                    break;
                case "worklog":
                    ProcessWorkLogRemove processWorkLogRemove = new ProcessWorkLogRemove();
                    WorkLog workLogRemove = new WorkLog();
                    workLogRemove.WorkLogID = queryID;
                    processWorkLogRemove.WorkLog = workLogRemove;
                    processWorkLogRemove.Invoke();

                    // The log entry is written once Invoke has returned.
                    SystemLogManager mainDeleteFolder = SystemLogManager.getInstance();
                    mainDeleteFolder.AddLog("LOG_DEL", "User " + Session["oaUserCode"].ToString() + " remove work log.", Session["oaUserID"].ToString());
                    // Navigates the parent window instead of redirecting, so the containing page
                    // moves to WorkLog.aspx.
                    Response.Write("<script language='javascript'>parent.location.href='WorkLog.aspx'</script>");
                    break;
            }            
        }     
    }

    /// <summary>
    /// Both paths are made absolute, and the root gets a trailing separator so a sibling sharing a
    /// prefix does not match. For example, "C:\a\files2\x" does not start with "C:\a\files\". The
    /// comparison is ordinal and ignores case.
    /// </summary>
    private static bool IsInsideFolder(string folder, string path)
    {
        string root = Path.GetFullPath(folder);
        if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            root += Path.DirectorySeparatorChar;
        }
        return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }
}
