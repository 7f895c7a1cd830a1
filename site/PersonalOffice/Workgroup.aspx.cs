/*
 * Lists the workgroups owned by the signed-in user in a grid whose columns are built in code, or
 * shows a not-found message when there are none. Page_Load does this only on the first request and
 * calls GridViewInit before binding, since the grid generates no columns itself.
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
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using FenlaNor.Operational;
public partial class PersonalOffice_Workgroup : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int currentLanguage;
            try
            {
                // Any failure, including a missing session value, falls back to language 3.
                currentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLanguage = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblNewGroup.Text=uiMsg.get(currentLanguage,"common.mail.NewWorkgroup");
            lblWorkgroupList.Text=uiMsg.get(currentLanguage,"common.mail.WorkgroupList");
            
            Workgroup workgroup = new Workgroup();
            // Only workgroups whose owner is the current user are requested.
            workgroup.OwnerID=Session["oaUserID"].ToString();
            ProcessWorkgroupFind process=new ProcessWorkgroupFind();
            process.Workgroup=workgroup;
            process.Invoke();
            // Columns are added only when there is data; otherwise the grid gets neither columns
            // nor a data source.
            if (process.IsWorkgroupFound)
            {
                DataSet resultSet = process.ResultSet; 

                GridViewInit(uiMsg,currentLanguage);
                gridviewWorkgroup.DataSource=resultSet;
                gridviewWorkgroup.DataBind();
            }
            else
            {
                lblWorkgroupNotFound.Text = uiMsg.get(currentLanguage, "common.message.NoDataFound");
            }
        }
    }
    #region UI
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        Setting setting = new Setting();
        setting.EndUserID = Session["oaUserID"].ToString();
        ProcessSettingFind processSetting = new ProcessSettingFind();
        processSetting.Setting = setting;
        // NameMode is read from processSetting.Setting after this call to choose the members
        // column.
        processSetting.GetValidSetting();

        BoundField fields = new BoundField();
        fields.HeaderText =uiMsg.get(lang,"common.mail.WorkgroupNames");
        fields.DataField = "WorkgroupName";

        TemplateField workgroupType = new TemplateField();
        workgroupType.HeaderText = uiMsg.get(lang, "common.mail.WorkgroupTypes");
        // Type and action cells come from GridViewItemTemplate, which is given the column name and
        // the language.
        workgroupType.ItemTemplate = new GridViewItemTemplate("WorkgroupType", lang);
        

        BoundField members = new BoundField();
        members.HeaderText = uiMsg.get(lang, "common.mail.WorkgroupMembers");
        // NameMode picks WorkgroupMemberLong over WorkgroupMember as the members column.
        if (processSetting.Setting.NameMode)
        {
            members.DataField = "WorkgroupMemberLong";
        }
        else
        {
            members.DataField = "WorkgroupMember";
        }

        TemplateField actions = new TemplateField();
        actions.HeaderText = uiMsg.get(lang,"common.label.Action");
        actions.ItemTemplate =new GridViewItemTemplate("WorkgroupActionImage", lang);

        // The order of adding sets the column order: name, type, members, actions.
        gridviewWorkgroup.Columns.Add(fields);
        gridviewWorkgroup.Columns.Add(workgroupType);
        gridviewWorkgroup.Columns.Add(members);
        gridviewWorkgroup.Columns.Add(actions);
    }
    #endregion
}
