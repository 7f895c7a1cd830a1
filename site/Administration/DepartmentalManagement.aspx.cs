/*
 * Renders the department administration page: on the first request it sets the text of every
 * label, button and validator message for the current language, then either builds a tree of all
 * departments from one flat result set or, when no root department exists yet, registers a client
 * script instead. Tree building starts from the row whose ParentID equals the empty-GUID constant
 * and continues through PopulateNode, which matches children by comparing ParentID with each
 * node's Value. The save button creates that root department and redirects back here, so the next
 * first-request load finds the root and draws the tree. Tab visibility comes from bit tests on the
 * ADRight session value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;

public class Administration_DepartmentalManagement : System.Web.UI.Page
{
    protected Label lblCompanyInfo;
    /// <summary>
    /// Of the tagN controls, the rights checks at the end of Page_Load hide only tag2, tag4 and
    /// tag5; tag1 and tag3 stay visible in every case.
    /// </summary>
    protected HtmlGenericControl tag1;
    protected Label lblSubsidiaryManagement;
    protected HtmlGenericControl tag2;
    protected Label lblDepartmentalManagement;
    protected HtmlGenericControl tag3;
    protected Label lblUserManagement;
    protected HtmlGenericControl tag4;
    protected Label lblRolesPermissions;
    protected HtmlGenericControl tag5;
    protected Label lblOrganizationalStructure;
    protected TreeView tvwDepartment;
    protected Label lblSetMostAdvancedDepartment;
    protected Label lblDepartmentName;
    protected TextBox txtDepartmentName;
    protected RequiredFieldValidator valrDepartmentName;
    protected Label lblRemarks;
    protected TextBox txtRemarks;
    protected RegularExpressionValidator valeRemark;
    protected Button btnSave;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {        
        if (!IsPostBack)
        {
            int languageID;

            try
            {
                // A missing session entry makes ToString throw, and non-numeric or out-of-range
                // text makes short.Parse throw; the catch turns each of these into the fallback
                // language 3.
                languageID = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageID = 3;
            }
            #region UI message
            UIMessageManager uiManager;

            uiManager = UIMessageManager.getInstance();

            this.lblCompanyInfo.Text = uiManager.get(languageID, "common.administration.CompanyInfo");
            this.lblDepartmentalManagement.Text = uiManager.get(languageID, "common.administration.DepartmentalManagement");
            this.lblSubsidiaryManagement.Text = uiManager.get(languageID, "common.administration.SubsidiaryManagement");
            this.lblUserManagement.Text = uiManager.get(languageID, "common.administration.UserManagement");
            this.lblRolesPermissions.Text = uiManager.get(languageID, "common.administration.RolesPermissions");
            this.btnSave.Text = uiManager.get(languageID, "common.button.Save");
            this.lblOrganizationalStructure.Text = uiManager.get(languageID, "common.administration.OrganizationalStructure");
            this.lblSetMostAdvancedDepartment.Text = uiManager.get(languageID, "common.administration.SetMostAdvancedDepartment");
            this.lblDepartmentName.Text = uiManager.get(languageID, "common.administration.DepartmentName");
            this.lblRemarks.Text = uiManager.get(languageID, "common.administration.Remarks");

            this.valrDepartmentName.ErrorMessage = uiManager.get(languageID, "common.message.DepartmentNameNeed");
            this.valeRemark.ErrorMessage = uiManager.get(languageID, "common.message.MaxLength250");
            #endregion

            // Building runs only while the tree holds no nodes, so existing nodes are never
            // duplicated.
            if (this.tvwDepartment.Nodes.Count == 0)
            {
                #region ProcessDepartmentRootFind

                FenlaNor.BusinessLogic.ProcessDepartmentRootFind processDepartmentRootFind;

                FenlaNor.Common.Department root;

                root = new FenlaNor.Common.Department();

                processDepartmentRootFind = new FenlaNor.BusinessLogic.ProcessDepartmentRootFind();

                processDepartmentRootFind.Department = root;

                // Invoke sets IsRootDepartmentCreated, which decides below between registering the
                // client script and drawing the tree.
                processDepartmentRootFind.Invoke();

                #endregion

                if (!processDepartmentRootFind.IsRootDepartmentCreated)
                {
                    // With no root yet there is nothing to draw, so the page only schedules the
                    // client-side switchTag call with tag2 and mrc2 to run on load.
                    this.ClientScript.RegisterStartupScript(this.GetType(), "", "<script>switchTag('tag2','mrc2');</script>");
                }
                else
                {
                    FenlaNor.BusinessLogic.ProcessDepartmentFindAll processDepartmentFindAll;

                    DataSet dsAll;

                    processDepartmentFindAll = new FenlaNor.BusinessLogic.ProcessDepartmentFindAll();

                    processDepartmentFindAll.Invoke();

                    dsAll = processDepartmentFindAll.ResultSet;

                    // The rows are flat and the hierarchy comes only from ParentID links; for
                    // example rows A (parent is the empty GUID), B (parent A) and C (parent B)
                    // become the chain A, B, C.
                    if (dsAll.Tables[0].Rows.Count != 0)
                    {
                        TreeNode tn;

                        foreach (DataRow dr in dsAll.Tables[0].Rows)
                        {
                            if (dr["ParentID"].ToString() == FenlaNor.Common.Constants.EMPTYGUID)
                            {
                                tn = new TreeNode("[" + HttpUtility.HtmlEncode(dr["DepartmentName"].ToString()) + "]", dr["DepartmentID"].ToString());

                                tn.NavigateUrl = "DepartmentDetails.aspx?id=" + dr["DepartmentID"].ToString();
                                tn.Target = "frmDepartment";
                                tn.ImageUrl = "..\\Images\\Main\\home.png";

                                this.tvwDepartment.Nodes.Add(tn);

                                this.PopulateNode(dsAll, tn);

                                // Only the first root row is used; break stops any later row with
                                // the empty-GUID parent from becoming a second root.
                                break;
                            }
                        }
                    }
                }
            }

            #region Rights

            // Without ADRight in the session the three tabs are hidden and the early return skips
            // the bit checks, which would otherwise fail on the null value.
            if (Session["ADRight"] == null)
            {
                this.tag2.Visible = false;
                this.tag4.Visible = false;
                this.tag5.Visible = false;
                return;
            }

            // Each 30-digit string is parsed in base 2 into an int with exactly one set bit; a
            // zero AND result means ADRight lacks that bit, so the matching tab is hidden.
            // int.Parse throws if ADRight is not numeric.
            if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
            {
                this.tag2.Visible = false;
            }

            if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
            {
                this.tag4.Visible = false;
            }

            if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
            {
                this.tag5.Visible = false;
            }

            #endregion
        }
    }

    /// <summary>
    /// Adds under node one child per row whose ParentID equals node.Value, which holds the
    /// DepartmentID, then recurses into each child. Every call scans all rows of the first table,
    /// so n departments take on the order of n times n row checks, and the recursion goes as deep
    /// as the tree.
    /// </summary>
    private void PopulateNode(DataSet ds, TreeNode node)
    {
        TreeNode tn;

        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (dr["ParentID"].ToString() == node.Value)
            {
                tn = new TreeNode("[" + HttpUtility.HtmlEncode(dr["DepartmentName"].ToString()) + "]", dr["DepartmentID"].ToString());

                tn.NavigateUrl = "DepartmentDetails.aspx?id=" + dr["DepartmentID"].ToString();
                tn.Target = "frmDepartment";
                tn.ImageUrl = "..\\Images\\Main\\group.png";

                node.ChildNodes.Add(tn);

                this.PopulateNode(ds, tn);
            }
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        

        // IsValid combines the required-name and remark-length validators; when it is false
        // nothing is saved and the page shows their messages.
        if (this.IsValid)
        {
            #region Department

            FenlaNor.Common.Department department;

            department = new FenlaNor.Common.Department();

            // A fresh GUID with the empty-GUID parent makes this department the root that
            // Page_Load searches for; sort number 1 and enabled status are fixed values.
            department.DepartmentID = System.Guid.NewGuid().ToString();
            department.ParentID = FenlaNor.Common.Constants.EMPTYGUID;
            department.DepartmentName = this.txtDepartmentName.Text;
            department.SortNumber = 1;
            department.Remarks = this.txtRemarks.Text;
            department.DepartmentStatus = (short)FenlaNor.LkEnums.LkEnum.DEPARTMENT_STATUS.ENABLED;

            #endregion

            #region ProcessDepartmentRootAdd

            FenlaNor.BusinessLogic.ProcessDepartmentRootAdd processDepartmentRootAdd;

            processDepartmentRootAdd = new FenlaNor.BusinessLogic.ProcessDepartmentRootAdd();

            processDepartmentRootAdd.Department = department;

            processDepartmentRootAdd.Invoke();

            #endregion

            // Redirecting makes the next request a non-postback load, so Page_Load checks for the
            // root again and now builds the tree.
            this.Response.Redirect("DepartmentalManagement.aspx");
        }
    }
}
