/*
 * On first load this page works out the display language from the session, localizes its labels,
 * and fetches every workflow group. It then renders the groups as a list of links into
 * ulFormGroup. Each link opens WorkFlowList.aspx for that group's ID with the WaitForMe workflow
 * type, targeting the frmCommon frame. Postbacks skip all of this.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public class WorkFlow_NewWork : Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lblNewWork;
    protected Label lblWorkFlowGroups;
    protected HtmlGenericControl ulFormGroup;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int language;
            try
            {
                // If the session value is missing or is not a number, this line throws and the
                // catch falls back to Khmer.
                language = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                language = (int)Enu_Languages.Khmer;
            }

            UIMessageManager manager = UIMessageManager.getInstance();

            lblNewWork.Text = manager.get(language, "common.menu.NewWork");
            lblWorkFlowGroups.Text = manager.get(language, "common.workflow.WorkFlowGroup");

            string n = "";
            ProcessWorkFlowGroupFindAll all = new ProcessWorkFlowGroupFindAll();
            all.Invoke();

            DataSet ds = all.ResultSet;
            // With no groups, ulFormGroup keeps whatever markup the page declares.
            if (ds.Tables[0].Rows.Count != 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // SystemPreset must read as "True" or "False", otherwise bool.Parse throws;
                    // the preset group shows the localized "Ungrouped" caption instead of its
                    // stored name.
                    if ((bool.Parse(row["SystemPreset"].ToString())))
                    {
                        n += "<li><a href=" + @"WorkFlowList.aspx?id=" + row["WorkFlowGroupID"].ToString() + @"&type=" + ((int)Enu_WorkFlowType.WaitForMe).ToString()
                            + " target='frmCommon'>" + manager.get(language, "common.workflow.Ungrouped") + "</a></li>";
                    }
                    else
                    {
                        // The user-entered group name is HTML-encoded before it goes into the
                        // markup.
                        n += "<li><a href=" + @"WorkFlowList.aspx?id=" + row["WorkFlowGroupID"].ToString() + @"&type=" + ((int)Enu_WorkFlowType.WaitForMe).ToString()
                            + " target='frmCommon'>" + HttpUtility.HtmlEncode(row["WorkFlowGroupName"].ToString()) + "</a></li>";
                    }
                }

                ulFormGroup.InnerHtml = n;
            }
        }
    }
}
