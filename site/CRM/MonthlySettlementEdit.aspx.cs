/*
 * Shows one monthly settlement, or the defaults for a new one, and lets the user either create the
 * settlement or delete an existing one. On the first load the page localizes its labels and then
 * queries through ProcessMonthlySettlementFind. With no id in the query string, it fills the month
 * and check result from the lookup's DataValue1 or DataValue3 column and shows the settle button.
 * With an id, it loads that record, keeps its ID in hidMonthlySettlementID and shows the reverse
 * button instead. The settle click first looks for an existing settlement and saves through
 * SaveSettlement only when none is found; the reverse click deletes by the ID held in the hidden
 * field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

//FenlaNor
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class CRM_MonthlySettlementEdit : System.Web.UI.Page
{
    // ===================================================
    //System function

    //Page Load
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Int16.Parse throws when the session entry is missing or not a number, and the catch
            // then falls back to language 3, which is also the branch the switch statements below
            // use for any unknown language.
            int iCurrentLanguageID;

            //get the current language
            try
            {
                iCurrentLanguageID = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iCurrentLanguageID = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            lblMonthlySettlementEditTitle.Text = uiMsg.get(iCurrentLanguageID, "common.CRM.MonthlySettlement");
            lblMonth.Text = uiMsg.get(iCurrentLanguageID, "common.label.Month");
            lblCreator.Text = uiMsg.get(iCurrentLanguageID, "common.label.Creator");
            lblCheckResult.Text = uiMsg.get(iCurrentLanguageID, "common.label.CheckResult");
            // These hidden fields carry the localized title, message and Yes/No texts into the
            // rendered page for client-side use; they are filled only on the first load.
            hidTitle.Value = uiMsg.get(iCurrentLanguageID, "common.prompt.title");
            btnMonthlySettlement.Text = uiMsg.get(iCurrentLanguageID, "common.button.MonthlySettlement");
            // This button takes its caption through Value, unlike the other two action buttons,
            // which use Text.
            btnAntimonthlySettlement.Value = uiMsg.get(iCurrentLanguageID, "common.button.AntiMonthlySettlement");
            btnAntimonthlySettlementTrue.Text = uiMsg.get(iCurrentLanguageID, "common.button.AntiMonthlySettlement");
            hidMessage.Value = uiMsg.get(iCurrentLanguageID, "common.message.CheckSettleMentExist");
            hidYes.Value = uiMsg.get(iCurrentLanguageID, "common.button.Yes");
            hidNo.Value = uiMsg.get(iCurrentLanguageID, "common.button.No");

            // No id means a new settlement: the find runs without a MonthlySettlement set, and
            // only the first row of its result is read.
            if (String.IsNullOrEmpty(Request.QueryString["id"]))
            {
                ProcessMonthlySettlementFind findProcess = new ProcessMonthlySettlementFind();

                findProcess.Invoke();

                if (findProcess.IsFound)
                {
                    // Language 1 reads column DataValue1, while language 3 and every other value
                    // read DataValue3; the same column fills both the month box and the
                    // check-result label, and the creator is the current user's real name from the
                    // session.
                    switch (iCurrentLanguageID)
                    {
                        case 1:
                            txtMonth.Text = findProcess.ResultSet.Tables[0].Rows[0]["DataValue1"].ToString();
                            lblCreatorValue.Text = Session["oaUserRealName"].ToString();
                            lblCheckResultValue.Text = findProcess.ResultSet.Tables[0].Rows[0]["DataValue1"].ToString();
                            break;
                        case 3:
                        default:
                            txtMonth.Text = findProcess.ResultSet.Tables[0].Rows[0]["DataValue3"].ToString();
                            lblCreatorValue.Text = Session["oaUserRealName"].ToString();
                            lblCheckResultValue.Text = findProcess.ResultSet.Tables[0].Rows[0]["DataValue3"].ToString();
                            break;
                    }

                    btnAntimonthlySettlement.Visible = false;
                    btnMonthlySettlement.Visible = true;
                    btnAntimonthlySettlementTrue.Visible = false;
                }
                else
                {
                    // When nothing is found, no button visibility is changed here; only the error
                    // label is filled.
                    lblErrorMessage.Text = uiMsg.get(iCurrentLanguageID, "common.message.NoDataFound");
                }
            }
            else
            {
                // With an id, the find is restricted to that MonthlySettlementID, which is also
                // kept in hidMonthlySettlementID so that a later postback can delete it.
                ProcessMonthlySettlementFind findProcess = new ProcessMonthlySettlementFind();
                MonthlySettlement temMonthlySettlement = new MonthlySettlement();
                
                temMonthlySettlement.MonthlySettlementID = Request.QueryString["id"].ToString();
                hidMonthlySettlementID.Value = temMonthlySettlement.MonthlySettlementID;
                findProcess.MonthlySettlement = temMonthlySettlement;

                findProcess.Invoke();

                if (findProcess.IsFound)
                {
                    switch (iCurrentLanguageID)
                    {
                        // For an existing record the creator and check result come from the
                        // record's own CreateUser and CheckResult columns, so only the month
                        // column depends on the language.
                        case 1:
                            txtMonth.Text = findProcess.ResultSet.Tables[0].Rows[0]["DataValue1"].ToString();
                            lblCreatorValue.Text = findProcess.ResultSet.Tables[0].Rows[0]["CreateUser"].ToString();
                            lblCheckResultValue.Text = findProcess.ResultSet.Tables[0].Rows[0]["CheckResult"].ToString();

                            break;
                        case 3:
                        default:
                            txtMonth.Text = findProcess.ResultSet.Tables[0].Rows[0]["DataValue3"].ToString();
                            lblCreatorValue.Text = findProcess.ResultSet.Tables[0].Rows[0]["CreateUser"].ToString();
                            lblCheckResultValue.Text = findProcess.ResultSet.Tables[0].Rows[0]["CheckResult"].ToString();

                            break;
                    }

                    btnMonthlySettlement.Visible = false;
                    btnAntimonthlySettlement.Visible = true;
                    btnAntimonthlySettlementTrue.Visible = false;
                }
                else
                {
                    lblErrorMessage.Text = uiMsg.get(iCurrentLanguageID, "common.message.NoDataFound");
                }
            }
        }
    }

    //click monthly settlement
    protected void btnMonthlySettlement_Click(object sender, EventArgs e)
    {
        // The find gets a fresh, unfilled MonthlySettlement; a hit is taken to mean a settlement
        // already exists, and in that case nothing new is saved.
        MonthlySettlement temMonthlySettlement = new MonthlySettlement();
        ProcessMonthlySettlementFind findProcess = new ProcessMonthlySettlementFind();

        findProcess.MonthlySettlement = temMonthlySettlement;
        findProcess.Invoke();

        if (findProcess.IsFound)
        {
            // The existing record's ID goes into the hidden field that
            // btnAntimonthlySettlement_Click reads, and btnAntimonthlySettlementTrue is left as
            // the only visible action.
            hidMonthlySettlementID.Value = findProcess.ResultSet.Tables[0].Rows[0]["MonthlySettlementID"].ToString();

            btnMonthlySettlement.Visible = false;
            btnAntimonthlySettlement.Visible = false;
            btnAntimonthlySettlementTrue.Visible = true;
        }
        else
        {
            // A failed save leaves the page as it is with no message; only a successful save
            // redirects to the list.
            if (SaveSettlement())
            {
                Response.Redirect("../CRM/MonthlySettlementList.aspx");
            }
        }
    }

    //click antimonthly settlement
    protected void btnAntimonthlySettlement_Click(object sender, EventArgs e)
    {
        // The ID comes from the hidden field, which is set either from the query string on load or
        // by the settle click; if the delete fails, nothing is shown and the page simply renders
        // again.
        ProcessSettlementDelete Delete = new ProcessSettlementDelete();
        Delete.MonthlySettlementID = hidMonthlySettlementID.Value;
        Delete.Invoke();
        if (Delete.IsSuccess)
        {
            Response.Redirect("../CRM/MonthlySettlementList.aspx");
        }
    }

    //SAVE
    protected bool SaveSettlement()
    {
        int iCurrentLanguageID;

        //get the current language
        try
        {
            // The language is read again because the value from Page_Load was a local variable and
            // does not survive the postback.
            iCurrentLanguageID = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iCurrentLanguageID = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();
        bool blnSaveSuccess = true;

        // The saved month comes from the editable text box and the check result from the label
        // filled on load, both trimmed; the creator is the session's user ID, not the real name
        // shown on screen.
        MonthlySettlement monthlySettlement = new MonthlySettlement();
        ProcessMonthlySettlementAdd monthlySettlementAdd;

        // Both branches assign the same value, so the language does not change what is saved.
        switch (iCurrentLanguageID)
        {
            case 1:
                monthlySettlement.Month = txtMonth.Text.Trim();
                break;
            case 3:
            default:
                monthlySettlement.Month = txtMonth.Text.Trim();
                break;
        }

        //Createuser
        monthlySettlement.CreateUser = Session["oaUserID"].ToString();

        //checkresult
        switch (iCurrentLanguageID)
        {
            case 1:
                monthlySettlement.CheckResult = lblCheckResultValue.Text.Trim();
                break;
            case 3:
            default:
                monthlySettlement.CheckResult = lblCheckResultValue.Text.Trim();
                break;
        }

        //save
        monthlySettlementAdd = new ProcessMonthlySettlementAdd();

        monthlySettlementAdd.MonthlySettlement = monthlySettlement;

        monthlySettlementAdd.Invoke();

        // The method returns true unless the add process reports failure through
        // MonthlySettlementResult.Result.
        if (!monthlySettlementAdd.MonthlySettlementResult.Result)
        {
            blnSaveSuccess = false;
        }

        return blnSaveSuccess;
    }

}
