/*
 * Shows a form for a new department and saves it. The first load fills the localized captions and
 * validator messages, loads the parent department list, and preselects the parent given by the
 * "pid" query value. The Save postback checks the ADRight bit again and then the validators,
 * including the name check in checkNameFormat. It builds a Department with a fresh GUID and the
 * enabled status, passes it to ProcessDepartmentModify, and sends the parent frame back to the
 * department list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
  
public partial class Administration_DepartmentAdd : System.Web.UI.Page
{    
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // ************************
            // Determine Current Language

            int oaLang;
            // If the session language is absent or does not parse as an Int16, the catch sets
            // language 3.
            try
            {
                oaLang = (Int16)Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                oaLang = (Int16)3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblNewDepartment.Text = uiMsg.get(oaLang, "common.administration.NewDepartment");
            lblSortNumber.Text = uiMsg.get(oaLang, "common.administration.SortNumber");
            valrSortNumber.ErrorMessage = uiMsg.get(oaLang, "common.message.DepartmentSortNumberNeed");
            valeSortNumber.ErrorMessage = uiMsg.get(oaLang, "common.message.DepartmentSortNumberInt");
            valgSortNumber.ErrorMessage = uiMsg.get(oaLang, "common.message.DepartmentSortNumberRange");
            lblDepartmentName.Text = uiMsg.get(oaLang, "common.administration.DepartmentName") + uiMsg.get(oaLang, "common.label.Colon");
            valrDepartmentName.ErrorMessage = uiMsg.get(oaLang, "common.message.DepartmentNameNeed");
            lblParentDepartment.Text = uiMsg.get(oaLang, "common.administration.ParentDepartment");
            lblRemarks.Text = uiMsg.get(oaLang, "common.administration.Remark") + uiMsg.get(oaLang, "common.label.Colon");
            btnSave.Text = uiMsg.get(oaLang, "common.button.Save");
            valxDepartmentName.ErrorMessage = uiMsg.get(oaLang, "common.message.NameContainIllegalCharacter");
            valeRemark.ErrorMessage = uiMsg.get(oaLang, "common.message.MaxLength250"); 
            //Select the initial department combobox item according to the parent department
            Functions.DropDepartmentInit(DropParentDepartment);
                      
            // When no item matches the "pid" query value, li is null and the list keeps the
            // selection that DropDepartmentInit gave it.
            ListItem li = DropParentDepartment.Items.FindByValue(Request.QueryString["pid"]);
            if (li != null)
            {
                DropParentDepartment.ClearSelection();
                li.Selected = true;
            }

            //add rights control
            if (Session["ADRight"] == null) btnSave.Visible = false;
            else
            {
                // This uses the same single-bit mask as the menu's tag3. Without that bit the Save
                // button is not rendered.
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0) btnSave.Visible = false;
            }
        }
    }

    protected void Page_LoadComplete(object sender, EventArgs e)
    {
    }

    //**********************************
    //Add a new department in database
    //**********************************
    protected void btnSave_Click(object sender, EventArgs e)
    {      
        // Hiding the button only affects rendering, so the click handler repeats the rights test.
        // A postback without the bit returns before anything is saved.
        if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0) return;
        if (IsValid)
        {
            Department department = new Department();

            // A new GUID string is the department's ID on every save.
            department.DepartmentID = Guid.NewGuid().ToString();
            // The parent is whatever value the dropdown holds, either the "pid" preselection or
            // the user's choice.
            department.ParentID = DropParentDepartment.SelectedValue.ToString();            
            department.DepartmentName = txtDepartmentName.Text;
            // The parse relies on the validators having passed under IsValid. Their messages ask
            // for a sort number that is present, an integer and within range.
            department.SortNumber = Int32.Parse(txtSortNumber.Text);
            department.Remarks = txtRemarks.Text;           
            department.DepartmentStatus = (int)Department.DepartmentStatusType.DEPARTMENTSTATUS_ENABLE;

            ProcessDepartmentModify pd = new ProcessDepartmentModify();
            pd.Department = department;
            pd.Invoke();
            
            // The script makes the enclosing frame's parent page navigate to
            // DepartmentalManagement.aspx, which reloads the list that contains the new
            // department.
            Response.Write("<script language='javascript'>parent.location.href='DepartmentalManagement.aspx'</script>");
        }
    }

    //**********************************
    //validate department name format
    //**********************************
    protected void checkNameFormat(Object sender, ServerValidateEventArgs e)
    {
        // This server validator fails whenever Functions.checkNameLegality2 rejects the entered
        // department name, which blocks btnSave_Click through IsValid.
        e.IsValid = Functions.checkNameLegality2(txtDepartmentName.Text);
    }
}
