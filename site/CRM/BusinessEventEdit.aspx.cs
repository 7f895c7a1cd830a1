/*
 * Code-behind for a page that creates or edits one business event. On the first request, Page_Load
 * fills every caption from UIMessageManager in the session language and builds the time and
 * dictionary lists. It then either sets up a blank event or loads the event named by the "eventid"
 * query value, and shows or hides buttons from the session rights strings. The customer picker
 * works in a loop: btnSearch_Click binds matching clients into gridviewCustomer, and a row click
 * posts back through RaisePostBackEvent to GridViewClick, which stores the customer ID in
 * hidCustomerID and calls initCustomer to rebuild the contact cards and contact lists.
 * btnSave_Click turns the controls and hidden fields into a BusinessEvent for
 * ProcessBusinessEventModify, and hidEventID decides both whether a new GUID is made and where the
 * browser goes afterwards.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using AjaxControlToolkit;

public partial class CRM_BusinessEventEdit : System.Web.UI.Page, System.Web.UI.IPostBackEventHandler
{
    /// <summary>
    /// All setup runs only on the first request. On later postbacks the controls restore their
    /// items from view state, so adding the list items again would duplicate them. The postback
    /// branch only reopens the modal popup.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int intCurrentLang;
            // Session["oaCurrentLanguage"] is parsed as Int16. A missing key (ToString on null
            // throws) or text that is not a number ends in the catch, which falls back to language
            // 3.
            try
            {
                intCurrentLang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                //Undefined
                intCurrentLang = 3;
            }
            // Every caption below comes from the same manager through get(language, key). Captions
            // that end in a colon are built by joining two keys.
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            // The delete-confirmation title, message and button texts are written into hidden
            // fields so the rendered page carries them in the current language.
            hidTitle.Value = uiMsg.get(intCurrentLang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(intCurrentLang, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(intCurrentLang, "common.button.OK");
            hidNo.Value = uiMsg.get(intCurrentLang, "common.button.Cancel");
            tpBasicInfo.HeaderText = uiMsg.get(intCurrentLang, "common.administration.BasicInfo");
            tpNextContact.HeaderText = uiMsg.get(intCurrentLang, "common.CRM.NextContact");
            tpCustomAttribute.HeaderText = uiMsg.get(intCurrentLang, "common.CRM.CustomAttribute");
            tpContact.HeaderText = uiMsg.get(intCurrentLang, "common.CRM.Contact");
            lblEventTopic.Text = uiMsg.get(intCurrentLang, "common.CRM.EventTopic") + uiMsg.get(intCurrentLang, "common.label.Colon");
            lblActivitiesBy.Text = uiMsg.get(intCurrentLang, "common.CRM.ActivitiesBy");
            btnSave.Text = uiMsg.get(intCurrentLang, "common.button.Save");
            valrEventTopic.ErrorMessage = uiMsg.get(intCurrentLang, "common.message.EventTopicNeed");
            lblStartTime.Text = uiMsg.get(intCurrentLang, "common.label.StartTime") + uiMsg.get(intCurrentLang, "common.label.Colon");
            lblHour.Text = uiMsg.get(intCurrentLang, "common.label.Hour");
            lblMinute.Text = uiMsg.get(intCurrentLang, "common.label.Minute");
            // The date boxes are readonly, so their text is set only by the calendar extenders.
            // Both boxes start at today in the same "yyyy/MM/dd" format the extenders use, which
            // is the text btnSave_Click later passes to DateTime.Parse.
            txtStartTime.Attributes.Add("readonly", "true");
            txtStartTime.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";
            lblEndTime.Text = uiMsg.get(intCurrentLang, "common.label.EndTime") + uiMsg.get(intCurrentLang, "common.label.Colon");
            lblHour2.Text = lblHour.Text;
            lblHour3.Text = lblHour.Text;
            lblMinute2.Text = lblMinute.Text;
            lblMinute3.Text = lblMinute.Text;
            txtEndTime.Attributes.Add("readonly", "true");
            txtEndTime.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtenderEndTime.Format = "yyyy/MM/dd";
            lblCustomerName.Text = uiMsg.get(intCurrentLang, "common.CRM.CustomerName") + uiMsg.get(intCurrentLang, "common.label.Colon");
            lblPrimaryContact.Text = uiMsg.get(intCurrentLang, "common.CRM.PrimaryContact");
            lblActivityCosts.Text = uiMsg.get(intCurrentLang, "common.CRM.ActivityCost");
            chkImportant.Text = uiMsg.get(intCurrentLang, "common.button.Important");
            chkUrgent.Text = uiMsg.get(intCurrentLang, "common.button.Urgent");
            lblActivitiesEffect.Text = uiMsg.get(intCurrentLang, "common.CRM.ActivitiesEffect");
            lblRemark.Text = uiMsg.get(intCurrentLang, "common.administration.Remark") + uiMsg.get(intCurrentLang, "common.label.Colon");
            // The default "0.0" passes isNumber, and btnSave_Click turns it into a cost of 0.
            txtActivityCosts.Text = "0.0";
            lblTopicNextContact.Text = uiMsg.get(intCurrentLang, "common.CRM.TopicNextContact");
            lblContact.Text = uiMsg.get(intCurrentLang, "common.CRM.ContactName");
            txtContactTime.Attributes.Add("readonly", "true");
            lblContactTime.Text = uiMsg.get(intCurrentLang, "common.CRM.ContactTime");
            lblContactBy.Text = uiMsg.get(intCurrentLang, "common.CRM.ContactBy");
            valxActivityCosts.ErrorMessage = uiMsg.get(intCurrentLang, "common.message.NumberNeed");
            lblSelect.Text = uiMsg.get(intCurrentLang, "common.button.Select");
            btnOK.Text = uiMsg.get(intCurrentLang, "common.button.OK");
            lblKeywords.Text = uiMsg.get(intCurrentLang, "common.label.Keyword") + uiMsg.get(intCurrentLang, "common.label.Colon");
            btnSearch.Text = uiMsg.get(intCurrentLang, "common.button.Search");
            lblSearch.Text = uiMsg.get(intCurrentLang, "common.button.Search");
            lblCustomerNotFound.Text = uiMsg.get(intCurrentLang, "common.message.NoDataFound");
            lblCustomerList.Text = uiMsg.get(intCurrentLang, "common.CRM.CustomerList");
            CalendarContactTime.Format = "yyyy/MM/dd";
            txtCustomerName.Attributes.Add("readonly", "true");
            valxCustomerName.ErrorMessage = uiMsg.get(intCurrentLang, "common.message.ClientCompanyNeed");
            // The not-found label stays hidden until btnSearch_Click finds nothing.
            lblCustomerNotFound.Visible = false;
            // The grid columns are added here, once, on the first request only.
            GridViewInit(uiMsg, intCurrentLang);
            // Fills three hour lists with 0 to 23. Start and end preselect the current hour, and
            // next-contact preselects 9. For example, at 14:35 dropHour and dropHour2 select "14".
            // Each list gets its own ListItem so that selecting an item in one list does not
            // change another.
            for (int i = 0; i < 24; i++)
            {
                ListItem li0 = new ListItem(i.ToString(), i.ToString());
                if (i == DateTime.Now.Hour)
                    li0.Selected = true;
                dropHour.Items.Add(li0);
                ListItem li1 = new ListItem(i.ToString(), i.ToString());
                if (i == DateTime.Now.Hour)
                    li1.Selected = true;
                dropHour2.Items.Add(li1);
                ListItem li2 = new ListItem(i.ToString(), i.ToString());
                if (i == 9)
                    li2.Selected = true;
                dropHour3.Items.Add(li2);
            }
            // Minutes run 0 to 59. The start preselects 0, and end and next-contact preselect 59,
            // so a new event defaults to today from HH:00 to HH:59.
            for (int i = 0; i < 60; i++)
            {
                ListItem li0 = new ListItem(i.ToString(), i.ToString());
                if (i == 0)
                    li0.Selected = true;
                dropMinute.Items.Add(li0);
                ListItem li1 = new ListItem(i.ToString(), i.ToString());
                if (i == 59)
                    li1.Selected = true;
                dropMinute2.Items.Add(li1);
                ListItem li2 = new ListItem(i.ToString(), i.ToString());
                if (i == 59)
                    li2.Selected = true;
                dropMinute3.Items.Add(li2);
            }
            lblContactPromoter.Text = uiMsg.get(intCurrentLang, "common.CRM.ContactPromoter");
            lblEventLocation.Text = uiMsg.get(intCurrentLang, "common.CRM.EventLocation");
            // Promoter values are "1", "2" and "3", and the second is preselected. Save stores
            // SelectedValue, and edit mode finds the item again with FindByValue.
            ListItem ltm0 = new ListItem(uiMsg.get(intCurrentLang, "common.CRM.WeInitiated"), (1).ToString());
            dropContactPromoter.Items.Add(ltm0);
            ltm0 = new ListItem(uiMsg.get(intCurrentLang, "common.CRM.OtherInitiated"), (2).ToString());
            ltm0.Selected = true;
            dropContactPromoter.Items.Add(ltm0);
            ltm0 = new ListItem(uiMsg.get(intCurrentLang, "common.CRM.Accidental"), (3).ToString());
            dropContactPromoter.Items.Add(ltm0);
            // Looks up dictionary entries of data type 9 in the current language. Each value is
            // used as both text and value in the event-topic and next-contact-topic combos, so a
            // saved event stores the text itself. DataIDList gives the count and DataValueList is
            // read at the same index, so the two lists must be the same length.
            ProcessDataDictionaryFind pddF = new ProcessDataDictionaryFind();
            FenlaNor.Common.DataDictionary dd = new FenlaNor.Common.DataDictionary();
            dd.DataType = 9;
            pddF.DataDictionary = dd;
            pddF.LanguageSerial = intCurrentLang;
            pddF.Invoke();
            if (pddF.IsFound)
            {
                for (int i = 0; i < pddF.DataIDList.Count; i++)
                {
                    ListItem li0 = new ListItem(pddF.DataValueList[i].ToString(), pddF.DataValueList[i].ToString());
                    ListItem li1 = new ListItem(pddF.DataValueList[i].ToString(), pddF.DataValueList[i].ToString());
                    comboEventTopic.Items.Add(li0);
                    comboTopicNextContact.Items.Add(li1);
                }
            }
            // Fills the activity-pattern list through the shared helper, with data type 8 and the
            // current language.
            Functions.DropControlInitWithID(dropActivitiesBy, 8, intCurrentLang);
            // A new finder and dictionary object is built for each data type rather than reusing
            // the previous ones.
            pddF = new ProcessDataDictionaryFind();
            dd = new FenlaNor.Common.DataDictionary();
            dd.DataType = 10;
            pddF.DataDictionary = dd;
            pddF.LanguageSerial = intCurrentLang;
            pddF.Invoke();
            if (pddF.IsFound)
            {
                for (int i = 0; i < pddF.DataIDList.Count; i++)
                {
                    ListItem li0 = new ListItem(pddF.DataValueList[i].ToString(), pddF.DataValueList[i].ToString());
                    comboEventLocation.Items.Add(li0);
                }
            }
            pddF = new ProcessDataDictionaryFind();
            dd = new FenlaNor.Common.DataDictionary();
            dd.DataType = 11;
            pddF.DataDictionary = dd;
            pddF.LanguageSerial = intCurrentLang;
            pddF.Invoke();
            if (pddF.IsFound)
            {
                for (int i = 0; i < pddF.DataIDList.Count; i++)
                {
                    ListItem li0 = new ListItem(pddF.DataValueList[i].ToString(), pddF.DataValueList[i].ToString());
                    comboActivitiesEffect.Items.Add(li0);
                }
            }
            // The i-th custom attribute of module 3 maps to lblCustom{i+1} and txtCustom{i+1}. For
            // example, the third entry maps to lblCustom3 and txtCustom3. FindControl searches the
            // naming container of txtCustom1, so every pair must sit in that container, with one
            // pair for each returned entry.
            ProcessCustomAttributeFind pcaF = new ProcessCustomAttributeFind();
            FenlaNor.Common.CustomAttribute ca = new FenlaNor.Common.CustomAttribute();
            ca.ModuleID = 3;
            pcaF.CustomAttribute = ca;
            pcaF.LanguageSerial = intCurrentLang;
            pcaF.Invoke();
            if (pcaF.IsFound)
            {
                for (int i = 0; i < pcaF.DataIDList.Count; i++)
                {
                    string lblName = "lblCustom" + (i + 1).ToString();
                    string txtName = "txtCustom" + (i + 1).ToString();
                    Label lbl = (Label)txtCustom1.FindControl(lblName);
                    TextBox txt = (TextBox)txtCustom1.FindControl(txtName);
                    // EnableList entries go through bool.Parse, so each must read as "True" or
                    // "False". A disabled attribute hides both the label and the box.
                    if (bool.Parse(pcaF.EnableList[i].ToString()))
                    {
                        lbl.Visible = true;
                        txt.Visible = true;
                        lbl.Text = pcaF.DataValueList[i].ToString();
                    }
                    else
                    {
                        lbl.Visible = false;
                        txt.Visible = false;
                    }
                }
            }
            // When a rights key is missing or parses to 0, it is replaced by a string of zeros, so
            // every later int.Parse on it gives 0. int.Parse reads the string as a decimal number.
            String CRRight, CRRight2;
            if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0) CRRight = "000000000000000000000000000000";
            else CRRight = Session["CRRight"].ToString();
            if (Session["CRRight2"] == null || int.Parse(Session["CRRight2"].ToString()) == 0) CRRight2 = "000000000000000000000000000000";
            else CRRight2 = Session["CRRight2"].ToString();
            // No eventid means new-event mode. There is nothing to close or delete yet, so those
            // buttons are hidden, and Save stays visible only when the rights test passes.
            if (string.IsNullOrEmpty(Request.QueryString["eventid"]))
            {
                lblNewEvents.Text = uiMsg.get(intCurrentLang, "common.CRM.NewBusinessEvents");
                btnClose.Visible = false;
                btnDelete.Visible = false;


                if (int.Parse(CRRight) == 0)
                {
                    btnSave.Visible = false;
                }
                else
                {
                    // Convert.ToInt32(mask, 2) reads the mask string in base 2. A zero result from
                    // the AND means the tested bit is not set in CRRight, so Save is hidden.
                    if ((int.Parse(CRRight) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                        btnSave.Visible = false;
                }
            }
            else
            {
                lblNewEvents.Text = uiMsg.get(intCurrentLang, "common.CRM.EditBusinessEvents");
                // In edit mode the event ID is kept in hidEventID. This makes btnSave_Click reuse
                // the ID instead of generating a new GUID, and close the window instead of
                // redirecting.
                ProcessBusinessEventFind pbeF = new ProcessBusinessEventFind();
                FenlaNor.Common.BusinessEvent be = new FenlaNor.Common.BusinessEvent();
                be.EventID = Request.QueryString["eventid"];
                hidEventID.Value = be.EventID;
                pbeF.BusinessEvent = be;
                pbeF.Invoke();
                if (pbeF.IsFound)
                {
                    lblNewEvents.Text = uiMsg.get(intCurrentLang, "common.CRM.EditBusinessEvents");
                    // initCustomer must run before the primary contact is set. It clears and
                    // refills comboPrimaryContact and comboContact, which would wipe any value set
                    // earlier.
                    initCustomer(uiMsg, intCurrentLang, pbeF.BusinessEvent.CustomerID);
                    // When a stored text is not among the dictionary items, it is appended so the
                    // combo can still show it, and then it becomes the combo's text. The same
                    // pattern repeats for each combo below.
                    ListItem li = comboEventTopic.Items.FindByText(pbeF.BusinessEvent.EventTopic);
                    if (li == null)
                        comboEventTopic.Items.Add(new ListItem(pbeF.BusinessEvent.EventTopic, pbeF.BusinessEvent.EventTopic));
                    comboEventTopic.Text = pbeF.BusinessEvent.EventTopic;

                    // Each drop-down is cleared before selecting. The loops above already
                    // preselected an item, and a DropDownList with two selected items cannot
                    // render. When no item matches, the list is left with nothing selected.
                    dropActivitiesBy.ClearSelection();
                    li = (ListItem)dropActivitiesBy.Items.FindByValue(pbeF.BusinessEvent.ActivityPattern);
                    if (li != null)
                        li.Selected = true;

                    li = comboPrimaryContact.Items.FindByText(pbeF.BusinessEvent.PrimaryContact);
                    if (li == null)
                        comboPrimaryContact.Items.Add(new ListItem(pbeF.BusinessEvent.PrimaryContact, pbeF.BusinessEvent.PrimaryContact));
                    comboPrimaryContact.Text = pbeF.BusinessEvent.PrimaryContact;
                    txtStartTime.Text = pbeF.BusinessEvent.StartTime.ToString("yyyy/MM/dd");
                    txtEndTime.Text = pbeF.BusinessEvent.EndTime.ToString("yyyy/MM/dd");

                    dropHour.ClearSelection();
                    li = (ListItem)dropHour.Items.FindByValue(pbeF.BusinessEvent.StartTime.Hour.ToString());
                    if (li != null)
                        li.Selected = true;

                    dropMinute.ClearSelection();
                    li = (ListItem)dropMinute.Items.FindByValue(pbeF.BusinessEvent.StartTime.Minute.ToString());
                    if (li != null)
                        li.Selected = true;

                    dropHour2.ClearSelection();
                    li = (ListItem)dropHour2.Items.FindByValue(pbeF.BusinessEvent.EndTime.Hour.ToString());
                    if (li != null)
                        li.Selected = true;

                    dropMinute2.ClearSelection();
                    li = (ListItem)dropMinute2.Items.FindByValue(pbeF.BusinessEvent.EndTime.Minute.ToString());
                    if (li != null)
                        li.Selected = true;

                    dropContactPromoter.ClearSelection();
                    li = (ListItem)dropContactPromoter.Items.FindByValue(pbeF.BusinessEvent.ContactPromoter);
                    if (li != null)
                        li.Selected = true;

                    li = comboEventLocation.Items.FindByText(pbeF.BusinessEvent.EventLocation);
                    if (li == null)
                        comboEventLocation.Items.Add(new ListItem(pbeF.BusinessEvent.EventLocation, pbeF.BusinessEvent.EventLocation));
                    comboEventLocation.Text = pbeF.BusinessEvent.EventLocation;
                    txtActivityCosts.Text = pbeF.BusinessEvent.ActivityCosts.ToString();
                    chkImportant.Checked = pbeF.BusinessEvent.IsImprotant;
                    chkUrgent.Checked = pbeF.BusinessEvent.IsUrgent;
                    li = comboActivitiesEffect.Items.FindByText(pbeF.BusinessEvent.ActivityEffect);
                    if (li == null)
                        comboActivitiesEffect.Items.Add(new ListItem(pbeF.BusinessEvent.ActivityEffect, pbeF.BusinessEvent.ActivityEffect));
                    comboActivitiesEffect.Text = pbeF.BusinessEvent.ActivityEffect;
                    txtRemark.Text = pbeF.BusinessEvent.Remark;
                    li = comboTopicNextContact.Items.FindByText(pbeF.BusinessEvent.NextContactTopic);
                    if (li == null)
                        comboTopicNextContact.Items.Add(new ListItem(pbeF.BusinessEvent.NextContactTopic, pbeF.BusinessEvent.NextContactTopic));
                    comboTopicNextContact.Text = pbeF.BusinessEvent.NextContactTopic;
                    li = comboContact.Items.FindByText(pbeF.BusinessEvent.NextContact);
                    if (li == null)
                        comboContact.Items.Add(new ListItem(pbeF.BusinessEvent.NextContact, pbeF.BusinessEvent.NextContact));
                    comboContact.Text = pbeF.BusinessEvent.NextContact;


                    // SqlDateTime.MinValue is how btnSave_Click writes "no next contact". Only a
                    // later time fills the date box and the hour and minute lists. Otherwise the
                    // box stays empty and the lists keep their 9 and 59 defaults.
                    if (pbeF.BusinessEvent.NextContactTime > System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    {
                        txtContactTime.Text = pbeF.BusinessEvent.NextContactTime.ToString("yyyy/MM/dd");

                        dropHour3.ClearSelection();
                        li = (ListItem)dropHour3.Items.FindByValue(pbeF.BusinessEvent.NextContactTime.Hour.ToString());
                        if (li != null)
                            li.Selected = true;

                        dropMinute3.ClearSelection();
                        li = (ListItem)dropMinute3.Items.FindByValue(pbeF.BusinessEvent.NextContactTime.Minute.ToString());
                        if (li != null)
                            li.Selected = true;
                    }
                    txtContactBy.Text = pbeF.BusinessEvent.NextContactBy;
                    // Values are copied into all six custom boxes, including ones hidden because
                    // their attribute is disabled.
                    txtCustom1.Text = pbeF.BusinessEvent.CustomValue1;
                    txtCustom2.Text = pbeF.BusinessEvent.CustomValue2;
                    txtCustom3.Text = pbeF.BusinessEvent.CustomValue3;
                    txtCustom4.Text = pbeF.BusinessEvent.CustomValue4;
                    txtCustom5.Text = pbeF.BusinessEvent.CustomValue5;
                    txtCustom6.Text = pbeF.BusinessEvent.CustomValue6;
                    lblCreator.Text = uiMsg.get(intCurrentLang, "common.label.CreateBy") + uiMsg.get(intCurrentLang, "common.label.Colon");
                    lblCreatorValue.Text = pbeF.BusinessEvent.Creator;
                    lblCreateTime.Text = uiMsg.get(intCurrentLang, "common.label.CreateTime");
                    lblCreateTimeValue.Text = pbeF.BusinessEvent.CreateTime.ToString();
                    lblModifier.Text = uiMsg.get(intCurrentLang, "common.label.LastModifier") + uiMsg.get(intCurrentLang, "common.label.Colon");
                    lblModifierValue.Text = pbeF.BusinessEvent.Modifier;
                    lblModifyTime.Text = uiMsg.get(intCurrentLang, "common.label.LastModifyTime") + uiMsg.get(intCurrentLang, "common.label.Colon");
                    lblModifyTimeValue.Text = pbeF.BusinessEvent.ModifyTime.ToString();
                    btnClose.Text = uiMsg.get(intCurrentLang, "common.button.Close");
                    btnDelete.Value = uiMsg.get(intCurrentLang, "common.button.Delete");
                    // Enter in the form triggers Close instead of Save.
                    Form.DefaultButton = btnClose.UniqueID;
                }
                else
                {
                    //Data not found
                    lblNewEvents.Text = uiMsg.get(intCurrentLang, "common.message.DataNotPresent");
                    // When the event is not found, the heading is turned into a red error message
                    // and only Close is left usable.
                    lblNewEvents.CssClass = "redtext";
                    btnDelete.Visible = false;
                    btnSave.Visible = false;
                    btnClose.Text = uiMsg.get(intCurrentLang, "common.button.Close");
                }
                // Rights are checked after loading. When both strings are 0, editing and deleting
                // are hidden, whether or not the event exists.
                if (int.Parse(CRRight) == 0 && int.Parse(CRRight2) == 0)
                {
                    btnSave.Visible = false;
                    btnDelete.Visible = false;
                }
                else if (pbeF.IsFound)
                {
                    string strMsg = uiMsg.get(intCurrentLang, "common.CRM.BusinessEvents") + " - " + uiMsg.get(intCurrentLang, "common.message.AccessDeny");
                    // The creator is read from the raw result set and compared with the current
                    // user ID. The creator may use a bit from either CRRight or CRRight2, while
                    // other users are checked against CRRight only.
                    if (pbeF.ResultSet.Tables[0].Rows[0]["Creator"].ToString() == Session["oaUserID"].ToString())
                    {
                        // Each line tests one bit pair, for viewing, saving and deleting in turn.
                        // AccessDeny does not return early, so the Save and Delete checks after it
                        // still run.
                        if ((int.Parse(CRRight) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0 && (int.Parse(CRRight2) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0)
                            AccessDeny(strMsg);
                        if ((int.Parse(CRRight) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0 && (int.Parse(CRRight2) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0)
                            btnSave.Visible = false;
                        if ((int.Parse(CRRight) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0 && (int.Parse(CRRight2) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0)
                            btnDelete.Visible = false;
                    }
                    else
                    {
                        if ((int.Parse(CRRight) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0)
                            AccessDeny(strMsg);
                        if ((int.Parse(CRRight) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                            btnSave.Visible = false;
                        if ((int.Parse(CRRight) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                            btnDelete.Visible = false;
                    }
                }
            }
        }
        else
        {
            // Every postback, including grid clicks and searches, shows the popup again, so it
            // stays open across round trips.
            ModalPopupExtender1.Show();
        }
    }

    /// <summary>
    /// Replaces the heading with the given message in red and hides both the tab container and the
    /// customer list panel. The page still renders, but without the form.
    /// </summary>
    private void AccessDeny(string strTitle)
    {
        lblNewEvents.Text = strTitle;
        lblNewEvents.ForeColor = System.Drawing.Color.Red;
        TabContainer1.Visible = false;
        pnlCustomerList.Visible = false;
    }

    /// <summary>
    /// The three bound columns read CustomerCode, CustomerName and NameAbbreviation, so the result
    /// set bound in btnSearch_Click must contain those columns.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField bf1 = new BoundField();
        bf1.HeaderText = uiMsg.get(lang, "common.CRM.CustomerNumber");
        bf1.DataField = "CustomerCode";
        BoundField bf2 = new BoundField();
        bf2.HeaderText = uiMsg.get(lang, "common.CRM.CustomerName");
        bf2.DataField = "CustomerName";
        BoundField bf3 = new BoundField();
        bf3.HeaderText = uiMsg.get(lang, "common.CRM.Abbreviation");
        bf3.DataField = "NameAbbreviation";
        gridviewCustomer.Columns.Add(bf1);
        gridviewCustomer.Columns.Add(bf2);
        gridviewCustomer.Columns.Add(bf3);
    }

    /// <summary>
    /// Loads the customer's name, then that customer's contacts. It both renders contact cards into
    /// divContact and refills the two contact combos. Page_Load calls it in edit mode and
    /// GridViewClick calls it after a row click.
    /// </summary>
    private void initCustomer(UIMessageManager uiMsg, int lang, string customerid)
    {
        ProcessCustomerFind pcF = new ProcessCustomerFind();
        FenlaNor.Common.Customer c = new FenlaNor.Common.Customer();
        c.CustomerID = customerid;
        // hidCustomerID is set even when the customer is not found. In that case the name box
        // keeps its old text and the contacts are still queried by this ID.
        hidCustomerID .Value = c.CustomerID;
        pcF.Customer = c;
        pcF.Invoke();
        if (pcF.IsCustomerFound)
        {
            txtCustomerName.Text = pcF.Customer.CustomerName;
        }
        ProcessContactFind pcF2 = new ProcessContactFind();
        FenlaNor.Common.Contact cont = new FenlaNor.Common.Contact();
        FenlaNor.Common.Address a = new FenlaNor.Common.Address();
        FenlaNor.Common.ContactInformation ci = new FenlaNor.Common.ContactInformation();
        cont.Address = a;
        cont.ContactInformation = ci;
        // The contact query filters by customer ID. The new Address and ContactInformation objects
        // are attached empty.
        cont.CustomerID = hidCustomerID.Value;
        pcF2.Contact = cont;
        pcF2.Invoke();
        // Both combos are cleared before refilling, so choosing another customer never mixes
        // contacts from two customers. When no contacts are found, they stay empty.
        comboContact.Items.Clear();
        comboPrimaryContact.Items.Clear();
        if (pcF2.IsFound)
        {
            foreach (System.Data.DataRow dr in pcF2.ResultSet.Tables[0].Rows)
            {
                HtmlGenericControl hc = new HtmlGenericControl();

                Label lblContact = new Label();
                // The label text is HTML-encoded, and the foreign name is added in parentheses
                // only when it is not empty. The link's title uses the decoded form, which is the
                // plain name.
                lblContact.Text = HttpUtility.HtmlEncode(dr["ContactName"].ToString());
                if (!string.IsNullOrEmpty(dr["ContactForeignName"].ToString()))
                    lblContact.Text += " (" + HttpUtility.HtmlEncode(dr["ContactForeignName"].ToString()) + ")";
                Image image = new Image();
                image.Width = Unit.Pixel(64);
                // Gender 0 shows the woman image and any other value shows the man image. The text
                // below names female for 0, male for 1, and neither for other values.
                if (int.Parse(dr["Gender"].ToString()) == 0)
                    image.ImageUrl = "../Images/Mail/woman.png";
                else
                    image.ImageUrl = "../Images/Mail/man.png";
                HyperLink hLink = new HyperLink();
                hLink.NavigateUrl = "ContactEdit.aspx?id=" + dr["ContactID"].ToString() + "&tg=bl";
                hLink.Target = "_blank";
                String Dispmsg = uiMsg.get(lang, "common.administration.Gender");
                if (int.Parse(dr["Gender"].ToString()) == 0)
                    Dispmsg += uiMsg.get(lang, "common.label.Female");
                else if (int.Parse(dr["Gender"].ToString()) == 1)
                    Dispmsg += uiMsg.get(lang, "common.label.Male");
                // Builds a detail text with "<br/>" separators, which is stored in the link's
                // "content" attribute next to its title.
                Dispmsg += "<br/>" + uiMsg.get(lang, "common.administration.Department") + dr["Department"].ToString();
                Dispmsg += "<br/>" + uiMsg.get(lang, "common.CRM.Position") + dr["Position"].ToString();
                Dispmsg += "<br/>" + uiMsg.get(lang, "common.CRM.OfficePhone") + dr["OfficePhone"].ToString();
                Dispmsg += "<br/>" + uiMsg.get(lang, "common.administration.Fax") + dr["Fax"].ToString();
                Dispmsg += "<br/>" + uiMsg.get(lang, "common.CRM.HomePhone") + dr["Phone"].ToString();
                Dispmsg += "<br/>" + uiMsg.get(lang, "common.administration.MobileTelephone") + dr["MobileTelephone"].ToString();
                Dispmsg += "<br/>" + uiMsg.get(lang, "common.administration.EMail") + dr["Email"].ToString();

                hLink.Attributes.Add("title", HttpUtility.HtmlDecode(lblContact.Text));
                hLink.Attributes.Add("content", Dispmsg);
                hLink.Controls.Add(image);
                hc.Controls.Add(hLink);
                hc.Controls.Add(lblContact);
                // The cards are created in code on this request only, so they appear in the
                // response of the request that builds them.
                divContact.Controls.Add(hc);
                // Both contact combos use ContactName as both text and value, without the foreign
                // name.
                comboPrimaryContact.Items.Add(new ListItem(dr["ContactName"].ToString(), dr["ContactName"].ToString()));
                comboContact.Items.Add(new ListItem(dr["ContactName"].ToString(), dr["ContactName"].ToString()));
            }
        }
    }

    /// <summary>
    /// Sends script that clears window.opener, reopens the window as _self and closes the current
    /// browser window.
    /// </summary>
    protected void btnClose_Click(object sender, EventArgs e)
    {
        Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }
    /// <summary>
    /// Server check for the cost box. Empty is valid, and btnSave_Click saves it as 0. Otherwise it
    /// is valid only when decimal.Parse succeeds, so "12.5" passes and "abc" fails.
    /// </summary>
    protected void isNumber(object sender, ServerValidateEventArgs e)
    {
        if (string.IsNullOrEmpty(txtActivityCosts.Text))
        {
            e.IsValid = true;
        }
        else
        {
            try
            {
                decimal.Parse(txtActivityCosts.Text);
                e.IsValid = true;
            }
            catch
            {
                e.IsValid = false;
            }
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Nothing is saved unless every validator on the page passed, including the cost check and
        // the customer check.
        if (IsValid)
        {
            FenlaNor.Common.BusinessEvent be = new FenlaNor.Common.BusinessEvent();
            // An empty hidEventID means a new event, which gets a fresh GUID. Otherwise the loaded
            // ID is reused.
            if (string.IsNullOrEmpty(hidEventID.Value))
            {
                be.EventID = Guid.NewGuid().ToString();
            }
            else
            {
                be.EventID = hidEventID.Value;
            }
            be.EventTopic = comboEventTopic.SelectedValue;
            // Each time is built from the date part of the box text plus the chosen hour and
            // minute, with seconds set to 0. For example, a start date with hour "14" and minute
            // "0" becomes that day at 14:00:00.
            int year = DateTime.Parse(txtStartTime.Text).Year;
            int month = DateTime.Parse(txtStartTime.Text).Month;
            int day = DateTime.Parse(txtStartTime.Text).Day;
            DateTime newDate = new DateTime(year, month, day, int.Parse(dropHour.SelectedValue.ToString()), int.Parse(dropMinute.SelectedValue.ToString()), 0);
            be.StartTime = newDate;
            year = DateTime.Parse(txtEndTime.Text).Year;
            month = DateTime.Parse(txtEndTime.Text).Month;
            day = DateTime.Parse(txtEndTime.Text).Day;
            newDate = new DateTime(year, month, day, int.Parse(dropHour2.SelectedValue.ToString()), int.Parse(dropMinute2.SelectedValue.ToString()), 0);
            be.EndTime = newDate;
            be.ActivityPattern = dropActivitiesBy.SelectedValue;
            be.ContactPromoter = dropContactPromoter.SelectedValue;
            be.CustomerID = hidCustomerID.Value;
            // The primary contact is read from Text rather than SelectedValue, unlike the other
            // combos.
            be.PrimaryContact = comboPrimaryContact.Text;
            be.EventLocation = comboEventLocation.SelectedValue;
            be.ActivityCosts = string.IsNullOrEmpty(txtActivityCosts.Text) ? 0 : decimal.Parse(txtActivityCosts.Text);
            be.IsImprotant = chkImportant.Checked;
            be.IsUrgent = chkUrgent.Checked;
            be.Remark = txtRemark.Text;
            be.ActivityEffect = comboActivitiesEffect.SelectedValue;
            // An empty next-contact date is stored as SqlDateTime.MinValue, which Page_Load reads
            // back as "not set".
            if (string.IsNullOrEmpty(txtContactTime.Text))
                be.NextContactTime = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
            else
            {
                year = DateTime.Parse(txtContactTime.Text).Year;
                month = DateTime.Parse(txtContactTime.Text).Month;
                day = DateTime.Parse(txtContactTime.Text).Day;
                newDate = new DateTime(year, month, day, int.Parse(dropHour3.SelectedValue.ToString()), int.Parse(dropMinute3.SelectedValue.ToString()), 0);
                be.NextContactTime = newDate;
            }
            be.NextContactTopic = comboTopicNextContact.SelectedValue;
            be.NextContact = comboContact.SelectedValue;
            be.NextContactBy = txtContactBy.Text;
            be.CustomValue1 = txtCustom1.Text;
            be.CustomValue2 = txtCustom2.Text;
            be.CustomValue3 = txtCustom3.Text;
            be.CustomValue4 = txtCustom4.Text;
            be.CustomValue5 = txtCustom5.Text;
            be.CustomValue6 = txtCustom6.Text;
            // Creator and modifier are both set to the current user with the same timestamp on
            // every save, for new and existing events alike.
            be.Creator = Session["oaUserID"].ToString();
            be.CreateTime = DateTime.Now;
            be.Modifier = Session["oaUserID"].ToString();
            be.ModifyTime = be.CreateTime;
            ProcessBusinessEventModify pbemF = new ProcessBusinessEventModify();
            pbemF.BusinessEvent = be;
            pbemF.Invoke();
            // After a new event the parent frame is sent to the management list. After an edit the
            // window closes itself.
            if (string.IsNullOrEmpty(hidEventID.Value))
                Response.Write("<script language='javascript'>parent.location.href='BusinessEventManagement.aspx'</script>");
            else
            {
                Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
            }
        }
    }

    /// <summary>
    /// The keyword is matched against CustomerName with IsClient set to true and IsSupplier left
    /// null.
    /// </summary>
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            ProcessCustomerFindByKeyword pcF = new ProcessCustomerFindByKeyword();
            FenlaNor.Common.Customer c = new FenlaNor.Common.Customer();
            c.CustomerName = txtKeywords.Text;
            c.IsClient = true;
            c.IsSupplier = null;
            pcF.Customer = c;
            pcF.Invoke();
            if (pcF.IsFound)
            {
                lblCustomerNotFound.Visible = false;
                gridviewCustomer.DataSource = pcF.ResultSet;
                // DataKeyNames keeps each row's CustomerID, which GridViewClick reads by row
                // index.
                gridviewCustomer.DataKeyNames = new string[] { "CustomerID" };
                gridviewCustomer.DataBind();
            }
            else
            {
                // No DataSource is set on this request, so DataBind empties the grid before the
                // not-found label is shown.
                gridviewCustomer.DataBind();
                lblCustomerNotFound.Visible = true;
            }
        }
    }
    protected void gridviewCustomer_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Hovering saves the row's background in a script variable "c" and highlights the row,
            // and moving away restores it.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // A click posts back to this page with the argument "GridViewClick:" plus the row
            // index, and that argument reaches RaisePostBackEvent.
            e.Row.Attributes.Add("onclick", this.Page.ClientScript.GetPostBackEventReference(this, "GridViewClick:" + e.Row.RowIndex.ToString()));
        }
    }
    public void RaisePostBackEvent(string eventArgument)
    {
        // "GridViewClick:" is 14 characters long, so Substring(14) leaves the index. For example,
        // "GridViewClick:3" gives row 3.
        if (eventArgument.StartsWith("GridViewClick:"))
        {
            GridViewClick(int.Parse(eventArgument.Substring(14)));
        }
    }

    /// <summary>
    /// Reads the chosen customer ID from the grid's DataKeys kept from the last bind, then reloads
    /// the customer's contacts. The language fallback is repeated because this runs on a postback,
    /// where Page_Load's setup does not run.
    /// </summary>
    private void GridViewClick(int rowIndex)
    {
        hidCustomerID.Value = gridviewCustomer.DataKeys[rowIndex].Value.ToString();
        int intCurrentLang;
        try
        {
            intCurrentLang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            //Undefined
            intCurrentLang = 3;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();
        initCustomer(uiMsg, intCurrentLang, hidCustomerID.Value);
    }

    /// <summary>
    /// The customer check passes only when both the name box and hidCustomerID hold text. The ID is
    /// set by initCustomer and the name only when the customer was found, so typing alone cannot
    /// satisfy it.
    /// </summary>
    protected void isClientCompanyEnter(object sender, ServerValidateEventArgs e)
    {
        if (string.IsNullOrEmpty(txtCustomerName.Text) || string.IsNullOrEmpty(hidCustomerID.Value))
        {
            e.IsValid = false;
        }
        else
        {
            e.IsValid = true;
        }
    }
}
