/*
 * Records the lending and return of a resource, and edits or deletes a single lending record. The
 * first load takes one of two paths. With rid, it opens the resource and, depending on whether it
 * is lent, sets up a new lend or the return of its latest lending record. With id, it opens an
 * existing lending record for editing. Hidden fields carry the resource and record IDs to the
 * postback handlers. These handlers build a ResourceBorrow from the text boxes and the hour and
 * minute lists, pass it to a lend, return, modify or remove process, and then redirect to
 * ResourceEdit.aspx. Buttons are shown or hidden by masks applied to Session["DARight"], and only
 * Delete applies its mask again on postback.
 */
using System;
using System.Data.SqlTypes;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class DepartmentAffair_ResourceBorrowEdit : System.Web.UI.Page
{
    /// <summary>
    /// Everything here runs only on the first request, and the postback handlers rely on the hidden
    /// fields and control states filled in here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int intLanguage;
            try
            {
                // A missing session entry or a non-numeric value throws, and the catch then falls
                // back to language 3.
                intLanguage = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                intLanguage = 3;
            }

            UIMessageManager msgManager = UIMessageManager.getInstance();

            // Localized texts for the delete confirmation go into hidden fields, which puts them
            // in the rendered page rather than in visible labels.
            hidTitle.Value = msgManager.get(intLanguage, "common.label.DeleteConfirmation");
            hidMessage.Value = msgManager.get(intLanguage, "common.message.DeleteWarning");
            hidYes.Value = msgManager.get(intLanguage, "common.button.OK");
            hidNo.Value = msgManager.get(intLanguage, "common.button.Cancel");

            lblBorrower.Text = msgManager.get(intLanguage, "common.department.Borrower") + msgManager.get(intLanguage, "common.label.Colon");
            lblAction.Text = msgManager.get(intLanguage, "common.label.Action") + msgManager.get(intLanguage, "common.label.Colon");
            lblRemark.Text = msgManager.get(intLanguage, "common.administration.Remark") + msgManager.get(intLanguage, "common.label.Colon");
            lblResourceCode.Text = msgManager.get(intLanguage, "common.department.ResourceCode") + msgManager.get(intLanguage, "common.label.Colon");
            lblResourceName.Text = msgManager.get(intLanguage, "common.department.ResourceName") + msgManager.get(intLanguage, "common.label.Colon");


            btnOK.Text = msgManager.get(intLanguage, "common.button.OK");
            btnReturn.Text = msgManager.get(intLanguage, "common.button.Return");
            btnSave.Text = msgManager.get(intLanguage, "common.button.Save");
            // Save and Delete start hidden, and only the id path below turns them on.
            btnSave.Visible = false;
            btnDelete.Value = msgManager.get(intLanguage, "common.button.Delete");
            btnDelete.Visible = false;
            // btnDeleteTrue is still rendered but kept out of view by an inline style.
            btnDeleteTrue.Attributes.Add("style", "display:none");

            valrBorrower.ErrorMessage = msgManager.get(intLanguage, "common.message.BorrowerNeed");

            lblLendTime.Text = msgManager.get(intLanguage, "common.department.LendTime") + msgManager.get(intLanguage, "common.label.Colon");
            lblReturnTime.Text = msgManager.get(intLanguage, "common.department.ReturnTime") + msgManager.get(intLanguage, "common.label.Colon");
            // Both date boxes are read-only in the browser, so they cannot be typed into there.
            // The handlers still parse their text with DateTime.Parse.
            txtLendTime.Attributes.Add("readonly", "true");
            txtReturnTime.Attributes.Add("readonly", "true");

            valeRemark.ErrorMessage = msgManager.get(intLanguage, "common.message.MaxLength250");

            ListItem tmpItem = new ListItem();
            ListItem tmpItem2;
            // Both hour lists get items 0 to 23 whose value equals their text, and the item
            // matching the current hour is preselected. At 14:05, the item "14" is selected in
            // both dropHour and dropHour2.
            for (int i = 0; i < 24; i++)
            {
                tmpItem = new ListItem(i.ToString(), i.ToString());
                if (i == DateTime.Now.Hour)
                {
                    tmpItem.Selected = true;
                }
                dropHour.Items.Add(tmpItem);

                tmpItem2 = new ListItem(i.ToString(), i.ToString());
                if (i == DateTime.Now.Hour)
                {
                    tmpItem2.Selected = true;
                }
                dropHour2.Items.Add(tmpItem2);
            }

            // Minutes 0 to 59 follow the same pattern, so at 14:05 the item "5" is selected in
            // both minute lists.
            for (int i = 0; i < 60; i++)
            {
                tmpItem = new ListItem(i.ToString(), i.ToString());
                if (i == DateTime.Now.Minute)
                {
                    tmpItem.Selected = true;
                }
                dropMinute.Items.Add(tmpItem);

                tmpItem2 = new ListItem(i.ToString(), i.ToString());
                if (i == DateTime.Now.Minute)
                {
                    tmpItem2.Selected = true;
                }
                dropMinute2.Items.Add(tmpItem2);
            }

            // The action list values are the enum's integer values as strings. btnOK_Click
            // compares SelectedValue against the same strings to choose between lend and return.
            dropAction.Items.Add(new ListItem(msgManager.get(intLanguage, "common.button.Lend"), ((int)ResourceBorrowAction.Lend).ToString()));
            dropAction.Items.Add(new ListItem(msgManager.get(intLanguage, "common.button.Return2"), ((int)ResourceBorrowAction.Return).ToString()));
            
            // On the rid path, the action is fixed by whether the resource is currently lent, not
            // by the user's choice.
            if (!string.IsNullOrEmpty(Request.QueryString["rid"]))
            {
                hidResourceID.Value = Request.QueryString["rid"];

                Resource resource = new Resource();
                resource.ResourceID = hidResourceID.Value;

                ProcessResourceFind processResourceFind = new ProcessResourceFind();
                processResourceFind.Resource = resource;
                processResourceFind.Invoke();
                
                if (processResourceFind.IsFound)
                {
                    lblResourceCodeValue.Text = processResourceFind.Resource.ResourceCode;
                    lblResourceNameValue.Text = processResourceFind.Resource.ResourceName;

                    // When the resource is not lent, the form is set up for a new lend. The action
                    // is locked to Lend, the return date and time are disabled, and today's date
                    // goes into the lend box.
                    if (!processResourceFind.Resource.BeLent)
                    {
                        lblResourceBorrowEditTitle.Text = msgManager.get(intLanguage, "common.department.LendResource");

                        // ClearSelection comes first because a DropDownList with two selected
                        // items fails when it is rendered.
                        ListItem itemLend = dropAction.Items.FindByValue(((int)ResourceBorrowAction.Lend).ToString());
                        dropAction.ClearSelection();
                        itemLend.Selected = true;
                        dropAction.Enabled = false;
                        CalendarExtenderReturnTime.Enabled = false;
                        txtReturnTime.BackColor = System.Drawing.Color.LightGray;
                        dropHour2.Enabled = false;
                        dropMinute2.Enabled = false;

                        txtLendTime.Text = DateTime.Now.ToString("yyyy/MM/dd");

                        // A missing or zero rights value hides every action button and stops the
                        // setup here.
                        if (Session["DARight"] == null || int.Parse(Session["DARight"].ToString()) == 0)
                        {
                            btnSave.Visible = false;
                            btnDelete.Visible = false;
                            btnOK.Visible = false;
                            return;
                        }

                        // The binary string is converted to an int mask. If the rights value
                        // shares no bits with it, OK is hidden, so the user can view the form but
                        // not record the lend.
                        if ((int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                        {
                            btnOK.Visible = false;
                        }
                    }
                    else
                    {
                        // When the resource is lent, the form is set up to record a return. The
                        // lend fields are disabled and today's date goes into the return box.
                        lblResourceBorrowEditTitle.Text = msgManager.get(intLanguage, "common.department.ReturnResource");

                        ListItem itemLend = dropAction.Items.FindByValue(((int)ResourceBorrowAction.Return).ToString());
                        dropAction.ClearSelection();
                        itemLend.Selected = true;
                        dropAction.Enabled = false;
                        CalendarExtenderLendTime.Enabled = false;
                        txtLendTime.BackColor = System.Drawing.Color.LightGray;
                        dropHour.Enabled = false;
                        dropMinute.Enabled = false;

                        txtReturnTime.Text = DateTime.Now.ToString("yyyy/MM/dd");

                        // The latest lending record for this resource supplies the record ID that
                        // the return branch of btnOK_Click needs. It also supplies the borrower,
                        // remark and lend time to show.
                        ResourceBorrow resourceBorrow = new ResourceBorrow();
                        resourceBorrow.ResourceID = hidResourceID.Value;

                        ProcessResourceBorrowFindLatest processResourceBorrowFindLatest = new ProcessResourceBorrowFindLatest();
                        processResourceBorrowFindLatest.ResourceBorrow = resourceBorrow;
                        processResourceBorrowFindLatest.Invoke();

                        if (processResourceBorrowFindLatest.IsFound)
                        {
                            hidResourceBorrowID.Value = processResourceBorrowFindLatest.ResourceBorrow.ResourceBorrowID;
                            txtBorrower.Text = processResourceBorrowFindLatest.ResourceBorrow.Borrower;
                            // Borrower is shown read-only and grey because the return branch of
                            // btnOK_Click never reads txtBorrower.
                            txtBorrower.Attributes.Add("readonly", "true");
                            txtBorrower.BackColor = System.Drawing.Color.LightGray;
                            txtRemark.Text = processResourceBorrowFindLatest.ResourceBorrow.Remark;

                            txtLendTime.Text = processResourceBorrowFindLatest.ResourceBorrow.LendTime.ToString("yyyy/MM/dd");
                            int intLendHour = processResourceBorrowFindLatest.ResourceBorrow.LendTime.Hour;
                            int intLendMinute = processResourceBorrowFindLatest.ResourceBorrow.LendTime.Minute;

                            // FindByValue returns null when there is no item for the value, and in
                            // that case the current-hour preselection stays.
                            tmpItem = dropHour.Items.FindByValue(intLendHour.ToString());
                            if (tmpItem != null)
                            {
                                dropHour.ClearSelection();
                                tmpItem.Selected = true;
                            }

                            tmpItem = dropMinute.Items.FindByValue(intLendMinute.ToString());
                            if (tmpItem != null)
                            {
                                dropMinute.ClearSelection();
                                tmpItem.Selected = true;
                            }
                        }
                        else
                        {
                            // If a lent resource has no lending record, the title shows a red
                            // not-found message and OK is hidden. hidResourceBorrowID also stays
                            // empty, which would make the return branch of btnOK_Click exit early.
                            lblResourceBorrowEditTitle.Text = msgManager.get(intLanguage, "common.message.DataNotPresent");
                            lblResourceBorrowEditTitle.ForeColor = System.Drawing.Color.Red;
                            btnOK.Visible = false;
                        }

                        if (Session["DARight"] == null || int.Parse(Session["DARight"].ToString()) == 0)
                        {
                            btnSave.Visible = false;
                            btnDelete.Visible = false;
                            btnOK.Visible = false;
                            return;
                        }

                        // This is the same rights check as in the lend case, but with its own mask
                        // for recording a return.
                        if ((int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
                        {
                            btnOK.Visible = false;
                        }
                    }
                }
                else
                {
                    // For an unknown rid, the title shows not-found and OK is hidden. Return still
                    // works because hidResourceID was set.
                    lblResourceBorrowEditTitle.Text = msgManager.get(intLanguage, "common.message.DataNotPresent");
                    lblResourceBorrowEditTitle.ForeColor = System.Drawing.Color.Red;
                    btnOK.Visible = false;
                }
            }
            else if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                hidResourceBorrowID.Value = Request.QueryString["id"];

                lblResourceBorrowEditTitle.Text = msgManager.get(intLanguage, "common.department.EditRegistrationRecord");

                ResourceBorrow resourceBorrow = new ResourceBorrow();
                resourceBorrow.ResourceBorrowID = hidResourceBorrowID.Value;

                ProcessResourceBorrowFind processResourceBorrowFind = new ProcessResourceBorrowFind();
                processResourceBorrowFind.ResourceBorrow = resourceBorrow;
                processResourceBorrowFind.Invoke();

                if (processResourceBorrowFind.IsFound)
                {
                    txtBorrower.Text = processResourceBorrowFind.ResourceBorrow.Borrower;
                    txtRemark.Text = processResourceBorrowFind.ResourceBorrow.Remark;

                    // The lend date goes into the text box, and the lend hour and minute are
                    // selected in the first pair of lists.
                    txtLendTime.Text = processResourceBorrowFind.ResourceBorrow.LendTime.ToString("yyyy/MM/dd");

                    tmpItem = dropHour.Items.FindByValue(processResourceBorrowFind.ResourceBorrow.LendTime.Hour.ToString());
                    if (tmpItem != null)
                    {
                        dropHour.ClearSelection();
                        tmpItem.Selected = true;
                    }

                    tmpItem = dropMinute.Items.FindByValue(processResourceBorrowFind.ResourceBorrow.LendTime.Minute.ToString());
                    if (tmpItem != null)
                    {
                        dropMinute.ClearSelection();
                        tmpItem.Selected = true;
                    }

                    // SqlDateTime.MinValue.Value is the value this page writes for times that are
                    // not yet set. When the returner time differs from it, the return date, hour
                    // and minute are loaded into the second inputs. Otherwise the return inputs
                    // are disabled.
                    if (processResourceBorrowFind.ResourceBorrow.ReturnerTime != SqlDateTime.MinValue.Value)
                    {
                        txtReturnTime.Text = processResourceBorrowFind.ResourceBorrow.ReturnTime.ToString("yyyy/MM/dd");

                        tmpItem = dropHour2.Items.FindByValue(processResourceBorrowFind.ResourceBorrow.ReturnTime.Hour.ToString());
                        if (tmpItem != null)
                        {
                            dropHour2.ClearSelection();
                            tmpItem.Selected = true;
                        }

                        tmpItem = dropMinute2.Items.FindByValue(processResourceBorrowFind.ResourceBorrow.ReturnTime.Minute.ToString());
                        if (tmpItem != null)
                        {
                            dropMinute2.ClearSelection();
                            tmpItem.Selected = true;
                        }
                    }
                    else
                    {
                        // With the return box left empty, btnSave_Click stores the unset value for
                        // the return time again.
                        CalendarExtenderReturnTime.Enabled = false;
                        txtReturnTime.BackColor = System.Drawing.Color.LightGray;
                        dropHour2.Enabled = false;
                        dropMinute2.Enabled = false;
                    }


                    // Each audit line joins a user and a time with a space. The returner and
                    // modifier lines appear only when their time differs from the unset value.
                    lblCreator.Text = msgManager.get(intLanguage, "common.department.LendRegistration") + 
                        msgManager.get(intLanguage, "common.label.Colon");
                    lblCreatorValue.Text = processResourceBorrowFind.ResourceBorrow.Creator + " " +
                        processResourceBorrowFind.ResourceBorrow.CreateTime.ToString();

                    if (processResourceBorrowFind.ResourceBorrow.ReturnerTime != SqlDateTime.MinValue.Value)
                    {
                        lblReturner.Text = msgManager.get(intLanguage, "common.department.ReturnRegistration") + 
                            msgManager.get(intLanguage, "common.label.Colon");
                        lblReturnerValue.Text = processResourceBorrowFind.ResourceBorrow.Returner + " " +
                            processResourceBorrowFind.ResourceBorrow.ReturnerTime.ToString();
                    }

                    if (processResourceBorrowFind.ResourceBorrow.ModifyTime != SqlDateTime.MinValue.Value)
                    {
                        lblModifier.Text = msgManager.get(intLanguage, "common.label.LastModifier") + 
                            msgManager.get(intLanguage, "common.label.Colon");
                        lblModifierValue.Text = processResourceBorrowFind.ResourceBorrow.Modifier + " " +
                            processResourceBorrowFind.ResourceBorrow.ModifyTime.ToString();
                    }

                    // The resource ID is taken from the record itself, so Return and the redirects
                    // after Save and Delete go to that record's resource.
                    hidResourceID.Value = processResourceBorrowFind.ResourceBorrow.ResourceID;

                    Resource resource = new Resource();
                    resource.ResourceID = hidResourceID.Value;

                    ProcessResourceFind processResourceFind = new ProcessResourceFind();
                    processResourceFind.Resource = resource;
                    processResourceFind.Invoke();

                    if (processResourceFind.IsFound)
                    {
                        lblResourceCodeValue.Text = processResourceFind.Resource.ResourceCode;
                        lblResourceNameValue.Text = processResourceFind.Resource.ResourceName;

                        // Save replaces OK only when the resource is found, and Delete is offered
                        // only while the resource is not lent.
                        dropAction.Enabled = false;
                        btnSave.Visible = true;
                        btnOK.Visible = false;
                        
                        if (!processResourceFind.Resource.BeLent)
                        {
                            btnDelete.Visible = true;
                        }
                    }

                    // A missing or zero rights value hides all three buttons. Otherwise Save and
                    // Delete are each narrowed by their own mask.
                    if (Session["DARight"] == null || int.Parse(Session["DARight"].ToString()) == 0)
                    {
                        btnSave.Visible = false;
                        btnDelete.Visible = false;
                        btnOK.Visible = false;
                        return;
                    }

                    if ((int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                    }

                    if ((int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                    {
                        btnDelete.Visible = false;
                    }
                }
                else
                {
                    // For an unknown id, the title shows a red not-found message, and Save and
                    // Delete keep their hidden defaults.
                    lblResourceBorrowEditTitle.Text = msgManager.get(intLanguage, "common.message.DataNotPresent");
                    lblResourceBorrowEditTitle.ForeColor = System.Drawing.Color.Red;
                    btnOK.Visible = false;
                }
            }
        }
    }
    /// <summary>
    /// Rewrites the record named by hidResourceBorrowID with the form's borrower, times and remark,
    /// and stamps the current user and time as the modifier.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            ResourceBorrow resourceBorrow = new ResourceBorrow();
            resourceBorrow.ResourceBorrowID = hidResourceBorrowID.Value;
            resourceBorrow.Borrower = txtBorrower.Text;

            int intYear;
            int intMonth;
            int intDay;
            DateTime time;

            // Only the year, month and day are taken from the parsed text, while the hour and
            // minute come from the lists. Picking 9 and 30 gives 09:30:00 on the chosen day, and
            // seconds are always 0.
            intYear = DateTime.Parse(txtLendTime.Text).Year;
            intMonth = DateTime.Parse(txtLendTime.Text).Month;
            intDay = DateTime.Parse(txtLendTime.Text).Day;
            time = new DateTime(intYear, intMonth, intDay, int.Parse(dropHour.SelectedValue.ToString()),
                int.Parse(dropMinute.SelectedValue.ToString()), 0);
            resourceBorrow.LendTime = time;

            // An empty return box stores SqlDateTime.MinValue.Value, which page load then treats
            // as no return.
            if (string.IsNullOrEmpty(txtReturnTime.Text))
            {
                resourceBorrow.ReturnTime = SqlDateTime.MinValue.Value;
            }
            else
            {
                intYear = DateTime.Parse(txtReturnTime.Text).Year;
                intMonth = DateTime.Parse(txtReturnTime.Text).Month;
                intDay = DateTime.Parse(txtReturnTime.Text).Day;
                time = new DateTime(intYear, intMonth, intDay, int.Parse(dropHour2.SelectedValue.ToString()),
                    int.Parse(dropMinute2.SelectedValue.ToString()), 0);
                resourceBorrow.ReturnTime = time;
            }

            resourceBorrow.Remark = txtRemark.Text;
            resourceBorrow.Modifier = Session["oaUserID"].ToString();
            resourceBorrow.ModifyTime = DateTime.Now;

            ProcessResourceBorrowModify objProcess = new ProcessResourceBorrowModify();
            objProcess.ResourceBorrow = resourceBorrow;
            objProcess.Invoke();

            Response.Redirect("ResourceEdit.aspx?id=" + hidResourceID.Value);
        }
    }
    /// <summary>
    /// Creates a lend or records a return depending on the selected action, which page load locked
    /// to match the resource's lent state.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            ResourceBorrow resourceBorrow = new ResourceBorrow();

            int intYear, intMonth, intDay;
            DateTime time;
            int intYear2, intMonth2, intDay2;
            DateTime time2;

            if (dropAction.SelectedValue == ((int)ResourceBorrowAction.Lend).ToString())
            {
                // A new lend needs the resource ID from the rid path, and without it the click
                // does nothing.
                if (string.IsNullOrEmpty(hidResourceID.Value))
                {
                    return;
                }

                // The new record gets a fresh GUID string as its ID.
                resourceBorrow.ResourceBorrowID = Guid.NewGuid().ToString();
                resourceBorrow.ResourceID = hidResourceID.Value;
                resourceBorrow.Borrower = txtBorrower.Text;
                
                intYear = DateTime.Parse(txtLendTime.Text).Year;
                intMonth = DateTime.Parse(txtLendTime.Text).Month;
                intDay = DateTime.Parse(txtLendTime.Text).Day;
                time = new DateTime(intYear, intMonth, intDay, int.Parse(dropHour.SelectedValue.ToString()),
                    int.Parse(dropMinute.SelectedValue.ToString()), 0);
                resourceBorrow.LendTime = time;
                
                // The return, modify and returner times get the unset value, while Returner is
                // filled with the current user.
                resourceBorrow.ReturnTime = SqlDateTime.MinValue.Value;
                resourceBorrow.Remark = txtRemark.Text;
                
                resourceBorrow.Creator = Session["oaUserID"].ToString();
                resourceBorrow.CreateTime = DateTime.Now;
                resourceBorrow.Modifier = Session["oaUserID"].ToString();
                resourceBorrow.ModifyTime = SqlDateTime.MinValue.Value;
                
                resourceBorrow.Returner = Session["oaUserID"].ToString();
                resourceBorrow.ReturnerTime = SqlDateTime.MinValue.Value;

                ProcessResourceBorrowLend objProcess = new ProcessResourceBorrowLend();
                objProcess.ResourceBorrow = resourceBorrow;
                objProcess.Invoke();

                Response.Redirect("ResourceEdit.aspx?id=" + hidResourceID.Value);
            }
            else if (dropAction.SelectedValue == ((int)ResourceBorrowAction.Return).ToString())
            {
                // A return needs both IDs. hidResourceBorrowID is empty when no latest lending
                // record was found, so the click then does nothing.
                if (string.IsNullOrEmpty(hidResourceBorrowID.Value) || string.IsNullOrEmpty(hidResourceID.Value))
                {
                    return;
                }

                resourceBorrow.ResourceBorrowID = hidResourceBorrowID.Value;
                resourceBorrow.ResourceID = hidResourceID.Value;

                // The return time is built like the lend time, from the return box and the second
                // pair of lists. ReturnerTime records when the return was entered.
                intYear2 = DateTime.Parse(txtReturnTime.Text).Year;
                intMonth2 = DateTime.Parse(txtReturnTime.Text).Month;
                intDay2 = DateTime.Parse(txtReturnTime.Text).Day;
                time2 = new DateTime(intYear2, intMonth2, intDay2, int.Parse(dropHour2.SelectedValue.ToString()),
                    int.Parse(dropMinute2.SelectedValue.ToString()), 0);
                resourceBorrow.ReturnTime = time2;
                
                resourceBorrow.Remark = txtRemark.Text;
                
                resourceBorrow.Returner = Session["oaUserID"].ToString();
                resourceBorrow.ReturnerTime = DateTime.Now;

                ProcessResourceBorrowReturn objProcess = new ProcessResourceBorrowReturn();
                objProcess.ResourceBorrow = resourceBorrow;
                objProcess.Invoke();

                Response.Redirect("ResourceEdit.aspx?id=" + hidResourceID.Value);
            }
        }
    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("ResourceEdit.aspx?id=" + hidResourceID.Value);
    }
    /// <summary>
    /// The delete mask is applied again on postback, because hiding the button at load does not
    /// stop a post. Without a rights value, or when it shares no bits with the mask, the record is
    /// kept.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        if (Session["DARight"] == null || (int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
        {
            return;
        }

        // The remove process receives both the record ID and the resource ID.
        ResourceBorrow resourceBorrow = new ResourceBorrow();
        resourceBorrow.ResourceBorrowID = hidResourceBorrowID.Value;
        resourceBorrow.ResourceID = hidResourceID.Value;

        ProcessResourceBorrowRemove objProcess = new ProcessResourceBorrowRemove();
        objProcess.ResourceBorrow = resourceBorrow;
        objProcess.Invoke();

        Response.Redirect("ResourceEdit.aspx?id=" + hidResourceID.Value);
    }
}
