/*
 * Handles the server side of a department edit page: saving a new department, moving an existing
 * one under another parent, updating one in place, deleting one, and redirecting to create a child
 * department. The save button runs page validation first, then picks a branch from two inputs:
 * whether the department id textbox is empty, and whether the parent dropdown value is zero.
 * Department codes are built by appending a numeric suffix to the parent's code, and the
 * descendant check depends on that prefix structure. Each helper creates its own DepartmentManager
 * and rethrows LarkDataOperationException as LarkOperationException carrying only the message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using FenlaNor.Permission;
using FenlaNor.Common.Common;
using FenlaNor.Common.Database;
using FenlaNor.Common.Model;
using FenlaNor.Operational.ClassesManagement;
using FenlaNor.Operational.Managers;

public partial class Administration_DepartmentDetails : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }

    #region class "Department" delimitor.

    // PROCESS.

    /// <summary>
    /// 基础功能之一：为表示层的"保存并退出"按钮提供"保存用户编辑结果"功能。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSaveModify_Click(object sender, EventArgs e)
    {
        // "保存并退出"功能分成三种情形：
        //   情况1）为"新部门"的修改保存。
        //   情况2）为已有部门的修改保存，并且该保存为新的上级部门。
        //   情况3）为已有部门的修改保存，但上级部门不发生改变。

        if (!Page.IsValid)
        {
            // If any server validator on the page failed, nothing is saved and the window stays
            // open.
            return;
        }

        // An empty id means the record has never been stored; constructDepartment turns that empty
        // id into 0.
        if (txtDepartmentID.Text.Trim().Length == 0)
        {
            // 情况1）为"新部门"的修改保存。
            saveNewDepartment();
        }
        else
        {
            // Only the value 0 means "keep the current parent". Any nonzero value goes through
            // changeParentDepartment, even one equal to the current parent, and that path rebuilds
            // the code and sort number.
            if (Convert.ToInt32(DropParentDepartment.SelectedItem.Value) != 0)
            {
                // 情况2）为已有部门的修改保存，并且该保存为新的上级部门。
                changeParentDepartment();
            }
            else
            {
                // 情况3）为已有部门的修改保存，但上级部门不发生改变。
                saveModifications();
            }
        }

        try
        {
            SubCompanyManager scManager = new SubCompanyManager();
            string allDepartmentsDescribedByXMLNoForNow = scManager.GetOAPermissionDefinition(((SubCompany)Session[SessionName.CURRENT_SUBCOMPANY]).SubCompanyId);
        }
        catch { }

        // 保存完毕后，在"确定"或"取消"后返回上级界面。
        Page.RegisterStartupScript("", "<script language='javascript'>window.close();</script>");
    }

    /// <summary>
    /// 基础功能之二：为表示层的"新增下级部门"按钮提供"新增下级部门"功能。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnNewDepartment_Click(object sender, EventArgs e)
    {
        // 本按钮适用于已经创建了上级部门的操作。

        // 取出表示层的取值，并封装成业务实体对象。
        DepartmentEntity department = constructDepartment();

        // 传递请求值，指出新建部门的上级部门信息。
        Response.Redirect("DepartmentDetails.aspx?departmentId=" + department.DepartmentID + "#!DepartmentEntity="
            + serializeIntoUrl(department), true);
    }

    /// <summary>
    /// 基础功能之三：为表示层的"删除部门"按钮提供"删除部门"功能。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnDeleteDepartment_Click(object sender, EventArgs e)
    {
        // 本方法专门针对以经创建的部门，在将其删除（即设置该标记change_type）的同时，
        // 将其下的所有内容与它脱离。但此种脱离只是临时保存，如果其上级部门
        // 没有保存此次脱离操作，则取消所有脱离操作。也就是所采用的是定时保存
        // 的办法。

        DepartmentManager manager = new DepartmentManager();
        // The id textbox must hold an integer here, because Convert.ToInt32 throws on an empty or
        // non-numeric value. All children are detached before the department itself is flagged.
        manager.ReleaseDepartmentChildAll(Convert.ToInt32(txtDepartmentID.Text.Trim()));


        // The entity is rebuilt from the form values and written through the same update call used
        // for edits; only the DELETE change type marks it as removed.
        DepartmentEntity department = constructDepartment();
        department.ChangeType = OperationType.DELETE;
        manager.UpdateDepartmentAndDepartmentHistory(department);
        Page.RegisterStartupScript("", "<script language='javascript'>window.close();</script>");
    }

    #endregion

    #region class "Department" delimitor.

    // PROCESS.

    /// <summary>
    /// 针对"保存并退出"功能之1：为新增加的部门指定上级部门。
    /// </summary>
    private void saveNewDepartment()
    {
        DepartmentEntity department = constructDepartment();
        department.ChangeType = OperationType.ADD;
        // A dropdown value of 0 makes the new department a top-level one.
        department.DepartmentParent = Convert.ToInt32(DropParentDepartment.SelectedItem.Value);

        // 保存修改结果。
        DepartmentManager manager = new DepartmentManager();
        try
        {
            // The current highest child code under the chosen parent is used both to build the new
            // code and as an argument to the insert.
            int currentMaxCode = manager.GetSubDepartmentMaxCode(department.DepartmentParent);
            // For a top-level department the prefix is the entity's own DepartmentParentCode,
            // which this method never sets from the form. Otherwise it is the stored parent's
            // code. Example: parent code "01" with max 3 gives "0104".
            department.DepartmentCode = this.generateDepartmentCode(
                department.DepartmentParent == 0 ? department.DepartmentParentCode
                    : manager.GetByKey(department.DepartmentParent).DepartmentCode, currentMaxCode);
            manager.InsertDepartmentAndDepartmentHistory(department, currentMaxCode);
        }
        catch (LarkDataOperationException operationException)
        {
            // Only the message is carried into the new exception; the original exception object is
            // not passed on.
            throw new LarkOperationException(operationException.Message);
        }
    }

    /// <summary>
    /// 针对"保存并退出"功能之2：为已有部门指定新的上级部门。
    /// </summary>
    private void changeParentDepartment()
    {
        // 取出该部门的原有信息。
        DepartmentManager detailsManager = new DepartmentManager();
        // The stored record is loaded so that fields the form does not show keep their saved
        // values.
        DepartmentEntity departmentToChangeParent = detailsManager.GetByKey(
            Convert.ToInt32(txtDepartmentID.Text.Trim()));

        // 发生改变的仅有部门说明字段，部门名称字段，部门上级编号字段和部门编号字段。
        departmentToChangeParent.DepartmentName = txtDepartmentName.Text.Trim();
        departmentToChangeParent.Remarks = txtRemarks.Text.ToString();
        departmentToChangeParent.DepartmentParent =
            Convert.ToInt32(DropParentDepartment.SelectedItem.Value);
        departmentToChangeParent.ChangeType = OperationType.CHANGE_PARENT;

        DepartmentManager manager = new DepartmentManager();
        try
        {
            DepartmentEntity originalParent = manager.GetByKey(
                departmentToChangeParent.DepartmentParent);

            // 取出新的父部门的信息。
            DepartmentEntity newParent = manager.GetByKey(
                Convert.ToInt32(DropParentDepartment.SelectedItem.Value));

            // The moved department takes the current maximum sort number among the new parent's
            // children, used as is.
            departmentToChangeParent.SortNumber = manager.GetSubDepartmentMaxSort(
                newParent.DepartmentID);

            // The code is rebuilt under the new parent, so its prefix now follows that parent. The
            // codes of this department's children are not changed here.
            int currentMaxCode = manager.GetSubDepartmentMaxCode(newParent.DepartmentID);
            departmentToChangeParent.DepartmentCode = this.generateDepartmentCode(
                newParent.DepartmentCode, currentMaxCode);

            manager.UpdateDepartmentAndDepartmentHistory(departmentToChangeParent);
        }
        catch (LarkDataOperationException operationException)
        {
            throw new LarkOperationException(operationException.Message);
        }
    }

    /// <summary>
    /// 针对"保存并退出"功能之3：完成已部门的信息修改和内容修改。
    /// </summary>
    private void saveModifications()
    {
        // Only the id, name, sort number and remarks come from the form. The parent and code are
        // not set on this entity before the update.
        DepartmentEntity department = constructDepartment();
        department.ChangeType = OperationType.CHANGE; // 已有部门的修改功能。

        // 保存修改结果。
        DepartmentManager manager = new DepartmentManager();
        try
        {
            manager.UpdateDepartmentAndDepartmentHistory(department);
        }
        catch (LarkDataOperationException operationException)
        {
            throw new LarkOperationException(operationException.Message);
        }
    }

    /// <summary>
    /// 工具方法：用于生成部门编号.
    /// </summary>
    /// <param name="departmentParentCode">部门上级编号.</param>
    /// <param name="currentMaxCode">该部门下的当前的最大部门编号.</param>
    /// <returns>返回当前部门编号.</returns>
    private string generateDepartmentCode(string departmentParentCode, int currentMaxCode)
    {
        // The suffix is the maximum plus one, and only a single digit is padded. For example, 0
        // gives "01", 9 gives "10", and 99 gives "100", a three-digit suffix.
        string maxCodeInString = (currentMaxCode + 1).ToString();

        if (maxCodeInString.Length == 1)
        {
            maxCodeInString = "0" + maxCodeInString;
        }

        return departmentParentCode + maxCodeInString;
    }

    /// <summary>
    /// 工具方法：从表示层HTML界面封装"部门类"的业务实体对象.
    /// </summary>
    /// <returns>封装好的业务实体对象.</returns>
    private DepartmentEntity constructDepartment()
    {
        // The sort number textbox must parse as an integer or Convert.ToInt32 throws. Remarks are
        // kept untrimmed, unlike the other fields.
        return new DepartmentEntity(
            txtDepartmentID.Text.Trim().Length == 0 ? 0 : Convert.ToInt32(txtDepartmentID.Text.Trim()),
            txtDepartmentName.Text.Trim(),
            Convert.ToInt32(txtSortNumber.Text.Trim()),
            txtRemarks.Text.ToString());
    }

    #endregion

    /// <summary>
    /// Counts characters after trimming, so a Chinese character and a letter each count as one. A
    /// name of 101 characters fails.
    /// </summary>
    protected void checkNameFormat(object sender, ServerValidateEventArgs e)
    {
        // department_name最大长度为100个汉字或字母。
        e.IsValid = true;
        if (txtDepartmentName.Text.Trim().Length > 100)
        {
            e.IsValid = false;
        }
    }

    /// <summary>
    /// The checks run in order, and the first match wins. Choosing "no change" (0) or the current
    /// parent is accepted before the self and descendant tests run.
    /// </summary>
    protected void isParentLicit(object sender, ServerValidateEventArgs e)
    {
        // "部门自身与部门上级关系的逻辑检验"。

        if (txtDepartmentID.Text.Trim().Length == 0)
        {
            // 本情况适用于"非新部门"的上级部门的重新选择和上级部门的保存。
            e.IsValid = true;
            return;
        }

        e.IsValid = true;
        DepartmentManager manager = new DepartmentManager();
        // The stored record supplies the current parent id used for comparison in the second case
        // below.
        DepartmentEntity department = manager.GetByKey(Convert.ToInt32(txtDepartmentID.Text.Trim()));
        if (Convert.ToInt32(DropParentDepartment.SelectedItem.Value) == 0)
        {
            // 情况1）部门之前在自身切换上级部门，放弃自身切换上级部门，在此保存。
            e.IsValid = true;
        }
        else if (DropParentDepartment.SelectedItem.Value.ToString() ==
            department.DepartmentParent.ToString())
        {
            // 情况2）部门之前在自身切换上级部门，采用自身原有的上级部门，在此保存。
            e.IsValid = true;
        }
        else if (Convert.ToInt32(txtDepartmentID.Text.Trim()) ==
            Convert.ToInt32(DropParentDepartment.SelectedItem.Value))
        {
            // 情况3）自身不能作为自身的下级部门。
            e.IsValid = false;
        }
        else if (this.isUnderDepartment(
            Convert.ToInt32(txtDepartmentID.Text.Trim()),
            Convert.ToInt32(DropParentDepartment.SelectedItem.Value)))
        {
            // 情况4）下级部门不能作为自身的上级部门。
            e.IsValid = false;
        }
    }

    /// <summary>
    /// Despite its wording, this check fails only when the stored record of an existing department
    /// already has ChangeType DELETE. Having children or members is not examined here.
    /// </summary>
    protected void isChildFind(object sender, ServerValidateEventArgs e)
    {
        // "某部门是否包含下属部门和成员"的逻辑检验。

        if (txtDepartmentID.Text.Trim().Length == 0)
        {
            // 情况1）本情况出现于"引发btnNewDepartment_Click"功能时，
            // 在此时判断"是否尚未"保存本次部门的信息，呼出此函数。

            e.IsValid = true;
        }
        else
        {
            // 情况2）对与"已经修改上级部门"的部门进行自动保存的吮吸而时。

            e.IsValid = true;
            DepartmentManager manager = new DepartmentManager();
            DepartmentEntity department = manager.GetByKey(Convert.ToInt32(txtDepartmentID.Text.Trim()));
            // A department already flagged as deleted cannot pass this validator, so saving it is
            // blocked.
            if (OperationType.DELETE.Equals(department.ChangeType))
            {
                e.IsValid = false;
            }
        }
    }

    #region class "Tools" delimitor.

    /// <summary>
    /// 工具方法：判断部门自身和其上级部门是否存在"子孙部门"的关系。
    /// </summary>
    /// <param name="departmentChild">本部门的编号.</param>
    /// <param name="departmentParent">作为本部门上级部门的编号.</param>
    /// <returns>true: 部门上级部门是部门自身的"子孙部门"。false: 否则。</returns>
    private bool isUnderDepartment(int departmentChild, int departmentParent)
    {
        // true: 部门上级部门是部门自身的"子孙部门"。
        // false: 否则。

        // (departmentChild != 0):
        // 部门自身的"父子关系"没有改变过，先查关系。
        // (departmentParen != 0):
        // 向上级部门选择"无"，背后的逻辑是将内容移动到最大一级的部门，
        // 此时java script将采用departmentChild的值,避免出现０，出此情形。
        DepartmentManager manager = new DepartmentManager();
        // The child is looked up even when departmentParent is 0. In that case the method returns
        // false without comparing codes.
        DepartmentEntity department = manager.GetByKey(departmentChild);
        if (departmentParent != 0)
        {
            string departmentCode = department.DepartmentCode;
            string departmentParentCode = manager.GetByKey(departmentParent).DepartmentCode;
            // If the candidate parent's code is shorter than this department's code, it cannot
            // start with it, so the result is false.
            if (departmentParentCode.Length >= departmentCode.Length)
            {
                // Takes the leading part of the candidate parent's code, as long as this
                // department's code. Example: own code "01" and candidate "0103" give "01", which
                // matches, so the result is true. A candidate of "0201" gives "02", so the result
                // is false.
                string aBasis = departmentParentCode.Substring(0, departmentCode.Length);

                // Codes of equal length are compared whole, so the department itself would also
                // match. The caller rules out the self case earlier.
                if (departmentCode.Equals(aBasis))
                {
                    return true;
                }
            }
        }

        return false;
    }

    #endregion

}
