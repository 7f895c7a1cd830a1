/*
 * Serves the add and edit form for an interview assessment tied to a candidate's resume. On the
 * first request, Page_Load localizes the labels and fills the date, hour, minute and score lists.
 * It then applies per-group custom attribute settings to the twelve evaluation rows. Finally it
 * reads the query string and either prepares a blank assessment for a resume (pid) or loads an
 * existing assessment (id). The resume and assessment IDs it resolves are stored in hidden fields,
 * which btnSave_Click and btnReturn_Click read back on postback. btnSave_Click builds an
 * InterviewAssessment from the controls, passes it to ProcessInterviewAssessmentModify for both
 * new and existing records, and redirects to the owning resume's edit page.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;


/// <summary>
/// Code-behind page whose protected fields are the server controls declared in the markup, matched
/// by ID; renaming a control in either place breaks the link.
/// </summary>
public class HR_InterviewAssessmentEdit : System.Web.UI.Page
{
    /// <summary>
    /// Shows the add title, the edit title, or a red not-found message, depending on which branch
    /// Page_Load takes.
    /// </summary>
    protected Label lblInterviewAssessmentEditTitle;
    /// <summary>
    /// Empty in add mode; btnSave_Click treats an empty value as the signal to generate a new GUID
    /// key instead of updating an existing record.
    /// </summary>
    protected HiddenField hidInterviewAssessmentID;
    /// <summary>
    /// Resume key carried across postbacks; both save and return require it to be non-empty before
    /// they do anything.
    /// </summary>
    protected HiddenField hidResumeID;
    protected HiddenField hidTitle;
    /// <summary>
    /// Localized confirmation texts for the delete button, written once on the first request and
    /// rendered as hidden inputs.
    /// </summary>
    protected HiddenField hidMessage;
    protected HiddenField hidYes;
    protected HiddenField hidNo;
    protected Label lblCandidateName;
    protected Label lblCandidateNameValue;
    protected Label lblGender;
    protected Label lblGenderValue;
    protected Label lblAge;
    protected Label lblAgeValue;
    protected Label lblApplicationDepartment;
    protected TextBox txtApplicationDepartment;
    protected Label lblCandidatePosition;
    protected TextBox txtCandidatePosition;
    protected Label lblInterviewWay;
    protected DropDownList dropInterviewWay;
    protected Label lblInterviewTime;
    /// <summary>
    /// Holds only the start date; the time of day comes from dropHour and dropMinute and is
    /// recombined with it in btnSave_Click.
    /// </summary>
    protected TextBox txtStartTime;
    protected AjaxControlToolkit.CalendarExtender CalendarExtenderStartTime;
    protected DropDownList dropHour;
    protected Label lblHour;
    protected DropDownList dropMinute;
    protected Label lblMinute;
    /// <summary>
    /// End date counterpart of txtStartTime, paired with dropHour2 and dropMinute2.
    /// </summary>
    protected TextBox txtEndTime;
    protected AjaxControlToolkit.CalendarExtender CalendarExtenderEndTime;
    protected DropDownList dropHour2;
    protected Label lblHour2;
    protected DropDownList dropMinute2;
    protected Label lblMinute2;
    protected Label lblEvaluationItem;
    protected Label lblWeights;
    protected Label lblAssessmentContent;
    protected Label lblAssessmentScore;
    protected Label lblRemark;
    /// <summary>
    /// Evaluation rows use IDs with a group digit followed by a row digit (for example 23 means
    /// group 2, row 3), and Page_Load builds these IDs from strings, so the suffix scheme must stay
    /// intact.
    /// </summary>
    protected Label lblEvaluationItem1;
    protected Label lblWeightsValue1;
    protected Label lblEvaluationItem11;
    protected DropDownList dropAssessmentScore11;
    protected TextBox txtEvaluationItemMemo11;
    protected Label lblEvaluationItem12;
    protected DropDownList dropAssessmentScore12;
    protected TextBox txtEvaluationItemMemo12;
    protected Label lblEvaluationItem13;
    protected DropDownList dropAssessmentScore13;
    protected TextBox txtEvaluationItemMemo13;
    protected Label lblEvaluationItem14;
    protected DropDownList dropAssessmentScore14;
    protected TextBox txtEvaluationItemMemo14;
    protected Label lblEvaluationItem2;
    protected Label lblWeightsValue2;
    protected Label lblEvaluationItem21;
    protected DropDownList dropAssessmentScore21;
    protected TextBox txtEvaluationItemMemo21;
    protected Label lblEvaluationItem22;
    protected DropDownList dropAssessmentScore22;
    protected TextBox txtEvaluationItemMemo22;
    protected Label lblEvaluationItem23;
    protected DropDownList dropAssessmentScore23;
    protected TextBox txtEvaluationItemMemo23;
    protected Label lblEvaluationItem24;
    protected DropDownList dropAssessmentScore24;
    protected TextBox txtEvaluationItemMemo24;
    protected Label lblEvaluationItem3;
    protected Label lblWeightsValue3;
    protected Label lblEvaluationItem31;
    protected DropDownList dropAssessmentScore31;
    protected TextBox txtEvaluationItemMemo31;
    protected Label lblEvaluationItem32;
    protected DropDownList dropAssessmentScore32;
    protected TextBox txtEvaluationItemMemo32;
    protected Label lblEvaluationItem33;
    protected DropDownList dropAssessmentScore33;
    protected TextBox txtEvaluationItemMemo33;
    protected Label lblEvaluationItem34;
    protected DropDownList dropAssessmentScore34;
    protected TextBox txtEvaluationItemMemo34;
    protected Label lblInterviewEvaluation;
    protected Label lblTrialDecision;
    protected DropDownList dropTrialDecision;
    protected Label lblRemark2;
    protected TextBox txtRemark;
    protected Label lblInterviewers;
    protected TextBox txtInterviewers;
    protected Label lblCreator;
    protected Label lblCreatorValue;
    protected Label lblModifier;
    protected Label lblModifierValue;
    protected Button btnSave;
    protected Button btnReturn;
    protected HtmlInputButton btnDelete;
    protected System.Web.UI.ScriptManager ScriptManager1;
    protected HtmlForm form1;

    // Description: Page Initialize Event
    // Parameters: object sender - the object who send the event
    //             EventArgs e - the arguments of the event
    // Return Type: void
    // Date: 2013-04-12
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs only on the first request; on postbacks the label texts, list items and
        // hidden fields come back from view state, and nothing here is rerun.
        if (!IsPostBack)
        {
            //get language code from session
            int languageCode;
            try
            {
                // A missing session entry makes ToString throw, and unparsable text makes
                // Int16.Parse throw; either way the catch falls back to 3. Later, only codes 1 to
                // 5 pick a custom attribute text column.
                languageCode = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageCode = 3;
            }

            // One message manager instance supplies every localized string on this page, keyed by
            // language code and message key.
            UIMessageManager uiMsgManager = UIMessageManager.getInstance();
            //hidden delete confirmation title
            hidTitle.Value = uiMsgManager.get(languageCode, "common.label.DeleteConfirmation");

            //hidden delete confirmation message
            hidMessage.Value = uiMsgManager.get(languageCode, "common.message.DeleteWarning");

            //hidden yes button value
            hidYes.Value = uiMsgManager.get(languageCode, "common.button.OK");

            //hidden no button value
            hidNo.Value = uiMsgManager.get(languageCode, "common.button.Cancel");

            //Init label
            lblCandidateName.Text = uiMsgManager.get(languageCode, "common.HR.CandidateName");
            lblGender.Text = uiMsgManager.get(languageCode, "common.administration.Gender");
            lblAge.Text = uiMsgManager.get(languageCode, "common.HR.Age");
            lblApplicationDepartment.Text = uiMsgManager.get(languageCode, "common.HR.ApplicationDepartment");
            lblCandidatePosition.Text = uiMsgManager.get(languageCode, "common.HR.CandidatePosition");
            lblInterviewWay.Text = uiMsgManager.get(languageCode, "common.HR.InterviewWay");
            lblInterviewTime.Text = uiMsgManager.get(languageCode, "common.HR.InterviewTime");
            lblEvaluationItem.Text = uiMsgManager.get(languageCode, "common.HR.EvaluationItem");
            lblWeights.Text = uiMsgManager.get(languageCode, "common.HR.Weights");
            lblAssessmentContent.Text = uiMsgManager.get(languageCode, "common.HR.AssessmentContent");
            lblAssessmentScore.Text = uiMsgManager.get(languageCode, "common.HR.AssessmentScore");
            lblRemark.Text = uiMsgManager.get(languageCode, "common.administration.Remark");
            lblInterviewEvaluation.Text = uiMsgManager.get(languageCode, "common.HR.InterviewEvaluation");
            lblTrialDecision.Text = uiMsgManager.get(languageCode, "common.HR.TrialDecision");
            lblRemark2.Text = uiMsgManager.get(languageCode, "common.administration.Remark");
            lblInterviewers.Text = uiMsgManager.get(languageCode, "common.HR.Interviewer");
            btnSave.Text = uiMsgManager.get(languageCode, "common.button.Save");
            btnDelete.Value = uiMsgManager.get(languageCode, "common.button.Delete");
            btnReturn.Text = uiMsgManager.get(languageCode, "common.button.Return");
            // The end-time hour and minute labels copy these texts further down, so these two must
            // be assigned first.
            lblHour.Text = uiMsgManager.get(languageCode, "common.label.Hour");
            lblMinute.Text = uiMsgManager.get(languageCode, "common.label.Minute");

            //Interview time init
            txtStartTime.Attributes.Add("readonly", "true");
            // Defaults to today as yyyy/MM/dd, the same format the calendar extender writes and
            // that DateTime.Parse reads back in btnSave_Click.
            txtStartTime.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");

            CalendarExtenderStartTime.Format = "yyyy/MM/dd";
            lblHour2.Text = lblHour.Text;
            lblMinute2.Text = lblMinute.Text;
            // Set as an HTML attribute, not the ReadOnly property, so the browser blocks typing
            // while the value the calendar puts in the box still posts back and is processed by
            // the server.
            txtEndTime.Attributes.Add("readonly", "true");
            txtEndTime.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");

            CalendarExtenderEndTime.Format = "yyyy/MM/dd";

            // Builds hour items 0 to 23 for both start and end, preselecting the current hour in
            // each list.
            for (int i = 0; i < 24; i++)
            {
                ListItem dropHourItem = new ListItem(i.ToString(), i.ToString());
                if(i == DateTime.Now.Hour)
                {
                    dropHourItem.Selected = true;
                }
                dropHour.Items.Add(dropHourItem);

                ListItem dropHour2Item = new ListItem(i.ToString(), i.ToString());
                if (i == DateTime.Now.Hour)
                {
                    dropHour2Item.Selected = true;
                }
                dropHour2.Items.Add(dropHour2Item);
            }

            // Builds minute items 0 to 59, preselecting 0 for the start and 59 for the end. At
            // 14:37 the default range is therefore 14:00 to 14:59.
            for (int i = 0; i < 60; i++)
            {
                ListItem dropMinuteItem = new ListItem(i.ToString(), i.ToString());
                if(i == 0)
                {
                    dropMinuteItem.Selected = true;
                }
                dropMinute.Items.Add(dropMinuteItem);

                ListItem dropMinute2Item = new ListItem(i.ToString(), i.ToString());
                if (i == 59)
                {
                    dropMinute2Item.Selected = true;
                }
                dropMinute2.Items.Add(dropMinute2Item);
            }

            //Below:custom attribute with dropdown list.
            Functions.DropControlInitWithID(dropInterviewWay, 49, languageCode);
            // All twelve score lists are filled from the same list ID, so every evaluation row
            // offers the same set of score options.
            Functions.DropControlInitWithID(dropAssessmentScore11, 48, languageCode);
            Functions.DropControlInitWithID(dropAssessmentScore12, 48, languageCode);
            Functions.DropControlInitWithID(dropAssessmentScore13, 48, languageCode);
            Functions.DropControlInitWithID(dropAssessmentScore14, 48, languageCode);
            Functions.DropControlInitWithID(dropAssessmentScore21, 48, languageCode);
            Functions.DropControlInitWithID(dropAssessmentScore22, 48, languageCode);
            Functions.DropControlInitWithID(dropAssessmentScore23, 48, languageCode);
            Functions.DropControlInitWithID(dropAssessmentScore24, 48, languageCode);
            Functions.DropControlInitWithID(dropAssessmentScore31, 48, languageCode);
            Functions.DropControlInitWithID(dropAssessmentScore32, 48, languageCode);
            Functions.DropControlInitWithID(dropAssessmentScore33, 48, languageCode);
            Functions.DropControlInitWithID(dropAssessmentScore34, 48, languageCode);
            Functions.DropControlInitWithID(dropTrialDecision, 50, languageCode);

            //Below:custom attribute with label
            lblEvaluationItem1.Text = Functions.CustomAttributeFindByCode("EI1", languageCode);
            // Group headings come from codes EI1 to EI3 and group weights from WE1 to WE3, each
            // resolved for the current language.
            lblEvaluationItem2.Text = Functions.CustomAttributeFindByCode("EI2", languageCode);
            lblEvaluationItem3.Text = Functions.CustomAttributeFindByCode("EI3", languageCode);

            lblWeightsValue1.Text = Functions.CustomAttributeFindByCode("WE1", languageCode);
            lblWeightsValue2.Text = Functions.CustomAttributeFindByCode("WE2", languageCode);
            lblWeightsValue3.Text = Functions.CustomAttributeFindByCode("WE3", languageCode);

            // Module IDs 9, 10 and 11 hold the row settings for evaluation groups 1, 2 and 3; each
            // group gets a fresh criteria object and process instance.
            CustomAttribute cusAttr = new CustomAttribute();
            cusAttr.ModuleID = 9;
            ProcessCustomAttributeFind proCusAttrFind = new ProcessCustomAttributeFind();
            proCusAttrFind.CustomAttribute = cusAttr;
            proCusAttrFind.Invoke();

            // When nothing is found, the group's rows keep their markup texts and stay visible.
            if(proCusAttrFind.IsFound)
            {
                foreach (DataRow row in proCusAttrFind.ResultSet.Tables[0].Rows)
                {
                    // The column value is turned into a string and parsed, so "True" and "False"
                    // work, while a database null becomes an empty string and makes bool.Parse
                    // throw.
                    if(bool.Parse(row["IsEnable"].ToString()))
                    {
                        // FindControl called on a label searches that label's naming container, so
                        // it reaches the sibling row controls. SortNumber 3 yields
                        // lblEvaluationItem13. A sort number with no matching control returns null
                        // and is skipped; a matching control of another type fails the cast.
                        Label label = (Label)lblEvaluationItem1.FindControl("lblEvaluationItem1" + row["SortNumber"].ToString());
                        if (label != null)
                        {
                            // The language code selects the DataValue column with the same number;
                            // any other code leaves the markup text unchanged.
                            switch (languageCode)
                            {
                                case 1:
                                    label.Text = row["DataValue1"].ToString();
                                    break;
                                case 2:
                                    label.Text = row["DataValue2"].ToString();
                                    break;
                                case 3:
                                    label.Text = row["DataValue3"].ToString();
                                    break;
                                case 4:
                                    label.Text = row["DataValue4"].ToString();
                                    break;
                                case 5:
                                    label.Text = row["DataValue5"].ToString();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // A disabled row keeps its label but hides its score list and memo with
                        // display:none. The hidden controls still render and post back, so
                        // btnSave_Click still stores their values.
                        DropDownList drop = (DropDownList)lblEvaluationItem1.FindControl("dropAssessmentScore1" + row["SortNumber"].ToString());
                        if (drop != null)
                        {
                            drop.Attributes.CssStyle.Add("display", "none");
                        }

                        TextBox memo = (TextBox)lblEvaluationItem1.FindControl("txtEvaluationItemMemo1" + row["SortNumber"].ToString());
                        if (memo != null)
                        {
                            memo.Attributes.CssStyle.Add("display", "none");
                        }
                    }
                }
            }

            cusAttr = new CustomAttribute();
            cusAttr.ModuleID = 10;
            proCusAttrFind = new ProcessCustomAttributeFind();
            proCusAttrFind.CustomAttribute = cusAttr;
            proCusAttrFind.Invoke();

            if (proCusAttrFind.IsFound)
            {
                foreach (DataRow row in proCusAttrFind.ResultSet.Tables[0].Rows)
                {
                    if (bool.Parse(row["IsEnable"].ToString()))
                    {
                        // Same handling as group 1 with the group digit 2; lblEvaluationItem1 is
                        // reused as the search origin because all rows share one naming container.
                        Label label = (Label)lblEvaluationItem1.FindControl("lblEvaluationItem2" + row["SortNumber"].ToString());
                        if (label != null)
                        {
                            switch (languageCode)
                            {
                                case 1:
                                    label.Text = row["DataValue1"].ToString();
                                    break;
                                case 2:
                                    label.Text = row["DataValue2"].ToString();
                                    break;
                                case 3:
                                    label.Text = row["DataValue3"].ToString();
                                    break;
                                case 4:
                                    label.Text = row["DataValue4"].ToString();
                                    break;
                                case 5:
                                    label.Text = row["DataValue5"].ToString();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Hides group 2's score list for a disabled row, built from the same
                        // prefix-plus-SortNumber pattern.
                        DropDownList drop = (DropDownList)lblEvaluationItem1.FindControl("dropAssessmentScore2" + row["SortNumber"].ToString());
                        if (drop != null)
                        {
                            drop.Attributes.CssStyle.Add("display", "none");
                        }

                        TextBox memo = (TextBox)lblEvaluationItem1.FindControl("txtEvaluationItemMemo2" + row["SortNumber"].ToString());
                        if (memo != null)
                        {
                            memo.Attributes.CssStyle.Add("display", "none");
                        }
                    }
                }
            }

            cusAttr = new CustomAttribute();
            cusAttr.ModuleID = 11;
            proCusAttrFind = new ProcessCustomAttributeFind();
            proCusAttrFind.CustomAttribute = cusAttr;
            proCusAttrFind.Invoke();

            if (proCusAttrFind.IsFound)
            {
                foreach (DataRow row in proCusAttrFind.ResultSet.Tables[0].Rows)
                {
                    if (bool.Parse(row["IsEnable"].ToString()))
                    {
                        // Group 3 labels follow the same language-column rule.
                        Label label = (Label)lblEvaluationItem1.FindControl("lblEvaluationItem3" + row["SortNumber"].ToString());
                        if (label != null)
                        {
                            switch (languageCode)
                            {
                                case 1:
                                    label.Text = row["DataValue1"].ToString();
                                    break;
                                case 2:
                                    label.Text = row["DataValue2"].ToString();
                                    break;
                                case 3:
                                    label.Text = row["DataValue3"].ToString();
                                    break;
                                case 4:
                                    label.Text = row["DataValue4"].ToString();
                                    break;
                                case 5:
                                    label.Text = row["DataValue5"].ToString();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        DropDownList drop = (DropDownList)lblEvaluationItem1.FindControl("dropAssessmentScore3" + row["SortNumber"].ToString());
                        if (drop != null)
                        {
                            drop.Attributes.CssStyle.Add("display", "none");
                        }

                        // The memo ID is built first, then looked up; the result is the same as
                        // the inline form used for groups 1 and 2.
                        String memoName = "txtEvaluationItemMemo3" + row["SortNumber"].ToString();
                        TextBox memo = (TextBox)lblEvaluationItem1.FindControl(memoName);
                        if (memo != null)
                        {
                            memo.Attributes.CssStyle.Add("display", "none");
                        }
                    }
                }
            }


            //Page init
            if (!string.IsNullOrEmpty(Request.QueryString["pid"]) || !string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                // Any non-empty w parameter hides the return button but leaves the rest of the
                // page working.
                if(!string.IsNullOrEmpty(Request.QueryString["w"]))
                {
                    btnReturn.Visible = false;
                }
                // An id parameter wins: when both id and pid are supplied, edit mode is used and
                // pid is ignored.
                if (string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    // Add mode keeps the resume key from pid so that save and return know which
                    // resume to go back to.
                    hidResumeID.Value = Request.QueryString["pid"];
                    lblInterviewAssessmentEditTitle.Text = uiMsgManager.get(languageCode, "common.button.AddInterviewNote");
                    // There is no record to delete yet in add mode.
                    btnDelete.Visible = false;

                    // If the resume is not found, name, gender and age stay blank, but saving
                    // still proceeds because hidResumeID is already set.
                    Resume criResume = new Resume();
                    criResume.ResumeID = hidResumeID.Value;
                    ProcessResumeFind proResumeFind = new ProcessResumeFind();
                    proResumeFind.Resume = criResume;
                    proResumeFind.Invoke();
                    if (proResumeFind.IsFound)
                    {
                        lblCandidateNameValue.Text = proResumeFind.Resume.FullName;
                        // Gender 1 shows male and 0 shows female. Gender 2 clears the text, and
                        // any other value leaves the label as the markup set it.
                        if (proResumeFind.Resume.Gender == 1)
                        {
                            lblGenderValue.Text = uiMsgManager.get(languageCode, "common.label.Male");
                        }
                        else if(proResumeFind.Resume.Gender == 0)
                        {
                            lblGenderValue.Text = uiMsgManager.get(languageCode, "common.label.Female");
                        }
                        else if (proResumeFind.Resume.Gender == 2)
                        {
                            lblGenderValue.Text = "";
                        }

                        if(proResumeFind.Resume.Birthday != (DateTime)System.Data.SqlTypes.SqlDateTime.Null)
                        {
                            // Age is the difference in calendar years only. Born 1990-11-20 and
                            // viewed on 2013-04-12, it shows 23 even though the birthday has not
                            // yet come.
                            lblAgeValue.Text = (DateTime.Now.Year - proResumeFind.Resume.Birthday.Year).ToString();
                        }
                    }
               }
                else
                {
                    // Edit mode: the assessment key from id is kept so btnSave_Click updates this
                    // record instead of creating one.
                    hidInterviewAssessmentID.Value = Request.QueryString["id"];
                    lblInterviewAssessmentEditTitle.Text = uiMsgManager.get(languageCode, "common.HR.EditInterviewNote");

                    InterviewAssessment criInterviewAssessment = new InterviewAssessment();
                    criInterviewAssessment.InterviewAssessmentID = hidInterviewAssessmentID.Value;
                    ProcessInterviewAssessmentFind proInterviewAssessmentFind = new ProcessInterviewAssessmentFind();
                    proInterviewAssessmentFind.InterviewAssessment = criInterviewAssessment;
                    proInterviewAssessmentFind.Invoke();
                    if (proInterviewAssessmentFind.IsFound)
                    {
                        // The resume key is taken from the stored assessment, so save and return
                        // go to the resume that owns it.
                        hidResumeID.Value = proInterviewAssessmentFind.InterviewAssessment.ResumeID;

                        Resume criResume = new Resume();
                        criResume.ResumeID = hidResumeID.Value;
                        ProcessResumeFind proResumeFind = new ProcessResumeFind();
                        proResumeFind.Resume = criResume;
                        proResumeFind.Invoke();

                        if (proResumeFind.IsFound)
                        {
                            lblCandidateNameValue.Text = proResumeFind.Resume.FullName;
                            if (proResumeFind.Resume.Gender == 1)
                            {
                                lblGenderValue.Text = uiMsgManager.get(languageCode, "common.label.Male");
                            }
                            else if (proResumeFind.Resume.Gender == 0)
                            {
                                lblGenderValue.Text = uiMsgManager.get(languageCode, "common.label.Female");
                            }
                            else if (proResumeFind.Resume.Gender == 2)
                            {
                                lblGenderValue.Text = "";
                            }

                            if(proResumeFind.Resume.Birthday != (DateTime)System.Data.SqlTypes.SqlDateTime.Null)
                            {
                                lblAgeValue.Text = (DateTime.Now.Year - proResumeFind.Resume.Birthday.Year).ToString();
                            }

                        }

                        // From here, the loaded record overwrites the defaults set earlier in this
                        // method, which is why list filling has to come first.
                        txtApplicationDepartment.Text = proInterviewAssessmentFind.InterviewAssessment.ApplicationDepartment;
                        txtCandidatePosition.Text = proInterviewAssessmentFind.InterviewAssessment.CandidatePosition;
                        Functions.DropControlLocation(dropInterviewWay, proInterviewAssessmentFind.InterviewAssessment.InterviewWay);
                        // Each stored DateTime is split into date text plus hour and minute
                        // selections, the reverse of the composition in btnSave_Click; seconds are
                        // dropped.
                        txtStartTime.Text = proInterviewAssessmentFind.InterviewAssessment.StartTime.ToString("yyyy/MM/dd");
                        txtEndTime.Text = proInterviewAssessmentFind.InterviewAssessment.EndTime.ToString("yyyy/MM/dd");
                        // The hour and minute are passed as plain integer strings, matching the
                        // item values built in the loops above (for example "9", not "09").
                        Functions.DropControlLocation(dropHour, proInterviewAssessmentFind.InterviewAssessment.StartTime.Hour.ToString());
                        Functions.DropControlLocation(dropMinute, proInterviewAssessmentFind.InterviewAssessment.StartTime.Minute.ToString());
                        Functions.DropControlLocation(dropHour2, proInterviewAssessmentFind.InterviewAssessment.EndTime.Hour.ToString());
                        Functions.DropControlLocation(dropMinute2, proInterviewAssessmentFind.InterviewAssessment.EndTime.Minute.ToString());

                        // Each stored score value is handed to Functions.DropControlLocation for
                        // the list built from the shared score list ID.
                        Functions.DropControlLocation(dropAssessmentScore11, proInterviewAssessmentFind.InterviewAssessment.EvaluationItem11);
                        Functions.DropControlLocation(dropAssessmentScore12, proInterviewAssessmentFind.InterviewAssessment.EvaluationItem12);
                        Functions.DropControlLocation(dropAssessmentScore13, proInterviewAssessmentFind.InterviewAssessment.EvaluationItem13);
                        Functions.DropControlLocation(dropAssessmentScore14, proInterviewAssessmentFind.InterviewAssessment.EvaluationItem14);

                        Functions.DropControlLocation(dropAssessmentScore21, proInterviewAssessmentFind.InterviewAssessment.EvaluationItem21);
                        Functions.DropControlLocation(dropAssessmentScore22, proInterviewAssessmentFind.InterviewAssessment.EvaluationItem22);
                        Functions.DropControlLocation(dropAssessmentScore23, proInterviewAssessmentFind.InterviewAssessment.EvaluationItem23);
                        Functions.DropControlLocation(dropAssessmentScore24, proInterviewAssessmentFind.InterviewAssessment.EvaluationItem24);

                        Functions.DropControlLocation(dropAssessmentScore31, proInterviewAssessmentFind.InterviewAssessment.EvaluationItem31);
                        Functions.DropControlLocation(dropAssessmentScore32, proInterviewAssessmentFind.InterviewAssessment.EvaluationItem32);
                        Functions.DropControlLocation(dropAssessmentScore33, proInterviewAssessmentFind.InterviewAssessment.EvaluationItem33);
                        Functions.DropControlLocation(dropAssessmentScore34, proInterviewAssessmentFind.InterviewAssessment.EvaluationItem34);

                        // Memos are restored as stored, including those of rows hidden by the
                        // custom attribute settings.
                        txtEvaluationItemMemo11.Text = proInterviewAssessmentFind.InterviewAssessment.EvaluationItemMemo11;
                        txtEvaluationItemMemo12.Text = proInterviewAssessmentFind.InterviewAssessment.EvaluationItemMemo12;
                        txtEvaluationItemMemo13.Text = proInterviewAssessmentFind.InterviewAssessment.EvaluationItemMemo13;
                        txtEvaluationItemMemo14.Text = proInterviewAssessmentFind.InterviewAssessment.EvaluationItemMemo14;
                        txtEvaluationItemMemo21.Text = proInterviewAssessmentFind.InterviewAssessment.EvaluationItemMemo21;
                        txtEvaluationItemMemo22.Text = proInterviewAssessmentFind.InterviewAssessment.EvaluationItemMemo22;
                        txtEvaluationItemMemo23.Text = proInterviewAssessmentFind.InterviewAssessment.EvaluationItemMemo23;
                        txtEvaluationItemMemo24.Text = proInterviewAssessmentFind.InterviewAssessment.EvaluationItemMemo24;
                        txtEvaluationItemMemo31.Text = proInterviewAssessmentFind.InterviewAssessment.EvaluationItemMemo31;
                        txtEvaluationItemMemo32.Text = proInterviewAssessmentFind.InterviewAssessment.EvaluationItemMemo32;
                        txtEvaluationItemMemo33.Text = proInterviewAssessmentFind.InterviewAssessment.EvaluationItemMemo33;
                        txtEvaluationItemMemo34.Text = proInterviewAssessmentFind.InterviewAssessment.EvaluationItemMemo34;

                        // The trial decision uses its own list, filled earlier from a separate
                        // list ID.
                        Functions.DropControlLocation(dropTrialDecision, proInterviewAssessmentFind.InterviewAssessment.TrialDecision);
                        txtRemark.Text = proInterviewAssessmentFind.InterviewAssessment.Remark;
                        txtInterviewers.Text = proInterviewAssessmentFind.InterviewAssessment.Interviewers;

                        // The label is assembled from the creator caption plus a localized colon;
                        // it stays empty in add mode.
                        lblCreator.Text = uiMsgManager.get(languageCode, "common.workflow.Creator") + uiMsgManager.get(languageCode, "common.label.Colon");
                        lblCreatorValue.Text = proInterviewAssessmentFind.InterviewAssessment.Creator + " " + proInterviewAssessmentFind.InterviewAssessment.CreateTime.ToString();
                        // Modifier details show only when the two stored times differ.
                        // btnSave_Click writes both with the same instant, so these lines appear
                        // only if the stored times end up different.
                        if (proInterviewAssessmentFind.InterviewAssessment.CreateTime != proInterviewAssessmentFind.InterviewAssessment.ModifyTime)
                        {
                            lblModifier.Text = uiMsgManager.get(languageCode, "common.label.LastModifier") + uiMsgManager.get(languageCode, "common.label.Colon");
                            lblModifierValue.Text = proInterviewAssessmentFind.InterviewAssessment.Modifier + " " + proInterviewAssessmentFind.InterviewAssessment.ModifyTime.ToString();
                        }
                    }
                    else
                    {
                        // An id that matches no record gives a red not-found title with save,
                        // delete and return all hidden. hidResumeID stays empty here.
                        lblInterviewAssessmentEditTitle.Text = uiMsgManager.get(languageCode, "common.message.DataNotPresent");
                        lblInterviewAssessmentEditTitle.ForeColor = System.Drawing.Color.Red;
                        btnDelete.Visible = false;
                        btnSave.Visible = false;
                        btnReturn.Visible = false;
                    }
                }
            }
            else
            {
                // With neither pid nor id, there is nothing to edit, so the page shows only the
                // not-found message.
                lblInterviewAssessmentEditTitle.Text = uiMsgManager.get(languageCode, "common.message.DataNotPresent");
                lblInterviewAssessmentEditTitle.ForeColor = System.Drawing.Color.Red;
                btnDelete.Visible = false;
                btnSave.Visible = false;
                btnReturn.Visible = false;
            }

        }
    }

    // Description: btnSave Click Event
    // Parameters: object sender - the object who send the event
    //             EventArgs e - the arguments of the event
    // Return Type: void
    // Date: 2013-04-13
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Checks the page validators; when validation fails, nothing is saved and the page
        // re-renders.
        if (IsValid)
        {
            InterviewAssessment interviewAssessment = new InterviewAssessment();
            // An empty assessment key means add mode, so a new GUID string becomes the key;
            // otherwise the loaded key is reused and the record is updated.
            if(string.IsNullOrEmpty(hidInterviewAssessmentID.Value))
            {
                interviewAssessment.InterviewAssessmentID = Guid.NewGuid().ToString();
            }
            else
            {
                interviewAssessment.InterviewAssessmentID = hidInterviewAssessmentID.Value;
            }

            // Without a resume key, the method returns silently: nothing is saved, no message is
            // shown, and the generated GUID is discarded.
            if(string.IsNullOrEmpty(hidResumeID.Value))
            {
                return;
            }
            else
            {
                interviewAssessment.ResumeID = hidResumeID.Value;
            }

            interviewAssessment.InterviewWay = dropInterviewWay.SelectedValue;
            interviewAssessment.ApplicationDepartment = txtApplicationDepartment.Text;
            interviewAssessment.CandidatePosition = txtCandidatePosition.Text;
            // The date text is parsed with the current culture and must be readable as the
            // yyyy/MM/dd text the calendar writes.
            DateTime startDate = DateTime.Parse(txtStartTime.Text);
            DateTime endDate = DateTime.Parse(txtEndTime.Text);
            // Combines date and dropdown time with zero seconds. For example, "2013/04/12" with
            // hour 9 and minute 30 gives 2013-04-12 09:30:00.
            interviewAssessment.StartTime = new DateTime(startDate.Year, startDate.Month, startDate.Day, int.Parse(dropHour.SelectedValue), int.Parse(dropMinute.SelectedValue),0);
            interviewAssessment.EndTime = new DateTime(endDate.Year, endDate.Month, endDate.Day, int.Parse(dropHour2.SelectedValue), int.Parse(dropMinute2.SelectedValue),0);

            // Every score is saved from its selected value, whether or not its row was hidden on
            // the client.
            interviewAssessment.EvaluationItem11 = dropAssessmentScore11.SelectedValue;
            interviewAssessment.EvaluationItem12 = dropAssessmentScore12.SelectedValue;
            interviewAssessment.EvaluationItem13 = dropAssessmentScore13.SelectedValue;
            interviewAssessment.EvaluationItem14 = dropAssessmentScore14.SelectedValue;

            interviewAssessment.EvaluationItem21 = dropAssessmentScore21.SelectedValue;
            interviewAssessment.EvaluationItem22 = dropAssessmentScore22.SelectedValue;
            interviewAssessment.EvaluationItem23 = dropAssessmentScore23.SelectedValue;
            interviewAssessment.EvaluationItem24 = dropAssessmentScore24.SelectedValue;

            interviewAssessment.EvaluationItem31 = dropAssessmentScore31.SelectedValue;
            interviewAssessment.EvaluationItem32 = dropAssessmentScore32.SelectedValue;
            interviewAssessment.EvaluationItem33 = dropAssessmentScore33.SelectedValue;
            interviewAssessment.EvaluationItem34 = dropAssessmentScore34.SelectedValue;

            // Memo texts are taken as typed, without trimming or length checks in this method.
            interviewAssessment.EvaluationItemMemo11 = txtEvaluationItemMemo11.Text;
            interviewAssessment.EvaluationItemMemo12 = txtEvaluationItemMemo12.Text;
            interviewAssessment.EvaluationItemMemo13 = txtEvaluationItemMemo13.Text;
            interviewAssessment.EvaluationItemMemo14 = txtEvaluationItemMemo14.Text;

            interviewAssessment.EvaluationItemMemo21 = txtEvaluationItemMemo21.Text;
            interviewAssessment.EvaluationItemMemo22 = txtEvaluationItemMemo22.Text;
            interviewAssessment.EvaluationItemMemo23 = txtEvaluationItemMemo23.Text;
            interviewAssessment.EvaluationItemMemo24 = txtEvaluationItemMemo24.Text;

            interviewAssessment.EvaluationItemMemo31 = txtEvaluationItemMemo31.Text;
            interviewAssessment.EvaluationItemMemo32 = txtEvaluationItemMemo32.Text;
            interviewAssessment.EvaluationItemMemo33 = txtEvaluationItemMemo33.Text;
            interviewAssessment.EvaluationItemMemo34 = txtEvaluationItemMemo34.Text;

            // The selected trial decision value is stored directly, along with remark and
            // interviewer text.
            interviewAssessment.TrialDecision = dropTrialDecision.SelectedValue;
            interviewAssessment.Remark = txtRemark.Text;
            interviewAssessment.Interviewers = txtInterviewers.Text;
            // Reads the user key from session; a missing entry makes ToString throw before
            // anything is saved.
            interviewAssessment.Creator = Session["oaUserID"].ToString();
            // Each save stamps creator, create time, modifier and modify time with the current
            // user and one shared instant, for both new and existing records.
            interviewAssessment.CreateTime = DateTime.Now;
            interviewAssessment.Modifier = Session["oaUserID"].ToString();
            interviewAssessment.ModifyTime = interviewAssessment.CreateTime;

            // A single modify process handles both insert and update; the only difference is
            // whether the key was freshly generated above.
            ProcessInterviewAssessmentModify proInterviewAssessmentModify = new ProcessInterviewAssessmentModify();
            proInterviewAssessmentModify.InterviewAssessment = interviewAssessment;
            proInterviewAssessmentModify.Invoke();

            // Response.Redirect ends the current response, so nothing after this line would run.
            Response.Redirect("ResumeEdit.aspx?id=" + hidResumeID.Value);
        }
    }

    /// <summary>
    /// Leaves the form without saving and returns to the owning resume's edit page.
    /// </summary>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // With no resume key (the not-found cases), there is no redirect, and the postback simply
        // re-renders the page from view state.
        if(!string.IsNullOrEmpty(hidResumeID.Value))
        {
            Response.Redirect("ResumeEdit.aspx?id=" + hidResumeID.Value);
        }
    }
}
