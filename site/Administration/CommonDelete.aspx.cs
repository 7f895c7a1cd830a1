/*
 * Deletes one record chosen by the query string, where Type picks the kind of record and id names
 * it. Every case except mail first tests one bit of the session's ADRight mask and stops without
 * output when that value is missing or the bit is clear. Each case fills an entity with the id,
 * hands it to a Process object and calls Invoke. It then either redirects within the
 * administration pages or writes a script that reloads the parent window.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class Administration_CommonDelete : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        string type = Request.QueryString["Type"];
        string id = Request.QueryString["id"];
        // Only an empty id skips all work; a Type that matches no case falls through the switch
        // and leaves the response empty.
        if (id != string.Empty)
        {
            switch (type)
            {
                case "mail":
                    Recipient reci = new Recipient();
                    reci.MailID = id;
                    // The delete is keyed by both the mail id and the session user's id.
                    reci.ObjectID = Session["oaUserID"].ToString();
                    reci.DeleteMark = 2;
                    ProcessMailDelete pmd = new ProcessMailDelete();
                    pmd.Recipient = reci;
                    pmd.Invoke();
                    // The script navigates the parent window, so a page hosting this one in a
                    // frame is itself replaced by the mailbox.
                    Response.Write("<script language='javascript'>parent.location.href='../PersonalOffice/InternalMail.aspx'</script>");
                    break;
                case "datadictionary":
                    // Data dictionaries and sub-dictionaries test this same mask bit, so one right
                    // governs both removals.
                    if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0) return;
                    ProcessDataDictionaryRemove edit1 = new ProcessDataDictionaryRemove();
                    DataDictionary dt = new DataDictionary();
                    dt.ID = id;
                    edit1.DataDictionary = dt;
                    edit1.Invoke();
                    // Response.Redirect ends the request here, so the break after it is not
                    // reached; the incoming datatype value is passed on unchanged.
                    Response.Redirect("BasicInfoList.aspx?datatype=" + Request.QueryString["datatype"]);
                    break;
                case "subdictionary":
                    if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0) return;
                    ProcessSubDictionaryRemove edit = new ProcessSubDictionaryRemove();
                    SubDictionary subdt = new SubDictionary();
                    subdt.ID = id;
                    edit.SubDictionary = subdt;
                    edit.Invoke();
                    // Returns to the parent dictionary's edit page, whose id arrives as ddid
                    // rather than as id.
                    Response.Redirect("BasicInfoEdit.aspx?id=" + Request.QueryString["ddid"]);
                    break;
                case "filetype":
                    if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0) return;
                    ProcessFileTypeRemove process = new ProcessFileTypeRemove();
                    FileType fileType = new FileType();
                    fileType.FileTypeID = id;
                    process.FileType = fileType;
                    process.Invoke();
                    Response.Write("<script language='javascript'>parent.location.href='FileTypeManagement.aspx'</script>");
                    break;
                case "systemlog"://Administration
                    // System log and error log cleanup require the same right bit.
                    if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0) return;
                    ProcessSystemLogsRemove processSystemLog = new ProcessSystemLogsRemove();
                    // Only 30 and 180 set a cutoff; for example, id 30 gives the current time
                    // minus 30 days. Any other id leaves dtEndTime at whatever value the process
                    // already holds.
                    if (id == "30")
                    {//Delete Log-30days
                        processSystemLog.dtEndTime = DateTime.Now.AddDays(-30);
                    }
                    else if (id == "180")
                    {//Delete Log-180days
                        processSystemLog.dtEndTime = DateTime.Now.AddDays(-180);
                    }
                    processSystemLog.Invoke();
                    Response.Redirect("CleanupLog.aspx");
                    break;
                case "errorlog"://Administration
                    if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0) return;
                    ProcessSystemErrorLogsRemove processSystemErrorLog = new ProcessSystemErrorLogsRemove();
                    if (id == "30")
                    {//Delete Log-30days
                        processSystemErrorLog.dtEndTime = DateTime.Now.AddDays(-30);
                    }
                    else if (id == "180")
                    {//Delete Log-180days
                        processSystemErrorLog.dtEndTime = DateTime.Now.AddDays(-180);
                    }
                    processSystemErrorLog.Invoke();
                    Response.Redirect("CleanupLog.aspx");
                    break;
            }
        }
    }
}
