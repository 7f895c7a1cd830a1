/*
 * Adds a form group from a page. On first load it localizes the labels, the button and the
 * validator message for the session language. On a valid save it creates a group with a fresh GUID
 * and passes it to ProcessFormGroupModify. It then writes a system log entry and sends the parent
 * frame back to FormGroup.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Operational;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class WorkFlow_FormGroupAdd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            short language;
            // Any failure, such as a missing session value or text outside the Int16 range, falls
            // back to language 3.
            try
            {
                language = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                language = 3;
            }
            UIMessageManager mgr = UIMessageManager.getInstance();

            lblAddFormGroup.Text = mgr.get(language, "common.workflow.AddFormGroup");
            lblFormGroupName.Text = mgr.get(language, "common.workflow.FormGroupName");

            btnSave.Text = mgr.get(language, "common.button.Save");
            valrFormGroupName.ErrorMessage = mgr.get(language, "common.message.FormGroupNameNeed");

        }        
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // When any page validator fails, nothing is created and the page is shown again.
        if (IsValid)
        {
            FormGroup group = new FormGroup();
            group.FormGroupID = Guid.NewGuid().ToString();
            group.FormGroupName = txtFormGroupName.Text;

            ProcessFormGroupModify process = new ProcessFormGroupModify();
            process.FormGroup = group;

            process.Invoke();

            SystemLogManager log = SystemLogManager.getInstance();
            // The group name goes into the log through StringProcessor.getSubStr, with 50 as its
            // length argument.
            log.AddLog("FORMGROUP_ACTION", "User " + Session["oaUserCode"].ToString() + " create form group :" + StringProcessor.getSubStr(group.FormGroupName, 50) + ".", Session["oaUserID"].ToString());
            Response.Write("<script language='javascript'>parent.location.href='FormGroup.aspx'</script>");
        }
    }
}
