/*
 * Shows one department for editing and lets the user save changes, delete it, or start a
 * subordinate department. On first load, Page_Load fills the labels in the session language and
 * loads the department named by the query-string id. It also builds the parent drop-down from all
 * departments through TreeProcessor. The save and delete handlers repeat a bit test on the ADRight
 * session value, then act only if the page validates. isChildFind, isParentLicit and
 * checkNameFormat have the ServerValidate signature; isParentLicit walks descendants through
 * CompareChild, which reports back through the shared tFlag field. After a save or delete, a
 * script sends the parent frame to DepartmentalManagement.aspx.
 */
using System;
using System.Data;
using System.Collections;
using System.Web.UI.WebControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using FenlaNor.Operational;

public partial class Administration_DepartmentDetails : System.Web.UI.Page
{
    /// <summary>
    /// Set to 1 by CompareChild when the searched id turns up below the given parent; isParentLicit
    /// reads it after each CompareChild call.
    /// </summary>
    public int tFlag;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything here runs only on the first request, so a postback does not reload the stored
        // department over the values the user has typed.
        if (!IsPostBack)
        {
            int Language;
            try
            {
                // A missing session value throws on ToString and a non-numeric one throws on
                // Parse; either way the catch falls back to simplified Chinese.
                Language = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                Language = (short)SystemLanguage.SIMPLIFIED_CHINESE;
            }

            UIMessageManager uiMessage = UIMessageManager.getInstance();

            lblDepartmentInfo.Text = uiMessage.get(Language, "common.administration.DepartmentInformation");
            lblSortNumber.Text = uiMessage.get(Language, "common.administration.SortNumber");
            valrSortNumber.ErrorMessage = uiMessage.get(Language, "common.message.DepartmentSortNumberNeed");
            valeSortNumber.ErrorMessage = uiMessage.get(Language, "common.message.DepartmentSortNumberInt");
            valgSortNumber.ErrorMessage = uiMessage.get(Language, "common.message.DepartmentSortNumberRange");
            valxParentDepartment.ErrorMessage = uiMessage.get(Language, "common.message.ParentDepartmentError");
            lblDepartmentName.Text = uiMessage.get(Language, "common.administration.DepartmentName") + uiMessage.get(Language, "common.label.Colon");
            valrDepartmentName.ErrorMessage = uiMessage.get(Language, "common.message.DepartmentNameNeed");
            lblParentDepartment.Text = uiMessage.get(Language, "common.administration.ParentDepartment");
            lblRemarks.Text = uiMessage.get(Language, "common.administration.Remark") + uiMessage.get(Language, "common.label.Colon");
            btnSaveModify.Text = uiMessage.get(Language, "common.button.SaveModify");
            btnDeleteDepartment.Text = uiMessage.get(Language, "common.button.DeleteDepartment");
            btnNewSubordinateDepartment.Text = uiMessage.get(Language, "common.button.NewSubordinateDepartment");
            valxChildDepartment.ErrorMessage = uiMessage.get(Language, "common.message.DepartmentForbitDelete");
            valxDepartmentName.ErrorMessage = uiMessage.get(Language, "common.message.NameContainIllegalCharacter");
            valeRemark.ErrorMessage = uiMessage.get(Language, "common.message.MaxLength250");


            Department department = new Department();
            // Only the id is set before the search; after Invoke the found values are read back
            // from findDepartment.Department.
            department.DepartmentID = Request.QueryString["id"];

            ProcessDepartmentFind findDepartment = new ProcessDepartmentFind();
            findDepartment.Department = department;
            try
            {
                findDepartment.Invoke();
            }
            catch
            {
                // Any failure while looking up the department sends the user to the shared error
                // page.
                Response.Redirect("../ErrorPage.aspx");
            }
            if (findDepartment.IsDepartmentFind)
            {
                txtSortNumber.Text =findDepartment.Department.SortNumber.ToString();
                txtDepartmentName.Text = findDepartment.Department.DepartmentName.ToString();
                txtDepartmentID.Text = findDepartment.Department.DepartmentID.ToString();
                txtRemarks.Text = findDepartment.Department.Remarks.ToString();
                // A department whose parent is the empty GUID gets a single no-parent entry, so
                // the drop-down offers it no other parent.
                if (findDepartment.Department.ParentID == Constants.EMPTYGUID)//公司
                {
                    DropParentDepartment.Items.Clear();
                    DropParentDepartment.Items.Add(new ListItem(uiMessage.get(Language, "common.administration.NoParentDepartment"), Constants.EMPTYGUID));
                }
                else
                {
                    ProcessDepartmentFindAll findAllDepartment = new ProcessDepartmentFindAll();
                    findAllDepartment.Invoke();

                    DataSet ds = findAllDepartment.ResultSet;
                    ArrayList departmentIdList = new ArrayList();
                    ArrayList departmentNameList = new ArrayList();

                    TreeProcessor treeProcessor = new TreeProcessor();

                    treeProcessor.ObjectSet = ds;
                    treeProcessor.NodeIDList = departmentIdList;
                    treeProcessor.NodeNameList = departmentNameList;
                    // The tree is built from the empty-GUID root using the ParentID, DepartmentID
                    // and DepartmentName columns; the ids and names are then read back from
                    // NodeIDList and NodeNameList.
                    treeProcessor.BuildTreeLineTable("ParentID", "DepartmentID", "DepartmentName", Constants.EMPTYGUID);

                    DropParentDepartment.Items.Clear();

                    // Ids and names are paired by index, so entries are added only when both lists
                    // have the same length; otherwise the drop-down stays empty.
                    if (treeProcessor.NodeIDList.Count == treeProcessor.NodeNameList.Count)
                    {
                        for (int i = 0; i < treeProcessor.NodeIDList.Count; i++)
                        {
                            ListItem item = new ListItem(treeProcessor.NodeNameList[i].ToString(), treeProcessor.NodeIDList[i].ToString());
                            // Matching is by string, so the entry whose id text equals the stored
                            // ParentID comes up preselected.
                            if (findDepartment.Department.ParentID.ToString() == treeProcessor.NodeIDList[i].ToString())
                            {
                                item.Selected = true;
                            }
                            DropParentDepartment.Items.Add(item);
                        }
                    }
                }
            }
            // Without an ADRight value, or when its tested bit is clear, the save, new-subordinate
            // and delete buttons are hidden.
            if (Session["ADRight"] == null)
            {
                btnSaveModify.Visible = false;
                btnNewSubordinateDepartment.Visible = false;
                btnDeleteDepartment.Visible = false;
            }
            else
            {
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                {
                    btnSaveModify.Visible = false;
                    btnNewSubordinateDepartment.Visible = false;
                    btnDeleteDepartment.Visible = false;
                }
            }
        }
    }

    protected void btnSaveModify_Click(object sender, EventArgs e)
    {
        // The rights test from Page_Load is repeated here, and the handler returns without saving
        // if it fails.
        if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0) return;
        valxChildDepartment.Enabled = false;

        if (IsValid)
        {
            //更新数据库中信息
            Department department = new Department();
            department.DepartmentID = txtDepartmentID.Text;
            department.ParentID = DropParentDepartment.SelectedValue.ToString();
            department.DepartmentName = txtDepartmentName.Text;
            // int.Parse is reached only when the page is valid, so it depends on the sort-number
            // validators having rejected empty or non-integer text.
            department.SortNumber =int.Parse(txtSortNumber.Text);
            department.Remarks = txtRemarks.Text;
            // A saved department is always written back with Normal status.
            department.DepartmentStatus = (short)DepartmentStatusType.Normal;
            ProcessDepartmentModify processDepartment = new ProcessDepartmentModify();
            processDepartment.Department = department;
            processDepartment.Invoke();

            //重新加载框架页面            
            Response.Write("<script language='javascript'>parent.location.href='DepartmentalManagement.aspx'</script>");
        }
    }

    /// <summary>
    /// The department fails this check if any department lists it as its parent, or if
    /// ProcessEndUserFind finds a user in it.
    /// </summary>
    protected void isChildFind(object sender, ServerValidateEventArgs e)
    {
        Department department = new Department();
        department.ParentID = txtDepartmentID.Text;
        ProcessDepartmentChildFind findChild = new ProcessDepartmentChildFind();
        findChild.Department = department;
        findChild.Invoke();

        if (findChild.IsChildFind)
        { e.IsValid = false; return; }
        else
        {
            e.IsValid = true;
            #region 验证该部门下是否存在人员
            EndUser endUser = new EndUser();
            Department objdept = new Department();
            ProcessEndUserFind findEndUser = new ProcessEndUserFind();
            objdept.DepartmentID = txtDepartmentID.Text;
            endUser.Department = objdept;
            findEndUser.EndUser = endUser;
            findEndUser.Invoke();
            if (findEndUser.IsFound)
            {
                e.IsValid = false;
                return;
            }
            else
            {
                e.IsValid = true;
            }
            #endregion
        }
    }

    //验证上级部门赋值是否合理
    protected void isParentLicit(object sender, ServerValidateEventArgs e)
    {
        // A department chosen as its own parent is rejected at once.
        if (DropParentDepartment.SelectedValue == txtDepartmentID.Text)
        {
            e.IsValid = false;
            return;
        }
        else
        {
            //查找所有部门
            ProcessDepartmentFindAll allDepartmentFind = new ProcessDepartmentFindAll();
            allDepartmentFind.Invoke();

            DataSet ds = allDepartmentFind.ResultSet;
            if (ds.Tables[0].Rows.Count != 0)
            {
                e.IsValid = true;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each direct child of this department is checked: the choice fails if it is
                    // that child or, through CompareChild, any descendant of it. Example: with A
                    // over B over C, editing A and choosing C, B's row matches, B is not C, and
                    // CompareChild(ds, B, C) finds C and sets tFlag to 1, so IsValid becomes
                    // false.
                    if (dr["ParentID"].ToString() == txtDepartmentID.Text)
                    {
                        //说明子部门底下有父部门，则父部门选择下拉框中不应该出现子部门及其下的所有子部门，除非这个子部门已被删除
                        if (dr["DepartmentID"].ToString() == DropParentDepartment.SelectedValue)
                        {
                            e.IsValid = false;
                            return;
                        }
                        CompareChild(ds, dr["DepartmentID"].ToString(), DropParentDepartment.SelectedValue);

                        if (tFlag == 1)
                        {
                            e.IsValid = false;
                        }
                        else
                        {
                            e.IsValid = true;
                        }
                    }
                }
            }
            else
            {
                // An empty department table also rejects the choice.
                e.IsValid = false;
            }
        }
    }
    /// <summary>
    /// Depth-first search below parentid: every row whose ParentID matches is either the target,
    /// which sets tFlag to 1, or is searched in turn. The whole table is scanned at each level, so
    /// the work grows with row count times depth.
    /// </summary>
    private void CompareChild(DataSet ds, string parentid, string objectid)//目标对象，父部门的ID
    {
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (dr["ParentID"].ToString() == parentid)
            {
                if (dr["DepartmentID"].ToString() == objectid)
                {
                    tFlag = 1;
                }
                else
                {
                    CompareChild(ds, dr["DepartmentID"].ToString(), objectid);
                }
            }
        }
    }

    protected void btnNewDepartment_Click(object sender, EventArgs e)
    {
        // The current department id is passed as pid, so the add page starts the new department
        // under it.
        Response.Redirect("DepartmentAdd.aspx?pid=" + txtDepartmentID.Text);
    }

    protected void btnDeleteDepartment_Click(object sender, EventArgs e)
    {
        // Same rights bit as saving; the department is removed only when the page validates.
        if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0) return;
        if (IsValid)
        {
            //更新数据库中信息
            Department department = new Department();
            department.DepartmentID = txtDepartmentID.Text;
            ProcessDepartmentRemove processDepartment = new ProcessDepartmentRemove();
            processDepartment.Department = department;
            processDepartment.Invoke();

            //重新加载框架页面            
            Response.Write("<script language='javascript'>parent.location.href='DepartmentalManagement.aspx'</script>");
        }
    }

    protected void checkNameFormat(object sender, ServerValidateEventArgs e)
    {
        // The legality rule itself belongs to Functions.checkNameLegality2.
        e.IsValid = Functions.checkNameLegality2(txtDepartmentName.Text);
    }
}
