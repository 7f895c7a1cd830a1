/*
 * Edits a single resource record. On first load it reads a resource id from the query string and
 * either fills the form from the resource service's dataset or prepares empty dropdowns with the
 * current session user as creator. The button handlers save (insert when the id is zero, otherwise
 * update), delete, lend or return the resource, or pass its id through Session to the maintenance
 * and repair pages. Most handlers end by redirecting with hidTitle and hidMessage in the query
 * string, which topMessageControl reads back on the next fresh load to show the outcome.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FenlaNor.Operational.Service;
using FenlaNor.Operational.Entity;
using FenlaNor.Operational.Service.Rights;
using FenlaNor.Common;
using System.Data;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational.ServiceFactory.Rights;

public partial class DepartmentAffair_ResourceEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on a fresh request, including the redirects the handlers issue. On postbacks
        // the form is not reloaded, so the values the user typed reach the click handlers
        // unchanged.
        if (!IsPostBack)
        {

            // Runs before the data is loaded so that any title and message passed by a previous
            // redirect are shown on this load.
            topMessageControl();
            //  *得到资源相关信息
            getResourceInfo();
             
        }
    }

    /// <summary>
    /// SERVERSIDE VALIDATION 校验文书分类下拉
    /// </summary>
    /// <param name="source"></param>
    /// <param name="args"></param>
    protected void checkCategory(object source, ServerValidateEventArgs args)
    {
        // "-1" is the value of the placeholder item added by InitResourceCategory, so this case
        // means no real category was chosen.
        if (dropResourceCategory.SelectedValue == "-1")
        {
            valxResourceCategory.ErrorMessage = ConstMessage.MESSAGE_COMBO_NOT_SELECTED;
            args.IsValid = false;
        }
        else
        {
            args.IsValid = true;
        }
    }

    /// <summary>
    /// 顶部控制消息
    /// </summary>
    private void topMessageControl()
    {
        hidYes.Value = ConstMessage.MESSAGE_YES;
        hidNo.Value = ConstMessage.MESSAGE_NO;
        // Both fields start hidden. They become visible only when a non-empty message arrives in
        // the query string; a title on its own shows nothing.
        hidTitle.Visible = false;
        hidMessage.Visible = false;
        hidTitle.Value = QueryString.getValue("hidTitle");
        hidMessage.Value = QueryString.getValue("hidMessage");
        if (hidMessage.Value != "")
        {
            hidTitle.Visible = true;
            hidMessage.Visible = true;
        }
    }

    /// <summary>
    /// 得到资源相关信息
    /// </summary>
    private void getResourceInfo()
    {
        //获得资源id
        string resourceId = QueryString.getInt("hidResourceID").ToString();
        // An id of "0" (or empty) takes the else branch and prepares a new record. Any other id is
        // loaded from the service.
        if (resourceId != "" && resourceId != "0")
        {
            //  1.得到状态负责人批注记录 带出数据
            DataSet setDataInfo = IOC.Resolve<IResourceService>().searchresourceByResourceID(resourceId);

            //  （1）填充资源首部内容
            hidResourceID.Value = setDataInfo.Tables[0].Rows[0]["FOREIGN_ID"].ToString();

            txtResourceCode.Text = setDataInfo.Tables[0].Rows[0]["RESOURCE_CODE"].ToString();
            txtResourceName.Text = setDataInfo.Tables[0].Rows[0]["RESOURCE_NAME"].ToString();

            //  部门初始化加载
            InitDepartent();
            // The department list is built before SelectedValue is assigned, because the matching
            // item must already exist for the selection to apply. The category and use-situation
            // lists below follow the same order.
            dropDepartment.SelectedValue = setDataInfo.Tables[0].Rows[0]["DEPARTMENT_ID"].ToString();

            //  资源类型初始化设置
            InitResourceCategory();
            dropResourceCategory.SelectedValue = setDataInfo.Tables[0].Rows[0]["RESOURCECATEGORY_ID"].ToString();

            //  //资源使用情况初始化加载
            InitUseSituation();
            dropUseSituation.SelectedValue = setDataInfo.Tables[0].Rows[0]["USESITUATION_ID"].ToString();
            // The lent flag is stored as label text: "借出" when CheckBool is true, "在库" otherwise.
            // btnSave_Click and btnDelete_Click later compare against "借出", so this text is what
            // carries the lent state.
            lblBeLentValue.Text = NumberOperateUtil.CheckBool(setDataInfo.Tables[0].Rows[0]["IS_BELENT"].ToString()) ? "借出" : "在库";

            txtRemark.Text = setDataInfo.Tables[0].Rows[0]["REMARK"].ToString();

            // lblCreatorValue is read back as CREATE_BY in btnSave_Click. In new mode the else
            // branch fills it from the session user instead.
            lblCreatorValue.Text = setDataInfo.Tables[0].Rows[0]["CREATE_BY"].ToString();
            lblModifierValue.Text = setDataInfo.Tables[0].Rows[0]["UPDATE_BY"].ToString();
        }
        else
        {
            //仅登记部门第一次初始化加载
            InitDepartent();
            //仅登记资源类型第一次初始化设置
            InitResourceCategory();
            //仅登记资源使用情况首次初始加载
            InitUseSituation();
            //设置新建人
            lblCreatorValue.Text = ((EmployeeInfo)Session["EmployeeInfo"]).UserCode;
        }
    }

    //仅登记部门第一次初始化加载
    private void InitDepartent()
    {
        // Clears any existing items first, so repeated calls do not stack a second placeholder,
        // then adds the "-1" placeholder that the "-1" checks treat as "not selected".
        dropDepartment.Items.Clear();
        dropDepartment.Items.Add(new ListItem(ConstMessage.MESSAGE_PLEASE_SELECT, "-1"));
        dropDepartment.DataTextField = "DEPARTMENT_NAME";
        dropDepartment.DataValueField = "DEPARTMENT_ID";
        dropDepartment.DataSource = IOC.Resolve<IBaseService>().InitDepartent(null);
        dropDepartment.DataBind();
    }
    //仅登记资源类型第一次初始化设置
    private void InitResourceCategory()
    {
        dropResourceCategory.Items.Clear();
        dropResourceCategory.Items.Add(new ListItem(ConstMessage.MESSAGE_PLEASE_SELECT, "-1"));
        dropResourceCategory.DataTextField = "DICTIONARY_NAME";
        dropResourceCategory.DataValueField = "DICTIONARY_ID";
        // The dictionary key chooses which group of dictionary entries fills this list.
        // InitUseSituation binds the same columns but uses a different key.
        dropResourceCategory.DataSource = IOC.Resolve<IBaseService>().InitBaseDictionary("BCBG_ZYGL_ZYLX");
        dropResourceCategory.DataBind();
    }
    //资源使用情况初始化加载
    private void InitUseSituation()
    {
        dropUseSituation.Items.Clear();
        dropUseSituation.Items.Add(new ListItem(ConstMessage.MESSAGE_PLEASE_SELECT, "-1"));
        dropUseSituation.DataTextField = "DICTIONARY_NAME";
        dropUseSituation.DataValueField = "DICTIONARY_ID";
        dropUseSituation.DataSource = IOC.Resolve<IBaseService>().InitBaseDictionary("BCBG_ZYGL_ZYSYQK");
        dropUseSituation.DataBind();
    }


    /// <summary>
    /// 关闭按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnClose_Click(object sender, EventArgs e)
    {
        //返回到列表

        Response.Redirect("ResourceRegister.aspx", true);
    }

    /// <summary>
    /// 保存按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        ResourceEntity entity = new ResourceEntity();
        // The id comes from the query string, not from hidResourceID. A page opened without an id
        // therefore gives 0 and inserts a new record.
        entity.FOREIGN_ID = QueryString.getInt("hidResourceID");
        entity.RESOURCE_CODE = txtResourceCode.Text;
        entity.RESOURCE_NAME = txtResourceName.Text;
        entity.DEPARTMENT_ID = ValueConvert.ToInt(dropDepartment.SelectedValue);
        entity.RESOURCECATEGORY_ID = ValueConvert.ToInt(dropResourceCategory.SelectedValue);
        entity.USESITUATION_ID = ValueConvert.ToInt(dropUseSituation.SelectedValue);
        // Rebuilt from the label text: "借出" gives 1 and anything else, such as "在库", gives 0.
        entity.IS_BELENT = (lblBeLentValue.Text == "借出") ? 1 : 0;
        entity.REMARK = txtRemark.Text;
        entity.CREATE_BY = lblCreatorValue.Text;

        // Zero means insert, which requires the resource code to be unique. A non-zero id updates
        // the record in place without any code check.
        if (entity.FOREIGN_ID == 0)
        {
            //新建 /*重复性校验*/
            List<ResourceEntity> resourceList = IOC.Resolve<IResourceService>().GetResourceList(new ResourceEntity());
            // Compares the new code with every existing resource code using exact, case-sensitive
            // string equality.
            foreach (ResourceEntity old in resourceList)
            {
                if (entity.RESOURCE_CODE == old.RESOURCE_CODE)
                {
                    hidTitle.Value = ConstMessage.MESSAGE_SORRY;
                    hidMessage.Value = ConstMessage.MESSAGE_REPEATED_VERIFICATION2 + ":资源编码=" + txtResourceCode.Text;

                    // Redirect with endResponse true stops the request at the first match, so
                    // AddResource below is never reached. Because hidResourceID is not passed, the
                    // page reloads in new mode showing the error.
                    Response.Redirect("ResourceEdit.aspx?" +
                                           "&hidTitle=" + hidTitle.Value +
                                              "&hidMessage=" + hidMessage.Value, true);
                }
            }
            //重复性校验存在时，不再新建
            IOC.Resolve<IResourceService>().AddResource(entity);

            // The title and message set here are carried to ResourceRegister.aspx through the
            // query string by the redirect at the end of the method.
            hidTitle.Value = ConstMessage.MESSAGE_START;
            hidMessage.Value = ConstMessage.MESSAGE_SUCCESSFUL_ADD;
        }
        else
        {
            //更新   
            entity.UPDATE_BY = ((EmployeeInfo)Session["EmployeeInfo"]).UserCode;
            // UPDATE_BY is set only on this branch, from the session user, so inserts leave it
            // unset.
            IOC.Resolve<IResourceService>().UpdateResource(entity);
            hidTitle.Value = ConstMessage.MESSAGE_START;
            hidMessage.Value = ConstMessage.MESSAGE_SUCCESSFUL_UPDATE;

        }
        Response.Redirect("ResourceRegister.aspx?" +
                      "&hidTitle=" + hidTitle.Value +
                         "&hidMessage=" + hidMessage.Value, true);
    }

    /// <summary>
    /// 删除按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnDelete_Click(object sender, EventArgs e)
    {

        // A resource whose label reads "借出" (lent) is not deleted. The user is sent back to the
        // same record with an error message instead.
        if (lblBeLentValue.Text == "借出")
        {
            hidTitle.Value = ConstMessage.MESSAGE_SORRY;
            hidMessage.Value = ConstMessage.MESSAGE_REPEATED_VERIFICATION2 + ":资源被借用不允许删除";

            // hidResourceID is passed so that the reloaded page shows the same record together
            // with the error.
            Response.Redirect("ResourceEdit.aspx?" +
                                   "&hidTitle=" + hidTitle.Value +
                                      "&hidMessage=" + hidMessage.Value +
                                             "&hidResourceID=" + hidResourceID.Value, true);
        }

        // The id comes from the hidden field that getResourceInfo filled from FOREIGN_ID.
        int fORIGN_ID = ValueConvert.ToInt(hidResourceID.Value);
        //删除资源
        IOC.Resolve<IResourceService>().DeleteResource(fORIGN_ID);

        hidTitle.Value = ConstMessage.MESSAGE_START;
        hidMessage.Value = ConstMessage.MESSAGE_SUCCESSFUL_DELETE;

        Response.Redirect("ResourceRegister.aspx?" +
                      "&hidTitle=" + hidTitle.Value +
                         "&hidMessage=" + hidMessage.Value, true);

    }

    /// <summary>
    /// 借出按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnBorrow_Click(object sender, EventArgs e)
    {
        //借出资源
        string resourceID = QueryString.getInt("hidResourceID").ToString();
        //状态负责人 业务流程实体初始化
        ResourceRegistrationEntity entity = new ResourceRegistrationEntity();

        //  业务基本信息
        entity.RESOURCE_ID = ValueConvert.ToInt(resourceID);
        // REMARK is sent as an empty string and the borrower is the current session user.
        entity.REMARK = "";
        entity.CREATE_BY = ((EmployeeInfo)Session["EmployeeInfo"]).UserCode;

        // Any flag other than 0 is reported with the "sorry" message. The record itself is changed
        // only inside the service.
        int flag = IOC.Resolve<IResourceService>().Borrow(entity);
        // 0可借用   1 不能借用
        if (flag == 0)
        {
            hidTitle.Value = ConstMessage.MESSAGE_START;
            hidMessage.Value = ConstMessage.MESSAGE_SUCCESSFUL_ADD;
        }
        else
        {
            hidTitle.Value = ConstMessage.MESSAGE_SORRY;
            hidMessage.Value = ConstMessage.MESSAGE_SORRY_REPEATE;
        }

        // Redirecting to the same record reloads it, so lblBeLentValue shows the lending state
        // returned by the service.
        Response.Redirect("ResourceEdit.aspx?" +
                       "&hidTitle=" + hidTitle.Value +
                          "&hidMessage=" + hidMessage.Value +
                                 "&hidResourceID=" + resourceID, true);

    }

    /// <summary>
    /// 归还按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnGiveBack_OnClick(object sender, EventArgs e)
    {
        //获得资源id
        string resourceID = QueryString.getInt("hidResourceID").ToString();

        //资源借出记录信息初始化
        ResourceRegistrationEntity entity = new ResourceRegistrationEntity();
        entity.RESOURCE_ID = ValueConvert.ToInt(resourceID);
        entity.UPDATE_BY = ((EmployeeInfo)Session["EmployeeInfo"]).UserCode;

        // The same flag convention as Borrow applies: 0 is success, and any other value shows the
        // denial message.
        int flag = IOC.Resolve<IResourceService>().GiveBack(entity);

        if (flag == 0)
        {
            hidTitle.Value = ConstMessage.MESSAGE_START;
            hidMessage.Value = ConstMessage.MESSAGE_SUCCESSFUL_UPDATE;
        }
        else
        {
            hidTitle.Value = ConstMessage.MESSAGE_SORRY;
            hidMessage.Value = ConstMessage.MESSAGE_SORRY_DENIAL;
        }

        Response.Redirect("ResourceEdit.aspx?" +
                      "&hidTitle=" + hidTitle.Value +
                         "&hidMessage=" + hidMessage.Value +
                                "&hidResourceID=" + resourceID, true);
    }

    /// <summary>
    /// 统计按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnStatictis_OnClick(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// 去maint页面
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnMaint_Click(object sender, EventArgs e)
    {
        // The id is handed to the maintenance page through Session rather than the query string.
        // The one-argument Redirect also ends the current response.
        int resourceID = ValueConvert.ToInt(hidResourceID.Value);

        //来这个页面的时候弹出，离开这个页面的时候消失

        Session["hidResourceID"] = resourceID;

        Response.Redirect("/DepartmentAffair/Maint/Maint.aspx");
    }

    /// <summary>
    /// 去repair页面
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnRepair_Click(object sender, EventArgs e)
    {
        // Same hand-off as btnMaint_Click, but to the repair page.
        int resourceID = ValueConvert.ToInt(hidResourceID.Value);

        //来这个页面的时候弹出，离开这个页面的时候消失

        Session["hidResourceID"] = resourceID;

        Response.Redirect("/DepartmentAffair/Repair/Repair.aspx");
    }



    /// <summary>
    /// 数据行的数据绑定
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewResourceRegistration_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        // Only data rows are numbered; header, footer and pager rows are skipped.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Numbering continues across pages. For example, PageIndex 2, PageSize 10 and RowIndex
            // 3 give 2*10+3+1 = 24, shown as "24.".
            e.Row.Cells[0].Text = (((GridView)sender).PageIndex * ((GridView)sender).PageSize + e.Row.RowIndex + 1).ToString() + ".";
        }

    }


}
