/*
 * Code-behind for a staff page. On the first, non-postback request it fills the drop-downs, hands
 * a department list to the staff grid binding, and then either shows the list view or, when the
 * query string carries intStaffID, loads that staff record into the form. Loading the record
 * replaces null fields with defaults, selects drop-down items by value, shows or hides the
 * leave-date controls, and copies several values into session state for later requests. A last
 * step shows a dialog when the query string reports an update. A static web method lets client
 * script read four session values once, as a JSON string.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FenlaNor.BusinessLogic;

public partial class HR_StaffList : SkinPage
{
    protected override void OnPreInit(EventArgs e)
    {        
        base.OnPreInit(e);
    }

    /// <summary>
    /// Everything below runs only when Page.IsPostBack is false, so a postback never reloads the
    /// record or overwrites what the user typed.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        #region ugly code of staff info

        if (!Page.IsPostBack)
        {
            #region 初始化数据
            // The lists must be filled before the record is loaded, because the selection steps
            // further down look up items by value and find nothing in an empty list.
            DropPoliticalAffiliationBind();
            DropEductationBind();
            DropDepartmentBind();
            DropGenderBind();

            // The argument 1 and the comma-separated code string go to the department query as
            // they stand, and the result goes to the grid binding with the grid's current sort
            // expression.
            List<BP_Department> listdepartment = new BVM_System_Department().BP_Department_Select2(1, "H105,H106,H104,H4");
            GridViewStaffBind(this.gridviewStaff.SortExpression, listdepartment);
            #endregion

            #region 新增

            // Appending "" turns a missing key into "", so an absent and an empty intStaffID both
            // take the list branch.
            string strStaffID = Request.QueryString["intStaffID"] + "";

            if (strStaffID.Equals(""))
            {
                lblStaffList.CssClass = "selectspan1";
                lblOrganizationalStructure.Enabled = true; 
                Session["StaffID"] = "";
                this.TabContainer1.ActiveTabIndex = 0;
            }
            else
            {
                Session["StaffID"] = strStaffID;
                this.TabContainer1.ActiveTabIndex = 0;
                tpStaffList.Attributes.Add("disabled", "true");
                tpSatffInfo.Attributes.Add("disabled", "false");

                // int.Parse throws if intStaffID is not numeric; a null result skips both blocks
                // below.
                BP_UM_StaffInfo objStaffInfo = new BV_HR_Staffinfo().BP_UM_StaffInfo_Details(int.Parse(strStaffID));

                if (objStaffInfo != null)
                {
                    // Null fields get defaults so later formatting and lookups have a value: text
                    // becomes "", dates become today, flags become false, and codes become 0.
                    if (objStaffInfo.StaffNO == null)
                    {
                        objStaffInfo.StaffNO = "";
                    }

                    if (objStaffInfo.StaffName == null)
                    {
                        objStaffInfo.StaffName = "";
                    }

                    if (objStaffInfo.Mail == null)
                    {
                        objStaffInfo.Mail = "";
                    }

                    if (objStaffInfo.AddDate == null)
                    {
                        objStaffInfo.AddDate = DateTime.Now;
                    }

                    if (objStaffInfo.HiredDate == null)
                    {
                        objStaffInfo.HiredDate = DateTime.Now;
                    }

                    if (objStaffInfo.IsLeave == null)
                    {
                        objStaffInfo.IsLeave = false;
                    }

                    if (objStaffInfo.JobDuties == null)
                    {
                        objStaffInfo.JobDuties = "";
                    }

                    if (objStaffInfo.Education == null)
                    {
                        objStaffInfo.Education = 0;
                    }

                    if (objStaffInfo.PoliticalAffiliation == null)
                    {
                        objStaffInfo.PoliticalAffiliation = 0;
                    }
                }
                if (objStaffInfo != null)
                {
                    Session["intCreateStaffID"] = objStaffInfo.AddStaffID;
                    this.lblStaffList.CssClass = "selectspan";
                    this.lblOrganizationalStructure.Enabled = false;
                    txt_Name.Text = objStaffInfo.StaffName;
                    txt_No.Text = objStaffInfo.StaffNO;
                    // Any Sex value other than strStaffSex checks the female button, so one of the
                    // two is always checked.
                    if (objStaffInfo.Sex == int.Parse(strStaffSex))
                    {
                        rdigendermale.Checked = true;
                    }
                    else
                    {
                        rdigenderfemale.Checked = true;
                    }

                    // FindByValue returns null when no item matches, IndexOf then gives -1, and a
                    // SelectedIndex of -1 clears the selection instead of throwing.
                    dropPolitical.SelectedIndex = dropPolitical.Items.IndexOf(dropPolitical.Items.FindByValue(objStaffInfo.PoliticalAffiliation == null ? "0" : objStaffInfo.PoliticalAffiliation.ToString()));
                    // With the format "{0:yyyy-MM-dd}", a birthday of 7 March 2015 gives
                    // "2015-03-07", and a null value gives an empty string.
                    txt_Birthday.Text = string.Format("{0:yyyy-MM-dd}", objStaffInfo.Birthday);
                    dropEductation.SelectedIndex = dropEductation.Items.IndexOf(dropEductation.Items.FindByValue(objStaffInfo.Education.ToString()));
                    dropDepartment.SelectedIndex = dropDepartment.Items.IndexOf(dropDepartment.Items.FindByValue(objStaffInfo.Department.ToString()));
                    txt_HireDate.Text = string.Format("{0:yyyy-MM-dd}", objStaffInfo.HiredDate);
                    // A null IsFulltime counts as false, and the No button is set to the inverse,
                    // so each Yes/No pair has exactly one button checked.
                    rbtnFulltimeYes.Checked = objStaffInfo.IsFulltime == null ? false : objStaffInfo.IsFulltime.Value;
                    rbtnFulltimeNo.Checked = !rbtnFulltimeYes.Checked;
                    rbtnLeaveOfficeYes.Checked = objStaffInfo.IsLeave == null ? false : objStaffInfo.IsLeave.Value;
                    rbtnLeaveOfficeNo.Checked = !rbtnLeaveOfficeYes.Checked;

                    // The leave-date label, text box and calendar are shown, and the date filled
                    // in, only for a staff member marked as having left.
                    if (rbtnLeaveOfficeYes.Checked == true)
                    {
                        lblLeaveDate.Visible = true;
                        txtStaffLeaveTime.Visible = true;
                        CalendarExtenderStaffLeaveTime.Visible = true;
                        txtStaffLeaveTime.Text = string.Format("{0:yyyy-MM-dd}", objStaffInfo.LeaveDate);
                    }
                    else
                    {
                        lblLeaveDate.Visible = false;
                        txtStaffLeaveTime.Visible = false;
                        CalendarExtenderStaffLeaveTime.Visible = false;
                    }


                    // An empty Corporation selects the item with value "0"; any other value, null
                    // included, is looked up directly.
                    if (objStaffInfo.Corporation == "")
                    {
                        dropLegalEntity.SelectedIndex = dropLegalEntity.Items.IndexOf(dropLegalEntity.Items.FindByValue("0"));
                    }
                    else
                    {
                        dropLegalEntity.SelectedIndex = dropLegalEntity.Items.IndexOf(dropLegalEntity.Items.FindByValue(objStaffInfo.Corporation));
                    }
                    txtUserName.Text = objStaffInfo.UserName;
                    txtPassword.Text = objStaffInfo.PassWord;
                    txtEmail.Text = objStaffInfo.Mail;
                    txtComments.Text = objStaffInfo.Comment;               

                    // An empty upload URL falls back to strImageDirectory_Local; any other value
                    // is used as the image URL.
                    if (objStaffInfo.uploadFileURL == "")
                    {
                        imgStaff.ImageUrl = strImageDirectory_Local;
                    }
                    else
                    {
                        imgStaff.ImageUrl = objStaffInfo.uploadFileURL;
                    }

                    // The size defaults to 0 before it is stored, so the session never holds a
                    // null size for this record.
                    if (objStaffInfo.uploadFileSize == null)
                    {
                        objStaffInfo.uploadFileSize = 0;
                    }

                    // The file size, name and URL are kept in session so that later requests can
                    // read them without reloading the record.
                    Session["UploadFileSize"] = objStaffInfo.uploadFileSize;
                    Session["uploadFileName"] = objStaffInfo.originalFileName;
                    Session["uploadFileURL"] = objStaffInfo.uploadFileURL;

                    // The department is looked up by the record's Department ID to fill the code
                    // and name labels, and both labels stay unchanged if nothing is found.
                    BP_Department objDepartment = new BVM_System_Department().BP_Department_Select_ModelByID(objStaffInfo.Department);
                    if (objDepartment != null)
                    {
                        if (objDepartment.Code == null)
                        {
                            objDepartment.Code = "";
                        }
                        lblDepartment.Text = objDepartment.Code;
                        lblDepartmentName.Text = objDepartment.Name == null ? "" : objDepartment.Name;
                    }

                    if (rbtnLeaveOfficeYes.Checked == true)
                    {
                        lblLeaveDate.Visible = true;
                        txtStaffLeaveTime.Visible = true;
                        CalendarExtenderStaffLeaveTime.Visible = true;
                        txtStaffLeaveTime.Text = string.Format("{0:yyyy-MM-dd}", objStaffInfo.LeaveDate);
                    }
                    else
                    {
                        lblLeaveDate.Visible = false;
                        txtStaffLeaveTime.Visible = false;
                        CalendarExtenderStaffLeaveTime.Visible = false;
                    }

                    lblBirthtext.Text = "(YY-MM-DD)";
                    lblentrytimecomments.Text = "(YY-MM-DD)";

                    // These copies are taken after the text boxes were filled above; when the
                    // staff member has not left, txtStaffLeaveTime was not filled, so
                    // Session["Date"] gets whatever text the box already held.
                    Session["Date"] = txtStaffLeaveTime.Text;
                    Session["ShuangYue"] = txt_Birthday.Text;
                    Session["fenglu"] = txt_Contact1.Text;

                    // The department ID is wrapped in a one-element string array because the
                    // contact binding takes an array of departments.
                    string[] strDepartment = new string[1];
                    strDepartment[0] = objStaffInfo.Department.ToString();
                    this.GridViewForRioMessageContactDataBind(strDepartment);
                    this.grideviewStateMemDataBind();
                }
            }
            #endregion
            this.TabContainer1.Tabs[0].HeaderText = "Staff List";
            #region 编辑

            // Only when intOver is present and not empty is intUpdateFlag read; a missing
            // intUpdateFlag becomes "", and int.Parse throws on that.
            if (Request.QueryString["intOver"] != null && Request.QueryString["intOver"] != "")
            {
                int intUpdateFlag = int.Parse(Request.QueryString["intUpdateFlag"]+"");
                // Any nonzero flag shows the strMessage query value in a dialog, and 0 shows
                // nothing.
                if (intUpdateFlag != 0)
                {
                    this.OpenMessageInDialog(Request.QueryString["strMessage"]);

                }
            }
            #endregion
       }          

        #endregion
    }

    /// <summary>
    /// 选项卡切换时添加checkbox属性值
    /// </summary>
    /// <returns></returns>
    [System.Web.Services.WebMethod]
    public static string CheckColor()
    {
        string strReturnValue = String.Empty;

        // A missing session value concatenates as an empty string, so each key always appears in
        // the result, for example "dropPoliticalIndex": "".
        strReturnValue = "{"
        + "\"dropPoliticalIndex\": \"" + System.Web.HttpContext.Current.Session["dropPoliticalIndex"] + "\","
        + "\"dropEductationIndex\": \"" + System.Web.HttpContext.Current.Session["dropEductationIndex"] + "\","
        + "\"dropDepartmentIndex\":\"" + System.Web.HttpContext.Current.Session["dropDepartmentIndex"] + "\","
        + "\"chkIsLeaveChecked\": \"" + System.Web.HttpContext.Current.Session["chkIsLeaveChecked"] + "\"}";
        // The four values are cleared after being read, so a second call returns empty strings
        // until something sets them again.
        System.Web.HttpContext.Current.Session["dropPoliticalIndex"] = null;
        System.Web.HttpContext.Current.Session["dropEductationIndex"] = null;
        System.Web.HttpContext.Current.Session["dropDepartmentIndex"] = null;
        System.Web.HttpContext.Current.Session["chkIsLeaveChecked"] = null;
        return strReturnValue;
    }
}
