/*
 * Sets up a results page that shows CommonWork.aspx in the frmCommon iframe and drives everything
 * from session values. Page_Load first sends the request to redirectpage.aspx unless the login
 * saved for this page matches the current login. On a first, non-postback load it then picks the
 * heading from Window, Title, PopUpOpen and QueryType. When no popup is open yet, it also resets
 * QueryType to CustomList and sets the session's export object to popup output before writing it
 * back.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Administration_QueryResult : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        clsExport objExport = (clsExport)Session["objExport"];
        // Convert.ToString turns a missing USERLOGINID into an empty string, so the check passes
        // only when both values give the same text; a missing QueryResult_LoginID always fails it.
        // Server.Transfer ends processing of this page, so nothing below runs for a mismatched
        // login.
        if (Session["QueryResult_LoginID"] == null || Session["QueryResult_LoginID"].ToString() != Convert.ToString(Session["USERLOGINID"]))
        {
            Server.Transfer("redirectpage.aspx");
        }
           
        if (!Page.IsPostBack)
        {
            // Only an empty-string Window matches here; a null Window skips this branch and,
            // unless the Local checks match, leaves the label and iframe as they are.
            if ("".Equals(Session["Window"]))
            {
                Session["Window"] = "PopUp";
                // A PopUpOpen of "Open" means a popup is already showing, so the QueryType already
                // in session is kept and only used to choose the heading.
                if (!"Open".Equals(Session["PopUpOpen"]))
                {

                    Session["QueryType"] = "CustomList";

                    // TransactionID is copied onto the export object only when it is present and
                    // non-empty; otherwise the object keeps the TransactionID it already had.
                    if(Session["TransactionID"]!=null )
                     {
                        if (Session["TransactionID"].ToString() != "")
                        {
                            objExport.TransactionID = Session["TransactionID"].ToString();
                        }
                    }

                    objExport.OutPutMode = "PopUp";
                    Session["objExport"] = objExport;
                    frmCommon.Attributes.Add("src", "CommonWork.aspx");
                    lblQueryResult.Text = "Query Result";
                }
                else
                {
                    // Checks run in order and the first match wins. Release and StatusChange need
                    // an exact, case-sensitive match, while ORPHAN, MOVE and MERGE may appear
                    // anywhere in the upper-cased value, so "MoveMerge" gives "Make it Move". A
                    // missing QueryType becomes "" and ends at "Query Result".
                    if ("Release".Equals(Session["QueryType"]))
                    {
                        lblQueryResult.Text = "Release Result";
                    }
                    else if (Convert.ToString(Session["QueryType"]).ToUpper().Contains("ORPHAN"))
                    {
                        lblQueryResult.Text = "Orphan Status Change";
                    }
                    else if ("StatusChange".Equals(Session["QueryType"]))
                    {
                        lblQueryResult.Text = "Query Result-Status Change";
                    }
                    else if (Convert.ToString(Session["QueryType"]).ToUpper().Contains("MOVE"))
                    {
                        lblQueryResult.Text = "Make it Move";
                    }   
                    else if (Convert.ToString(Session["QueryType"]).ToUpper().Contains("MERGE"))
                    {
                        lblQueryResult.Text = "Merge Folder";
                    }                  
                    else
                    {
                        lblQueryResult.Text = "Query Result";
                    }
                    frmCommon.Attributes.Add("src", "CommonWork.aspx");
                }
            }
            else if ("Local".Equals(Session["Window"]) && "Data Cleanup".Equals(Session["Title"]))
            {
                if (!"Open".Equals(Session["PopUpOpen"]))
                {
                    Session["QueryType"] = "CustomList";
                    objExport.OutPutMode = "PopUp";
                    Session["objExport"] = objExport;
                }
                // Window becomes PopUp whether or not the popup was open, so a later fresh load in
                // the same session matches none of these branches unless Window is reset
                // elsewhere.
                Session["Window"] = "PopUp";
                frmCommon.Attributes.Add("src", "CommonWork.aspx");
                lblQueryResult.Text = "Data Cleanup Result";
            }
            else if ("Local".Equals(Session["Window"]) && Convert.ToString(Session["Title"]).Contains("AutoMail"))
            {
                if (!"Open".Equals(Session["PopUpOpen"]))
                {
                    Session["QueryType"] = "CustomList";
                    objExport.OutPutMode = "PopUp";
                    Session["objExport"] = objExport;
                }
                Session["Window"] = "PopUp";
                frmCommon.Attributes.Add("src", "CommonWork.aspx");
                lblQueryResult.Text = "AutoMail Conversion Data Result";
            }
           
        }

    }
}
