/*
 * Builds, on first load, a tree of departments and their active staff whose nodes open
 * StaffEdit.aspx in the frame named frmDepartment. Page_Load sets the localized labels and checks
 * that a root department exists. It then loads all departments, the staff with EmployeeStatus 1
 * and the user's NameMode setting, and adds the first root department with its staff. PopulateNode
 * then recurses, adding every department whose ParentID equals a node's value, then that
 * department's staff, then descending into it. Each call scans the full department and staff
 * tables again.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;


public partial class HR_OrganizationalStructure : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The tree is built only on the first request; nothing here rebuilds it on postback.
        if (!IsPostBack)
        {
            int iCurrentLanguage;
            try
            {
                // short.Parse limits the language value to the short range; a missing session
                // entry or a non-numeric or out-of-range value throws and lands in the catch.
                iCurrentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                // Fallback language when the session holds no usable value.
                iCurrentLanguage = 3;
            }
            UIMessageManager msgmgr = UIMessageManager.getInstance();
            lblOrganizationalStructure.Text = msgmgr.get(iCurrentLanguage, "common.administration.OrganizationalStructure");
            lblStaffList.Text = msgmgr.get(iCurrentLanguage, "common.HR.StaffList");
            lblCompanyEmployees.Text = msgmgr.get(iCurrentLanguage, "common.administration.CompanyEmployees");


            // Acts as a guard so the tree is filled only while it is still empty.
            if (tvwDepartment.Nodes.Count == 0)
            {
                ProcessDepartmentRootFind pdrf = new ProcessDepartmentRootFind();
                pdrf.Invoke();
                // With no root department the tree is left empty and only the labels are shown.
                if (pdrf.IsRootDepartmentCreated)
                {
                    ProcessDepartmentFindAll pd = new ProcessDepartmentFindAll();
                    pd.Invoke();
                    DataSet dsDepartment = pd.ResultSet;
                    Staff staff = new Staff();
                    // Only staff with EmployeeStatus 1 are requested, so other staff never appear
                    // in the tree.
                    staff.EmployeeStatus = 1;
                    ProcessStaffFindAll ps = new ProcessStaffFindAll();
                    ps.Staff = staff;
                    ps.Invoke();
                    DataSet dsStaff = ps.ResultSet;

                    Setting s = new Setting();
                    // Unlike the language lookup, this is not wrapped in try, so the page requires
                    // oaUserID in session.
                    s.EndUserID = Session["oaUserID"].ToString();

                    ProcessSettingFind p = new ProcessSettingFind();
                    p.Setting = s;
                    p.GetValidSetting();
                    // The same flag is passed to every GetComplexName call, so all staff names in
                    // the tree use one display mode.
                    bool iNameMode = p.Setting.NameMode;
                    
                    if (dsDepartment.Tables[0].Rows.Count != 0)
                    {
                        foreach (DataRow drow in dsDepartment.Tables[0].Rows)
                        {
                            //循环每条记录
                            if (drow["ParentID"].ToString() == "00000000-0000-0000-0000-000000000000")
                            {

                                // Department names are bracketed and HTML-encoded; the node value
                                // is DepartmentID, which PopulateNode compares with ParentID to
                                // find children.
                                TreeNode node = new TreeNode("[" + HttpUtility.HtmlEncode(drow["DepartmentName"].ToString()) + "]", drow["DepartmentID"].ToString());
                                node.NavigateUrl = "StaffEdit.aspx?depid=" + drow["DepartmentID"].ToString();
                                node.Target = "frmDepartment";
                                node.ImageUrl = "..\\Images\\Main\\home.png";
                                tvwDepartment.Nodes.Add(node);

                                // The root's own staff are added before PopulateNode runs, so they
                                // are listed above its subdepartments.
                                foreach (DataRow rowStaff in dsStaff.Tables[0].Rows)
                                {

                                    if (rowStaff["DepartmentID"].ToString() == drow["DepartmentID"].ToString())
                                    {
                                        TreeNode staffNode = new TreeNode(HttpUtility.HtmlEncode(Functions.GetComplexName(rowStaff["EmployeeName"].ToString(), rowStaff["ForeignName"].ToString(), iNameMode)), rowStaff["StaffID"].ToString());
                                        staffNode.NavigateUrl = "StaffEdit.aspx?id=" + rowStaff["StaffID"].ToString();
                                        staffNode.Target = "frmDepartment";
                                        // Gender 1 gets the boy icon and any other number the girl
                                        // icon; a non-numeric value makes int.Parse throw.
                                        if (int.Parse(rowStaff["Gender"].ToString()) == 1)
                                        {
                                            staffNode.ImageUrl = "..\\Images\\Main\\boy.png";
                                        }
                                        else
                                        {
                                            staffNode.ImageUrl = "..\\Images\\Main\\girl.png";
                                        }
                                        node.ChildNodes.Add(staffNode);

                                    }

                                }

                                PopulateNode(dsDepartment, node, dsStaff, iNameMode);
                                // Stops after the first matching root row, so only one top-level
                                // department is shown.
                                break;
                            }
                        }
                    }



                }
            }
        }
    }


    /// <summary>
    /// 部门功能树
    /// </summary>
    private void PopulateNode(DataSet ds, TreeNode node, DataSet dsStaff, bool iNameMode)
    {

        // Every call walks all department rows. For a root with children B and C, B is added and
        // fully expanded before C is reached.
        foreach (DataRow drow in ds.Tables[0].Rows)
        {
            if (drow["ParentID"].ToString() == node.Value)
            {
                TreeNode child = new TreeNode("[" + HttpUtility.HtmlEncode(drow["DepartmentName"].ToString()) + "]", drow["DepartmentID"].ToString());
                child.NavigateUrl = "StaffEdit.aspx?depid=" + drow["DepartmentID"].ToString();
                child.Target = "frmDepartment";
                // Subdepartments get the group icon, unlike the home icon used for the root.
                child.ImageUrl = "..\\Images\\Main\\group.png";
                node.ChildNodes.Add(child);
                // Staff go under the department node before its subdepartments, matching the
                // root's layout.
                foreach (DataRow rowStaff in dsStaff.Tables[0].Rows)
                {

                    if (rowStaff["DepartmentID"].ToString() == drow["DepartmentID"].ToString())
                    {

                        TreeNode staffNode = new TreeNode(HttpUtility.HtmlEncode(Functions.GetComplexName(rowStaff["EmployeeName"].ToString(), rowStaff["ForeignName"].ToString(), iNameMode)), rowStaff["StaffID"].ToString());
                        staffNode.NavigateUrl = "StaffEdit.aspx?id=" + rowStaff["StaffID"].ToString();
                        staffNode.Target = "frmDepartment";
                        if (int.Parse(rowStaff["Gender"].ToString()) == 1)
                        {
                            staffNode.ImageUrl = "..\\Images\\Main\\boy.png";
                        }
                        else
                        {
                            staffNode.ImageUrl = "..\\Images\\Main\\girl.png";
                        }
                        child.ChildNodes.Add(staffNode);

                    }

                }

                // Depth-first recursion, with the new child as the parent to match against.
                PopulateNode(ds, child, dsStaff, iNameMode);

            }
        }
    }
    
}
