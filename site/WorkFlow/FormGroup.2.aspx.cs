/*
 * Builds the form group list for the workflow designer and opens popup dialogs for adding,
 * renaming and deleting groups and forms. On every request, Page_Load adds a jQuery script and a
 * tab stylesheet to the page header. Only on the first load does it read every form group and
 * every form template and render nested list items into ulFormGroup. Each list item carries client
 * onclick calls that pass numeric ids to script functions. The click handlers store an operation
 * code in Session["tag"], and where an item is targeted they store its id in Session["id"], before
 * opening a 400x300 popup through CommonHelper.AjaxAlertWin1.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Xml.Serialization; 
using FenlaNor.Operational.WorkFlow;

public class WorkFlow_FormGroup : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected Label lblFormDesign;
    protected Label lblFlowDesign;
    protected Label lblFormGroups;
    protected HtmlGenericControl ulFormGroup;
    protected Button btnNewGroup;
    protected Button btnNewForm;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Header controls added in code are not kept between requests, so both links are added
        // again on every request, postbacks included.
        DownJQuery();
        DownTabCss();
        // The list is built only on the first request; a postback does not rebuild it.
        if (!IsPostBack)
        {

            AbstractFormGroupController formController = new FormGroupController();
            AbstractFormController  formTemplateController = new FormController();

            // Both lists are read in full once, and templates are then matched to groups in memory
            // by FormGroupId.
            IList<FormTemplateInfo> formTemplates = formTemplateController.GetAllFormTemplate();
            IList<FormGroupInfo> groups= formController.GetAllFormGroup();
            // Each group becomes one li holding a name span and a delete span, followed by the
            // templates that belong to it.
            for (int i = 0; i < groups.Count; i++)
            {
                HtmlGenericControl ulgroup = new HtmlGenericControl("li");

                HtmlGenericControl ul = new HtmlGenericControl("ul");
                HtmlGenericControl span = new HtmlGenericControl("span");

                HtmlGenericControl spangroup = new HtmlGenericControl("span");
                

                // A group named "OtherApplications" is skipped by the continue, so it is not
                // rendered, and neither are its templates.
                if (groups[i].GroupName == "OtherApplications")
                {
                    spangroup.InnerHtml = Resources.WorkFlowRes.SpanOtherApplication;
                    span.InnerHtml = Resources.WorkFlowRes.SpanApplication;
                    continue;//暂时隐藏
                }
                else
                {
                    // The group name is HTML-encoded here because it is written as markup through
                    // InnerHtml.
                    spangroup.InnerHtml = HttpUtility.HtmlEncode(groups[i].GroupName);
                    span.InnerHtml = Resources.WorkFlowRes.SpanDelApplication;
                }
                // The numeric id is written unquoted into the script call; a group with id 12
                // gives "deleteFormGroup(12)".
                span.Attributes.Add("onclick", "deleteFormGroup(" + groups[i].FormGroupId + ")");
                span.Attributes.Add("style", "float: right; cursor: pointer; ");

                spangroup.Attributes.Add("class", "boldtext");
                spangroup.Attributes.Add("title", groups[i].GroupName);
                spangroup.Attributes.Add("style", "cursor: pointer;");
                // The name sits inside a single-quoted script string, so it gets JavaScript string
                // encoding rather than HTML encoding; id 12 named "Sales" gives
                // "updateFormGroup(12,'Sales')".
                spangroup.Attributes.Add("onclick", "updateFormGroup(" + groups[i].FormGroupId + ",'" + HttpUtility.JavaScriptStringEncode(groups[i].GroupName) + "')");

                // The li id is "li" plus the group id, for example "li12", which gives client
                // script a handle on the group item.
                ulgroup.Attributes.Add("id", "li" + groups[i].FormGroupId);
                ulgroup.Attributes.Add("style", "width: 320px;");
                ulgroup.Controls.Add(spangroup);
                ulgroup.Controls.Add(span);
                ulFormGroup.Controls.Add(ulgroup);

                // Every template is checked against every group, so the work grows with the group
                // count times the template count.
                for (int j = 0; j < formTemplates.Count; j++)
                {
                    // A template is listed only under the group whose FormGroupId equals its own;
                    // a template with FormGroupId 12 goes under "li12".
                    if (groups[i].FormGroupId == formTemplates[j].FormGroupId)
                    {

                        HtmlGenericControl li = new HtmlGenericControl("li");
                        HtmlAnchor a = new HtmlAnchor();

                        HtmlGenericControl spanDelForm = new HtmlGenericControl("span");
                        HtmlGenericControl spanform = new HtmlGenericControl("span");
                        HtmlGenericControl spanformbefore = new HtmlGenericControl("span");
                        HtmlGenericControl spanformafter = new HtmlGenericControl("span");

                        spanformbefore.Attributes.Add("class", "liborderleft");
                        spanformafter.Attributes.Add("class", "liorderright");
                        spanformbefore.Controls.Add(a);

                        spanformbefore.InnerHtml = "|";

                        a.Attributes.Add("style", "display:block");
                        // A template named "OtherForm" is skipped by the continue, so it is not
                        // rendered.
                        if (formTemplates[j].FormTemplateName == "OtherForm")
                        {
                            spanform.InnerHtml = Resources.WorkFlowRes.SpanOtherForm;
                            spanDelForm.InnerHtml = Resources.WorkFlowRes.SpanApplication;
                            continue;//暂时隐藏
                        }
                        else
                        {
                            // The template name is HTML-encoded for markup, like the group name
                            // above.
                            spanform.InnerHtml = HttpUtility.HtmlEncode(formTemplates[j].FormTemplateName);
                            spanDelForm.InnerHtml = Resources.WorkFlowRes.SpanDelApplication;
                        }
                        a.Controls.Add(spanform);
                        a.Controls.Add(spanformafter);
                        spanDelForm.Attributes.Add("onclick", "deleteForm(" + formTemplates[j].FormTemplateId + ")");
                        spanDelForm.Attributes.Add("style", "float: right; cursor: pointer");
                        spanform.Attributes.Add("class", "litext");
                        spanform.Attributes.Add("title", formTemplates[j].FormTemplateName);
                        spanform.Attributes.Add("style", "cursor: pointer;");
                        // The template id and JavaScript-encoded name are passed to updateForm in
                        // the same shape as the group call.
                        spanform.Attributes.Add("onclick", "updateForm(" + formTemplates[j].FormTemplateId + ",'" + HttpUtility.JavaScriptStringEncode(formTemplates[j].FormTemplateName) + "')");
                        // The ul id joins the group id and the template id with a colon, for
                        // example "12:34".
                        ul.Attributes.Add("id", groups[i].FormGroupId + ":" + formTemplates[j].FormTemplateId);

                        li.Controls.Add(spanDelForm);
                        li.Controls.Add(spanform);
                        li.Attributes.Add("style", "background-color: white");
                        ul.Controls.Add(li);
                        // The ul holding the template rows is nested inside the group's li.
                        ulgroup.Controls.Add(ul);

                    }
                }
                



            }
        }
    }
    /// <summary>
    /// Adds the tab stylesheet link to the page head; this needs a server-side head element, since
    /// it uses this.Header.
    /// </summary>
    private void DownTabCss()
    {
        HtmlLink css = new HtmlLink();
        // The href is relative to this page's folder.
        css.Href = "../CSS/tabcss/thirdlevel.css";//thirdlevel css样式
        css.Attributes.Add("type", "text/css");
        css.Attributes.Add("rel", "Stylesheet");
        this.Header.Controls.Add(css);
    }
    //添加窗口方法
    protected void btnNewGroup_Click(object sender, EventArgs e)
    {

        // Tag 0 goes with the new-group title; no id is stored because no existing item is
        // targeted.
        Session["tag"] = 0;
        CommonHelper.AjaxAlertWin1(Resources.WorkFlowRes.newFormGroupTitle, 400, 300);

    }
    /// <summary>
    /// 修改窗口方法
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <param name="id"></param>
    public void updateFormGroup_Click(object sender, EventArgs e, string id)
    {
        // Tag 1 marks a group rename, and the group id is stored alongside it.
        Session["tag"] = 1;
        Session["id"] = id;
        CommonHelper.AjaxAlertWin1(Resources.WorkFlowRes.updateFormGroupTitle, 400, 300);
    }
    /// <summary>
    /// 删除窗口方法
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <param name="id"></param>
    public void deleteFormGroup_Click(object sender, EventArgs e, string id)
    {
        // Tag 2 marks a group delete, and the id of the group to delete is stored.
        Session["tag"] = 2;
        Session["id"] = id;
        CommonHelper.AjaxAlertWin1(Resources.WorkFlowRes.delFormGroupTitle, 400, 300);
    }
    protected void btnNewForm_Click(object sender, EventArgs e)
    {

        // Tag 3 goes with the new-form title and stores no id.
        Session["tag"] = 3;
        CommonHelper.AjaxAlertWin1(Resources.WorkFlowRes.newFormTitle, 400, 300);
    }
    /// <summary>
    /// 修改窗口方法
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <param name="id"></param>
    public void updateFormName_Click(object sender, EventArgs e, string id)
    {
        // Tag 4 marks a form rename, and the form id is stored.
        Session["tag"] = 4;
        Session["id"] = id;
        CommonHelper.AjaxAlertWin1(Resources.WorkFlowRes.updateFormTitle, 400, 300);
    }
    /// <summary>
    /// 删除窗口方法
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <param name="id"></param>
    public void deleteFormName_Click(object sender, EventArgs e, string id)
    {
        // Tag 5 marks a form delete, and the form id is stored.
        Session["tag"] = 5;
        Session["id"] = id;
        CommonHelper.AjaxAlertWin1(Resources.WorkFlowRes.delFormTitle, 400, 300);
    }
    /// <summary>
    /// download the jquery
    /// </summary>
    private void DownJQuery()
    {

        // Like DownTabCss, this adds to the head and needs a server-side head element.
        HtmlGenericControl jquery = new HtmlGenericControl("script");
        jquery.Attributes["type"] = @"text/javascript";
        jquery.Attributes["src"] = @"../Js/jquery-1.4.1.js";

        Page.Header.Controls.Add(jquery);
    }
}
