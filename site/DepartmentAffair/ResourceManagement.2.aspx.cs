using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class DepartmentAffair_ResourceManagement : System.Web.UI.Page
{
    #region Load Events
    /// <summary>
    /// Page load for Manage resource. Bind the combobox for resources.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Combos are filled only on first load, because view state keeps their items across
        // postbacks and refilling would duplicate them.
        if (!IsPostBack)
        {
            #region Bind the combobox, set the default value of the combobox

            //Bind the combobox for departments
            DepartmentAffair_ResourceManagementBLL.BindDropDepartment(dropDepartment);

            //Bind the combobox for reousrce category
            DepartmentAffair_ResourceManagementBLL.BindCategory(dropResourceCategory);

            //Set the default value of the combobox for resource's use situation
            dropUseSituation.Items.Add("");
            // The empty first entry leaves the status filter unset. The texts must match the
            // values the query compares against.
            dropUseSituation.Items.Add("Idle");
            dropUseSituation.Items.Add("Using");
            dropUseSituation.Items.Add("Repair");
            dropUseSituation.Items.Add("Scrap");

            //Default query conditions and display them
            DepartmentAffair_ResourceManagementBLL.GetDefaultQueryCond(this);
            // Query conditions are filled before they are displayed, so the label shows the
            // defaults.
            lblQueryConditions.Text = DepartmentAffair_ResourceManagementBLL
                                    .DisplayQueryConditions(this, null);

            #endregion
        }
    }

    /// <summary>
    /// Pageload for modification 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void frmTabContainer_Load(object sender, EventArgs e)
    {
        // This handler runs on every request, postbacks included, so the grid is rebound each time
        // the frame container loads.
        DepartmentAffair_ResourceManagementBLL.BindGridView(this);
    }

    #endregion

    #region Function buttons event
    /// <summary>
    /// Display the information after querying
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        //Query the data from database and display it
        DepartmentAffair_ResourceManagementBLL.BindGridView(this);

        //Display the query conditions into the label
        lblQueryConditions.Text = DepartmentAffair_ResourceManagementBLL.DisplayQueryConditions(this, null);
    }

    #endregion

    #region Gridview events
    /// <summary>
    /// When pageindex is changing in the gridtview(resource),bind it again
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewResource_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index is set before rebinding so that BindGridView renders the requested page.
        this.gridviewResource.PageIndex = e.NewPageIndex;
        DepartmentAffair_ResourceManagementBLL.BindGridView(this);
    }

    /// <summary>
    ///  set the specified value of the cell according to the current claim's state
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewResource_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header, footer and pager rows carry no resource DataItem, so only data rows are handled.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            GridView gridView = (GridView)sender;

            //Delete button need confirm dialog
            ((ImageButton)e.Row.FindControl("lbtnDeleteResource")).Attributes.Add("onclick", "javascript:return confirm('是否删除？')");

            // The bound source must yield DataAccess.resource items, or this cast throws. A
            // non-null us_id marks a resource held by a claimant; such rows get an alert in place
            // of the delete confirmation.
            ExtendedITLServicePlatform.DataAccess.resource dbResource = (ExtendedITLServicePlatform.DataAccess.resource)e.Row.DataItem;

            //Disable delete button if resource is using by claim
            if (dbResource.us_id != null)
            {
                ((ImageButton)e.Row.FindControl("lbtnDeleteResource")).OnClientClick = "";
                ((ImageButton)e.Row.FindControl("lbtnDeleteResource")).Attributes.Add("onclick", "javascript:alert('资源正由申领人使用！不能删除'); return false;");
            }
        }
    }

    /// <summary>
    /// Command for gridview's rows：show the exist information according to the key from database
    /// Action for clicking the record(row)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridViewResource_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // "Click" must match the CommandName set on the row's button in the grid template.
        if (e.CommandName == "Click")
        {
            string resourceId = e.CommandArgument.ToString();
            ExtendedITLServicePlatform.Business.resource resource = new ExtendedITLServicePlatform.Business.resource();
            //Get resource information from database by Id
            try
            {
                resource = ExtendedITLServicePlatform.Business.resource.Instance();

                ExtendedITLServicePlatform.DataAccess.resource dbResource = resource.GetResourceByResourceId(resourceId);
            //Read the information into textboxs, comboboxs ,etc.
                TabContainer1.ActiveTabIndex = 1;

                if (dbResource != null)
                {
                    // The details frame is pointed at the id read back from the database, not at
                    // the raw command argument.
                    frmTabContainer.Attributes["src"] = "ResourceInfo.aspx?id=" + dbResource.id;
                }

                //If the record is deleted by others when modification
                else
                {
                    // The script runs when the page renders after this postback.
                    ltlAlertTip.Text = "<script language='javascript'>" +
                                       "     alert('此条记录已经被删除！')" +
                                       "</script>";

                    // Rerunning the query removes the vanished record from the list.
                    btnOK_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
    #endregion

    protected void TabContainer1_ActiveTabChanged(object sender, EventArgs e)
    {
        switch (TabContainer1.ActiveTabIndex)
        {
            case 0:
                // Returning to the list reruns the query so changes saved in the other tabs show
                // up.
                btnOK_Click(null, null);
                break;
            case 2:
                // The new-resource frame is reloaded on each visit so it always opens as a blank
                // form.
                frmTabContainer2.Attributes["src"] = "ResourceEdit.aspx";
                break;
            default:
                break;
        }
    }
}
