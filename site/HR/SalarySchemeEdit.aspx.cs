/*
 * Backs a page for creating or editing one salary scheme: a name plus 25 SI and 25 CI flags shown
 * as checkboxes. On first load, Page_Load localizes the labels, names the salary-item checkboxes
 * from the salary item list and, when an id is in the query string, loads that scheme into the
 * form and keeps its ID in hidSalarySchemeID. btnSave_Click later reads that hidden ID, or makes a
 * new GUID when it is empty, copies every checkbox back into a SalaryScheme and saves it. Both
 * methods allow editing only when one bit is set in the session's HRRight value.
 */
using System;
using FenlaNor.BusinessLogic;
using System.Data.SqlTypes;
using FenlaNor.Common;

public partial class HR_SalarySchemeEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup happens on the first request only; on postbacks the controls keep the text and
        // checked state the browser posted back, so btnSave_Click sees the user's edits rather
        // than reloaded values.
        if (!IsPostBack)
        {
            int currentLanguage = 0;
            try
            {
                // Any failure here, whether a missing session entry (a null reference) or a value
                // that will not parse, falls through to the catch, so the page always has a
                // language number to work with.
                currentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLanguage = 3;
            }

            UIMessageManager uiMessageManager = UIMessageManager.getInstance();
            // The delete-confirmation title, message and button captions go into hidden inputs, so
            // they are rendered into the page and never shown by this server code itself.
            hidTitle.Value = uiMessageManager.get(currentLanguage, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMessageManager.get(currentLanguage, "common.message.DeleteWarning");
            hidYes.Value = uiMessageManager.get(currentLanguage, "common.button.OK");
            hidNo.Value = uiMessageManager.get(currentLanguage, "common.button.Cancel");

            lblSalaryItems.Text = uiMessageManager.get(currentLanguage, "common.HR.SalaryItems");
            lblChargebackItems.Text = uiMessageManager.get(currentLanguage, "common.HR.ChargebackItems");
            lblSalarySchemeName.Text = uiMessageManager.get(currentLanguage, "common.HR.SalarySchemeName");
            btnSave.Text = uiMessageManager.get(currentLanguage, "common.button.Save");
            valrSalarySchemaName.ErrorMessage = uiMessageManager.get(currentLanguage, "common.message.NameNeed");
            btnDelete.Value = uiMessageManager.get(currentLanguage, "common.button.Delete");

            ProcessSalaryItemsFind processSalaryItemsFind = new ProcessSalaryItemsFind();
            processSalaryItemsFind.Invoke();
            string idStr;
            System.Web.UI.Control temp;
            System.Web.UI.WebControls.CheckBox checkBox;
            // Labels the salary-item checkboxes from the stored item list instead of fixed markup
            // text; for example, an item whose code is SI05 is looked up as the control "chkSI05".
            foreach (SalaryItem salaryItem in processSalaryItemsFind.SalaryItemList)
            {
                idStr = "chk" + salaryItem.SalaryItemCode;
                // FindControl searches the naming container of chkSI01, so all the chk controls
                // must share it; an item code with no matching checkbox is simply skipped.
                temp = chkSI01.FindControl(idStr);
                if (temp != null)
                {
                    checkBox = (System.Web.UI.WebControls.CheckBox)temp;
                    // Languages 1 to 5 each pick their own name column; any other number leaves
                    // the checkbox text as it already was.
                    switch (currentLanguage)
                    {
                        case 1:
                            checkBox.Text = salaryItem.SalaryItemName1;
                            break;
                        case 2:
                            checkBox.Text = salaryItem.SalaryItemName2;
                            break;
                        case 3:
                            checkBox.Text = salaryItem.SalaryItemName3;
                            break;
                        case 4:
                            checkBox.Text = salaryItem.SalaryItemName4;
                            break;
                        case 5:
                            checkBox.Text = salaryItem.SalaryItemName5;
                            break;
                        default:
                            break;
                    }
                    // The leading space is added in every case, including the default branch,
                    // which puts a gap between the box and its text.
                    checkBox.Text = " " + checkBox.Text;
                }
            }

            // With no id, the page is in create mode; there is nothing to delete yet, so the
            // delete button is hidden.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                lblSalarySchemeTitle.Text = uiMessageManager.get(currentLanguage, "common.HR.CreatingSalaryScheme");
                btnDelete.Visible = false;
            }
            else
            {
                lblSalarySchemeTitle.Text = uiMessageManager.get(currentLanguage, "common.HR.ModifySalaryScheme");
                // The ID is kept in a hidden field because btnSave_Click runs on a postback, where
                // it needs this value to save over the same scheme instead of creating a new one.
                hidSalarySchemeID.Value = Request.QueryString["id"];
                ProcessSalarySchemeFind processSalarySchemeFind = new ProcessSalarySchemeFind();
                SalaryScheme salaryScheme = new SalaryScheme();
                salaryScheme.SalarySchemeID = hidSalarySchemeID.Value;
                processSalarySchemeFind.SalaryScheme = salaryScheme;
                processSalarySchemeFind.Invoke();
                // When the lookup succeeds, each SI and CI flag is copied onto the checkbox with
                // the same suffix; btnSave_Click reverses this mapping one to one.
                if (processSalarySchemeFind.IsFound)
                {
                    txtSalarySchemeName.Text = processSalarySchemeFind.SalaryScheme.SalarySchemeName;

                    chkSI01.Checked = processSalarySchemeFind.SalaryScheme.SI01;
                    chkSI02.Checked = processSalarySchemeFind.SalaryScheme.SI02;
                    chkSI03.Checked = processSalarySchemeFind.SalaryScheme.SI03;
                    chkSI04.Checked = processSalarySchemeFind.SalaryScheme.SI04;
                    chkSI05.Checked = processSalarySchemeFind.SalaryScheme.SI05;
                    chkSI06.Checked = processSalarySchemeFind.SalaryScheme.SI06;
                    chkSI07.Checked = processSalarySchemeFind.SalaryScheme.SI07;
                    chkSI08.Checked = processSalarySchemeFind.SalaryScheme.SI08;
                    chkSI09.Checked = processSalarySchemeFind.SalaryScheme.SI09;
                    chkSI10.Checked = processSalarySchemeFind.SalaryScheme.SI10;
                    chkSI11.Checked = processSalarySchemeFind.SalaryScheme.SI11;
                    chkSI12.Checked = processSalarySchemeFind.SalaryScheme.SI12;
                    chkSI13.Checked = processSalarySchemeFind.SalaryScheme.SI13;
                    chkSI14.Checked = processSalarySchemeFind.SalaryScheme.SI14;
                    chkSI15.Checked = processSalarySchemeFind.SalaryScheme.SI15;
                    chkSI16.Checked = processSalarySchemeFind.SalaryScheme.SI16;
                    chkSI17.Checked = processSalarySchemeFind.SalaryScheme.SI17;
                    chkSI18.Checked = processSalarySchemeFind.SalaryScheme.SI18;
                    chkSI19.Checked = processSalarySchemeFind.SalaryScheme.SI19;
                    chkSI20.Checked = processSalarySchemeFind.SalaryScheme.SI20;
                    chkSI21.Checked = processSalarySchemeFind.SalaryScheme.SI21;
                    chkSI22.Checked = processSalarySchemeFind.SalaryScheme.SI22;
                    chkSI23.Checked = processSalarySchemeFind.SalaryScheme.SI23;
                    chkSI24.Checked = processSalarySchemeFind.SalaryScheme.SI24;
                    chkSI25.Checked = processSalarySchemeFind.SalaryScheme.SI25;

                    chkCI01.Checked = processSalarySchemeFind.SalaryScheme.CI01;
                    chkCI02.Checked = processSalarySchemeFind.SalaryScheme.CI02;
                    chkCI03.Checked = processSalarySchemeFind.SalaryScheme.CI03;
                    chkCI04.Checked = processSalarySchemeFind.SalaryScheme.CI04;
                    chkCI05.Checked = processSalarySchemeFind.SalaryScheme.CI05;
                    chkCI06.Checked = processSalarySchemeFind.SalaryScheme.CI06;
                    chkCI07.Checked = processSalarySchemeFind.SalaryScheme.CI07;
                    chkCI08.Checked = processSalarySchemeFind.SalaryScheme.CI08;
                    chkCI09.Checked = processSalarySchemeFind.SalaryScheme.CI09;
                    chkCI10.Checked = processSalarySchemeFind.SalaryScheme.CI10;
                    chkCI11.Checked = processSalarySchemeFind.SalaryScheme.CI11;
                    chkCI12.Checked = processSalarySchemeFind.SalaryScheme.CI12;
                    chkCI13.Checked = processSalarySchemeFind.SalaryScheme.CI13;
                    chkCI14.Checked = processSalarySchemeFind.SalaryScheme.CI14;
                    chkCI15.Checked = processSalarySchemeFind.SalaryScheme.CI15;
                    chkCI16.Checked = processSalarySchemeFind.SalaryScheme.CI16;
                    chkCI17.Checked = processSalarySchemeFind.SalaryScheme.CI17;
                    chkCI18.Checked = processSalarySchemeFind.SalaryScheme.CI18;
                    chkCI19.Checked = processSalarySchemeFind.SalaryScheme.CI19;
                    chkCI20.Checked = processSalarySchemeFind.SalaryScheme.CI20;
                    chkCI21.Checked = processSalarySchemeFind.SalaryScheme.CI21;
                    chkCI22.Checked = processSalarySchemeFind.SalaryScheme.CI22;
                    chkCI23.Checked = processSalarySchemeFind.SalaryScheme.CI23;
                    chkCI24.Checked = processSalarySchemeFind.SalaryScheme.CI24;
                    chkCI25.Checked = processSalarySchemeFind.SalaryScheme.CI25;

                    lblCreator.Text = uiMessageManager.get(currentLanguage, "common.affair.Creator") + " "
                        + processSalarySchemeFind.SalaryScheme.Creator + " "
                        + processSalarySchemeFind.SalaryScheme.CreateTime.ToString();
                    // The last-modifier line appears only when the two timestamps differ, which
                    // treats a scheme whose times are still equal as never modified.
                    if (processSalarySchemeFind.SalaryScheme.CreateTime != processSalarySchemeFind.SalaryScheme.ModifyTime)
                    {
                        lblModifier.Text = uiMessageManager.get(currentLanguage, "common.label.LastModifier")
                            + uiMessageManager.get(currentLanguage, "common.label.Colon") + " "
                            + processSalarySchemeFind.SalaryScheme.Modifier + " "
                            + processSalarySchemeFind.SalaryScheme.ModifyTime.ToString();
                    }

                    // Builds a staff search filtered on this scheme's ID, with the other filter
                    // fields set to empty strings and fixed numbers and with null start and end
                    // times.
                    Staff staff = new Staff();
                    staff.EmployeeStatus = 0;
                    staff.EmployeeName = "";
                    staff.DepartmentID = "";
                    staff.Gender = 2;
                    staff.Education = "";
                    staff.PoliticalAffiliation = "";
                    staff.SalarySchemeID = hidSalarySchemeID.Value;

                    ProcessStaffsFind processStaffsFind = new ProcessStaffsFind();
                    processStaffsFind.Staff = staff;
                    processStaffsFind.StartTime = (DateTime)SqlDateTime.Null;
                    processStaffsFind.EndTime = (DateTime)SqlDateTime.Null;
                    processStaffsFind.Timestamp = 3;
                    processStaffsFind.Invoke();
                    // If any staff record is found for this scheme, the delete button is hidden,
                    // so a scheme that is still assigned to staff cannot be removed from this
                    // page.
                    if (processStaffsFind.IsFound)
                    {
                        btnDelete.Visible = false;
                    }
                }
                else
                {
                    // An id that matches no scheme turns the title into a red not-found message
                    // and removes both actions, so nothing can be saved under an unknown ID.
                    lblSalarySchemeTitle.Text = uiMessageManager.get(currentLanguage, "common.message.DataNotPresent");
                    lblSalarySchemeTitle.ForeColor = System.Drawing.Color.Red;
                    btnSave.Visible = false;
                    btnDelete.Visible = false;
                }
            }

            // The permission checks run last, so they can hide buttons that the earlier steps left
            // visible; int.Parse throws if HRRight holds text that is not a number.
            if (Session["HRRight"]==null || int.Parse(Session["HRRight"].ToString())==0)
            {
                //没有权限
                btnSave.Visible = false;
                btnDelete.Visible = false;
                return;
            }
            // The mask is parsed from a base-2 string, and the AND keeps only that one bit of the
            // user's rights; if the bit is clear, the user may view the scheme but not save or
            // delete it.
            if ((int.Parse(Session["HRRight"].ToString())
                    & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
            {
                //不能修改
                btnSave.Visible = false;
                btnDelete.Visible = false;
            }
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Page_Load only hides the button, so the same rights test is repeated here on the server;
        // a value of 0 also fails it, because 0 AND the mask is 0.
        if (Session["HRRight"] == null || (int.Parse(Session["HRRight"].ToString())
                & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
        {
            //不能修改
            return;
        }
        // IsValid reflects the page validators, including valrSalarySchemaName, whose message asks
        // for a name; if any validator fails, nothing is saved and the page re-renders.
        if (IsValid)
        {
            SalaryScheme salaryScheme = new SalaryScheme();
            // An empty hidden ID means create mode, so a new GUID string becomes the key;
            // otherwise the ID loaded in Page_Load is reused and the same scheme is saved again.
            if (string.IsNullOrEmpty(hidSalarySchemeID.Value))
            {
                salaryScheme.SalarySchemeID = System.Guid.NewGuid().ToString();
            }
            else
            {
                salaryScheme.SalarySchemeID = hidSalarySchemeID.Value;
            }
            // The name is trimmed before saving, so surrounding spaces are never stored.
            salaryScheme.SalarySchemeName = txtSalarySchemeName.Text.Trim();

            salaryScheme.SI01 = chkSI01.Checked;
            salaryScheme.SI02 = chkSI02.Checked;
            salaryScheme.SI03 = chkSI03.Checked;
            salaryScheme.SI04 = chkSI04.Checked;
            salaryScheme.SI05 = chkSI05.Checked;
            salaryScheme.SI06 = chkSI06.Checked;
            salaryScheme.SI07 = chkSI07.Checked;
            salaryScheme.SI08 = chkSI08.Checked;
            salaryScheme.SI09 = chkSI09.Checked;
            salaryScheme.SI10 = chkSI10.Checked;
            salaryScheme.SI11 = chkSI11.Checked;
            salaryScheme.SI12 = chkSI12.Checked;
            salaryScheme.SI13 = chkSI13.Checked;
            salaryScheme.SI14 = chkSI14.Checked;
            salaryScheme.SI15 = chkSI15.Checked;
            salaryScheme.SI16 = chkSI16.Checked;
            salaryScheme.SI17 = chkSI17.Checked;
            salaryScheme.SI18 = chkSI18.Checked;
            salaryScheme.SI19 = chkSI19.Checked;
            salaryScheme.SI20 = chkSI20.Checked;
            salaryScheme.SI21 = chkSI21.Checked;
            salaryScheme.SI22 = chkSI22.Checked;
            salaryScheme.SI23 = chkSI23.Checked;
            salaryScheme.SI24 = chkSI24.Checked;
            salaryScheme.SI25 = chkSI25.Checked;

            salaryScheme.CI01 = chkCI01.Checked;
            salaryScheme.CI02 = chkCI02.Checked;
            salaryScheme.CI03 = chkCI03.Checked;
            salaryScheme.CI04 = chkCI04.Checked;
            salaryScheme.CI05 = chkCI05.Checked;
            salaryScheme.CI06 = chkCI06.Checked;
            salaryScheme.CI07 = chkCI07.Checked;
            salaryScheme.CI08 = chkCI08.Checked;
            salaryScheme.CI09 = chkCI09.Checked;
            salaryScheme.CI10 = chkCI10.Checked;
            salaryScheme.CI11 = chkCI11.Checked;
            salaryScheme.CI12 = chkCI12.Checked;
            salaryScheme.CI13 = chkCI13.Checked;
            salaryScheme.CI14 = chkCI14.Checked;
            salaryScheme.CI15 = chkCI15.Checked;
            salaryScheme.CI16 = chkCI16.Checked;
            salaryScheme.CI17 = chkCI17.Checked;
            salaryScheme.CI18 = chkCI18.Checked;
            salaryScheme.CI19 = chkCI19.Checked;
            salaryScheme.CI20 = chkCI20.Checked;
            salaryScheme.CI21 = chkCI21.Checked;
            salaryScheme.CI22 = chkCI22.Checked;
            salaryScheme.CI23 = chkCI23.Checked;
            salaryScheme.CI24 = chkCI24.Checked;
            salaryScheme.CI25 = chkCI25.Checked;

            // Creator and CreateTime are filled from the current user and clock on every save,
            // just like Modifier and ModifyTime; Session["oaUserID"] must be set, or ToString
            // throws.
            salaryScheme.Creator = Session["oaUserID"].ToString();
            salaryScheme.CreateTime = System.DateTime.Now;
            salaryScheme.Modifier = Session["oaUserID"].ToString();
            salaryScheme.ModifyTime = System.DateTime.Now;

            // The same modify process is called for a new scheme and an existing one; it receives
            // only the populated SalaryScheme.
            ProcessSalarySchemeModify processSalarySchemeModify = new ProcessSalarySchemeModify();
            processSalarySchemeModify.SalaryScheme = salaryScheme;
            processSalarySchemeModify.Invoke();
            // After saving, a script written into the response sends the parent window to
            // SalaryScheme.aspx, so this page is expected to run inside a frame of that window.
            Response.Write("<script language='javascript'>parent.location.href='SalaryScheme.aspx'</script>");
        }
    }
}
