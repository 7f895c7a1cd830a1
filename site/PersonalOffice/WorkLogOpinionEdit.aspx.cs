/*
 * Edits one work log comment chosen by the id query string. On first load it fills the labels with
 * text for the session's language, loads the comment into the text box and keeps its work log id
 * in a hidden field. The save handler looks the comment up again and writes the new text only for
 * its creator. After that, both buttons go back to that work log, or to the list when there is
 * none.
 */
using System;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class PersonalOffice_WorkLogOpinionEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
       if (!IsPostBack)
       {
           int UserLang;
           // A missing session value, or one that doesn't parse as a 16-bit integer, lands in the
           // catch and falls back to language 3.
           try
           {
               UserLang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
           }
           catch
           {
               UserLang = 3;
           }
           UIMessageManager UE = UIMessageManager.getInstance();
           lblEditComment.Text = UE.get(UserLang, "common.affair.ModifyComment");
           lblComment.Text=UE.get(UserLang, "common.label.Comment");
           valrComment.ErrorMessage=UE.get(UserLang, "common.message.ContentNeed");
           btnSave.Text=UE.get(UserLang,"common.button.Save");
           btnReturn.Text=UE.get(UserLang,"common.button.Return");
           WorkLogOpinion workLogOpinion = new WorkLogOpinion();
           workLogOpinion.WorkLogOpinionID = Request.QueryString["id"];
           ProcessWorkLogOpinionFind find = new ProcessWorkLogOpinionFind();
           find.WorkLogOpinion = workLogOpinion;
           find.Invoke();
           if (find.IsWorkLogOpinionFound)
           {
               // The hidden field keeps the work log id across postbacks so the buttons can
               // redirect without looking it up again.
               hidWorkLogID.Value = find.WorkLogOpinion.WorkLogID;
               txtComment.Text = find.WorkLogOpinion.OpinionContent;
               // Only the creator, compared with the session user id, sees the save button; an
               // unfound comment hides it too.
               if (find.WorkLogOpinion.Creator != Session["oaUserID"].ToString())
               {
                   btnSave.Visible = false;
               }
               else
               {
                   btnSave.Visible = true;
               }
           }
           else
           {
               btnSave.Visible = false;
           }

       } 
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        WorkLogOpinion storedOpinion = new WorkLogOpinion();
        storedOpinion.WorkLogOpinionID = Request.QueryString["id"];
        ProcessWorkLogOpinionFind find = new ProcessWorkLogOpinionFind();
        find.WorkLogOpinion = storedOpinion;
        find.Invoke();
        // Ownership is checked again here because hiding the button on load alone doesn't stop a
        // postback; for a non-owner nothing is written.
        if (!find.IsWorkLogOpinionFound || find.WorkLogOpinion.Creator != Session["oaUserID"].ToString())
        {
            btnSave.Visible = false;
            return;
        }

        WorkLog workLog = new WorkLog();
        WorkLogOpinion workLogOpinion = new WorkLogOpinion();

        workLogOpinion.WorkLogOpinionID = Request.QueryString["id"];
        workLogOpinion.OpinionContent = txtComment.Text;
        workLogOpinion.CreateTime = DateTime.Now;
        workLogOpinion.ModifyTime = DateTime.Now;

        ProcessWorkLogOpinionModify modify = new ProcessWorkLogOpinionModify();
        modify.WorkLog = workLog;
        modify.WorkLogOpinion = workLogOpinion;
        modify.Invoke();

        // An empty work log id means no comment was found on load, so this goes to the list page
        // instead.
        if (string.IsNullOrEmpty(hidWorkLogID.Value))
        {
            Response.Redirect("WorkLog.aspx");
            return;
        }
        else
        {
            Response.Redirect("WorkLogInfo.aspx?id=" + hidWorkLogID.Value);
        }
    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(hidWorkLogID.Value))
        {
            Response.Redirect("WorkLog.aspx");
            return;
        }
        else
        {
            Response.Redirect("WorkLogInfo.aspx?id=" + hidWorkLogID.Value);
        }
    }
}
