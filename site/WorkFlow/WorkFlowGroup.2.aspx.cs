/*
 * Lists the workflow form groups and sends the user to the group option page to create a group or
 * workflow. On the first request only, groups from the operational facade are rendered into
 * ulFormGroup; both buttons just redirect.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using Common;
using OfdalBC;
using FenlaNorMaker;
using FOAMaker;

public partial class WorkFlow_WorkFlowGroup : System.Web.UI.Page
{
    IFormFacade _formFacade;
    /// <summary>
    /// Assigned only through the setter below; LoadFormGroup calls it, so it must be set before the
    /// first page load.
    /// </summary>
    IOperationalFacade _operationalFacade;

    public IFormFacade FormFacade
    {
        set { _formFacade = value; }
    }


    public IOperationalFacade OperationalFacade
    {
        set { _operationalFacade = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip the reload and leave ulFormGroup as it was.
        if (!IsPostBack)
        {
            // 加载表单分组
            LoadFormGroup();
        }
    }

    /// <summary>
    /// 加载表单分组
    /// </summary>
    private void LoadFormGroup()
    {
        DataSet dsGroups = _operationalFacade.GetFormGroupsByWorkFlow(string.Empty, string.Empty);

        // Only the first table of the returned set is rendered.
        string _html = BizBase.GetGroupUL(dsGroups.Tables[0]);

        ulFormGroup.InnerHtml = _html;
    }

    /// <summary>
    /// 新建分组
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnNewGroup_Click(object sender, EventArgs e)
    {
        string url = "../WorkFlow/WorkFlowGroupOption.aspx?action=new";

        Response.Redirect(url);
    }

    /// <summary>
    /// 新建流程
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnNewWorkFlow_Click(object sender, EventArgs e)
    {
        //获取当前选中分组
        string groupid = string.Empty;

        // 新建分组
        if (string.IsNullOrEmpty(groupid))
        {
            // Without a selected group the user is sent to create a group, and return stops the
            // workflow redirect.
            btnNewGroup_Click(sender, e);
            return;
        }

        string url = "../WorkFlow/WorkFlowGroupOption.aspx?action=new&type=workflow";
        Response.Redirect(url);
    }

}
