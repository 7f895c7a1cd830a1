/*
 * Code-behind for a page that edits one workflow definition, chosen by the FlowId query string. On
 * first load it reads the definition through WorkFlowProcessDAO. It stores the id, group, name,
 * status, creator and creation time in hidden fields, fills the group, form-group and flow-type
 * lists, and enables buttons by status. On postback each button handler rebuilds its input from
 * those hidden fields and lists, writes through the DAO, then redirects to the designer or the
 * list page. Deletion, from either the delete or the return button, runs only when IsDeletable
 * agrees at click time.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;


using System.Xml.Schema;
using System.Data.SqlClient;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

    /// <summary>
    /// WorkFlow_WorkFlowEdit 的摘要说明
    /// </summary>
    public partial class WorkFlow_WorkFlowEdit : System.Web.UI.Page
    {
        /// <summary>
        /// 工作流定义数据操作类
        /// </summary>
        WorkFlowProcessDAO processDao = new WorkFlowProcessDAO();

        /// <summary>
        /// Supplies the form groups bound to dropFormGroup; the per-group form names come from
        /// processDao instead.
        /// </summary>
        OutterFormDAO formDAO = new OutterFormDAO();

        /// <summary>
        /// WorkFlow_WorkFlowEdit构造函数。
        /// </summary>
        public WorkFlow_WorkFlowEdit()
        {
        }

        #region 页面加载

        /// <summary>
        /// 处理页面加载事件。
        /// </summary>
        /// <param name="sender">事件发生者。</param>
        /// <param name="e">事件参数。</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Controls and hidden fields are filled only on the first request. Postbacks rely on
            // view state and on the posted hidden values that the handlers parse. int.Parse throws
            // if FlowId is missing or not numeric.
            if (!this.IsPostBack)
            {
                // 设置窗体中的标题。
                this.SetCaption();

                // 得到编辑的工作流的编号。
                int flowId = int.Parse(Request.QueryString["FlowId"]);

                // 将当前编辑的工作流的编号保存到隐藏域中。
                this.hidWorkFlowID.Value = flowId.ToString();

                // 根据编辑工作流的编号，得到工作流实体。
                WorkFlowProcess process = this.processDao.GetWorkFlowProcessByID(flowId);

                // 将工作流组编号保存到隐藏域中。
                this.hidWorkFlowGroupID.Value = process.GroupId.ToString();

                // 将工作流名称保存到隐藏域中。
                this.hidWorkFlowName.Value = process.Name;

                // 绑定工作流的编辑信息到窗体中的控件上。
                this.BindEditWorkFlowInfoControls(process);

            }
        }

        #endregion page_Load 

        /// <summary>
        /// 根据工作流实体来绑定窗体中的控件。
        /// </summary>
        /// <param name="process">工作流定义实体对象。</param>
        private void BindEditWorkFlowInfoControls(WorkFlowProcess process)
        {
            // With no definition the method returns at once, leaving the lists, status label and
            // buttons in their markup state.
            if (process == null)
            {
                return;
            }

            // 绑定工作流和表单组的列表控件。
            this.BindFormGruopControls(process);

            // 绑定工作流的状态。
            this.BindWorkFlowStatus(process);

            // 新建人名称的赋值。
            this.lblUsageCountValue.Text = process.CreatorName;
        }



        /// <summary>
        /// 绑定工作流和表单组的列表控件。
        /// </summary>
        /// <param name="process"></param>
        private void BindFormGruopControls(WorkFlowProcess process)
        { 
            //工作流组下拉列表中的值绑定。
            this.dropWorkFlowGroup.DataSource = new WorkFlowGroupDAO().GetWorkFlowGroupList();
            // The group list shows TypeName and posts back Id, which the save handlers parse as an
            // int.
            this.dropWorkFlowGroup.DataTextField = "TypeName";
            this.dropWorkFlowGroup.DataValueField = "Id";
            this.dropWorkFlowGroup.DataBind();
            // The placeholder is inserted after DataBind, because binding replaces the item
            // collection and would drop an item added earlier; its value "0" sits at index 0.
            this.dropWorkFlowGroup.Items.Insert(0, new ListItem("请选择...", "0"));

            // 设置工作流组初始值。
            if (process.GroupId != null)
            {
                // The stored group id must match one of the bound Id values to be selected.
                this.dropWorkFlowGroup.SelectedValue = process.GroupId.ToString();
            }


            // 表单组的下拉列表中的值绑定。
            this.dropFormGroup.DataSource = this.formDAO.GetFormGroup();
            // FormGroupID is the item value, so it has to be an integer for the int.Parse in the
            // loop below.
            this.dropFormGroup.DataTextField = "Name";
            this.dropFormGroup.DataValueField = "FormGroupID";
            this.dropFormGroup.DataBind();

            // 将表单组的值赋给表单名称的下拉列表中：知道表单组便可以唯一的确定一个表单名称。
            foreach (ListItem item in this.dropFormGroup.Items)
            {
                // 获取给定的表单组编号的所有表单名称。
                this.hidFormName.Value += this.GetFormNamesFromFormGroup(int.Parse(item.Value)) + "#";
            }



            // 流程类型（1-请示单 2-审批单）
            if (process.FormGroupType == "1")
            {
                // The flow-type list gets exactly one item, matching the stored FormGroupType, so
                // the user cannot switch type on this page; any value other than "1" gets the "2"
                // item.
                this.dropFlowType.Items.Add(new ListItem("请示单", "1"));
            }
            else
            {
                this.dropFlowType.Items.Add(new ListItem("审批单", "2"));
            }

            // The stored type is selected after the single item is added, so the list and the
            // definition agree on "1" or "2".
            this.dropFlowType.SelectedValue = process.FormGroupType;


        }


        /// <summary>
        /// 根据已经编辑后的工作流实体绑定控件。
        /// </summary>
        /// <param name="process">工作流定义实体。</param>
        private void BindWorkFlowStatus(WorkFlowProcess process)
        {
            // Each switch branch sets the label text and enables or disables the restore and
            // designer buttons. Only Developing and Final leave the designer button in its markup
            // state. Only Final enables restore-to-draft. Any status not named, such as a
            // cancelled one, falls to the default branch.
            string status;

            // 根据工作流实体中的状态进行赋值。
            switch (process.Status)
            {
                case WorkFlowProcess.ProcessStatus.Developing:
                    
                    status = "流程草稿已编辑，可以进行流程设计";
                    this.btnRestoreToDraft.Enabled = false;
                    break;

                case WorkFlowProcess.ProcessStatus.Final:
                    
                    status = "流程模板已定稿，不可修改";
                    this.btnRestoreToDraft.Enabled = true;
                    break;
                case WorkFlowProcess.ProcessStatus.PendingAudit:
                    status = "待审";
                    this.btnRestoreToDraft.Enabled = false;
                    this.btnWorkFlowDesigner.Enabled = false;
                    break;
                case WorkFlowProcess.ProcessStatus.Audit:
                    status = "审核中";
                    this.btnRestoreToDraft.Enabled = false;
                    this.btnWorkFlowDesigner.Enabled = false;
                    break;
                default:
                    status = "该流程已被取消";
                    this.btnRestoreToDraft.Enabled = false;
                    this.btnWorkFlowDesigner.Enabled = false;
                    break;
            }

            //流程定义的状态值
            this.lblFlowStatusValue.Text = status;

            // The enum is stored as its integer. btnSave and btnWorkFlowDesigner cast it back to
            // ProcessStatus, so they rewrite the definition with the status it had when the page
            // loaded.
            this.hidFlowStatus.Value = ((int)process.Status).ToString();

            // The hidden creator field holds CreatorName, the same text shown in
            // lblUsageCountValue, not the Creator login that IsDeletable compares.
            this.hidCreator.Value = process.CreatorName;

            //流程定义的新建时间
            this.hidCreateTime.Value = process.CreateTime.ToString();

            // 如果流程模板已经使用则不能再删除此工作流
            this.btnDelete.Disabled = !this.IsDeletable(process);

        }

        /// <summary>
        /// 判断工作流是否未被使用、由当前用户新建且处于草稿或审核状态。
        /// </summary>
        /// <param name="process">工作流定义实体。</param>
        /// <returns>可以删除时返回 true。</returns>
        private bool IsDeletable(WorkFlowProcess process)
        {
            // Returns true only when all of these hold, checked in order: the definition exists,
            // the DAO reports no business use of it, a user is present whose name equals
            // process.Creator, and the status is Developing, PendingAudit or Audit. Final and
            // every other status make it false. A null process stops evaluation before any DAO
            // call.
            return process != null
                && !this.processDao.IsUsedWorkFlowBusiness(process.ProcessId)
                && this.Context.User != null
                && this.Context.User.Identity.Name == process.Creator
                && (process.Status == WorkFlowProcess.ProcessStatus.Developing || process.Status == WorkFlowProcess.ProcessStatus.PendingAudit || process.Status == WorkFlowProcess.ProcessStatus.Audit);
        }




        #region 控件的事件


        /// <summary>
        /// 处理 保存 按钮点击事件。
        /// </summary>
        /// <param name="sender">事件发生者。</param>
        /// <param name="e">事件参数。</param>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // 是否与数据库保持同步。
            bool isSynchronous = true;
                // The definition update runs first; its returned id wfid keys the XML read and
                // write and the designer redirect.
                try
                {
                    // 更新工作流定义并返回工作流的编号。
                    int wfid = this.processDao.UpdateWorkFlowProcess(
                                int.Parse(this.hidWorkFlowID.Value),
                                this.txtWorkFlowName.Text,
                                int.Parse(this.dropWorkFlowGroup.SelectedValue),
                                int.Parse(this.dropFormName.SelectedValue),
                                ((WorkFlowProcess.ProcessStatus)int.Parse(this.hidFlowStatus.Value)),
                                (this.dropFlowType.SelectedValue).ToString());


                    // isSynchronous is true at this point, so every save that updates the
                    // definition also rewrites its process XML.
                    if (isSynchronous)
                    {
                        //判断用户是否使用了流程样式设计器
                        string xmlData = this.processDao.GetWorkFlowProcessXmlData(wfid);
                        if (xmlData != null)
                        {
                            // Length > 0 guards Substring on an empty string. Text starting with
                            // "S" rather than "<" is treated as compressed and decompressed before
                            // parsing; text starting with "<" is used as is.
                            if (xmlData.Length > 0 && xmlData.Substring(0, 1) != "<" && xmlData.Substring(0, 1) == "S")
                            {
                                xmlData = XmlUtility.DecompressString(xmlData);
                            }
                            // The synchronisation object is built from the stored XML, and its
                            // Process document is serialised back after the data source and sync
                            // flag change.
                            FenlaNor.Operational.ProcessSynchronous proc = new FenlaNor.Operational.ProcessSynchronous(xmlData);

                            // A process still pointing at the OA connection string is moved to the
                            // OA workflow connection string; any other data source is kept.
                            if (proc.DataSource == pomplatformInstallationGlobalValues.getPlatformInstallationOAConnectionString) // 如果仍在使用老版本的OA数据库
                            {
                                //使用新版数据库
                                proc.DataSource = pomplatformInstallationGlobalValues.getPlatformInstallationOAWorkFlowConnectionString;
                            }

                            // 更改当前工作流的同步状态为已同步。
                            proc.IsSynchronous = true;

                            // 将当前工作流保存成XML文件。
                            xmlData = proc.Process.OuterXml;
                        }
                        else //如果没有设计过流程
                        {
                            // With no stored XML a new process is created from the page's name and
                            // selected form group. It always uses the workflow connection string
                            // and is saved under the same wfid.
                            FenlaNor.Operational.ProcessSynchronous proc = new FenlaNor.Operational.ProcessSynchronous();
                            proc.DataSource = pomplatformInstallationGlobalValues.getPlatformInstallationOAWorkFlowConnectionString;
                            proc.ProcessName = this.txtWorkFlowName.Text;
                            proc.FormGroupId = int.Parse(this.dropFormGroup.SelectedValue);

                            // 更改当前工作流的同步状态为已同步。
                            proc.IsSynchronous = true;

                            // 将当前工作流保存成XML文件。
                            xmlData = proc.Process.OuterXml;
                        }

                        // 保存创建的XML文件。
                        this.processDao.UpdateWorkFlowProcessXmlData(wfid, xmlData);

                    }

                    //把当前用户选择的表单名称写到一个全局变量中，以便在流程设计界面中使用。
                    this.Session["FormName"] = this.dropFormName.SelectedItem.Text;

                    // 产生一个用于重定向的URl地址。
                    string url = string.Format("WorkFlowDesign.aspx?" + "FlowId=" + wfid + "&TypeId=" + hidWorkFlowGroupID.Value + "&status=" + hidFlowStatus.Value);

                    // 将当前页面跳转到流程定义界面。
                    Response.Redirect(url, false);
                }

                catch (Exception ex)
                {
                    // 将程序中的异常抛出到调用此方法的上层。
                    throw ex;
                }
        }

        /// <summary>
        /// 处理 定稿 按钮点击事件。
        /// </summary>
        /// <param name="sender">事件发生者。</param>
        /// <param name="e">事件参数。</param>
        protected void btnSaveAsFinal_Click(object sender, EventArgs e)
        {
            // Three writes follow, each setting Final: the six-argument update, an update of the
            // re-read entity, and a status-only update keyed by ProcessId.
            try
            {
                // 更新工作流定义。
                this.processDao.UpdateWorkFlowProcess(
                    int.Parse(this.hidWorkFlowID.Value),
                    this.txtWorkFlowName.Text,
                    int.Parse(this.dropWorkFlowGroup.SelectedValue),
                    int.Parse(this.dropFormName.SelectedValue),
                    WorkFlowProcess.ProcessStatus.Final,	
                    (this.dropFlowType.SelectedValue).ToString()
                    );
                // The definition is read again after the first update so the entity update starts
                // from the values just saved.
                WorkFlowProcess process = this.processDao.GetWorkFlowProcessByID(int.Parse(this.hidWorkFlowID.Value));

                process.Status = WorkFlowProcess.ProcessStatus.Final;
                this.processDao.UpdateWorkFlowProcess(process);
                

                // The redirect's status parameter comes from hidFlowStatus, which still holds the
                // status from page load, not Final.
                int flowId = int.Parse(this.hidWorkFlowID.Value);

                // 产生用于重定向的URL地址。
                string url = string.Format("WorkFlowList.aspx?" + "FlowId=" + flowId + "&TypeId=" + hidWorkFlowGroupID.Value + "&status=" + hidFlowStatus.Value);

                // 将页面跳转到工作流列表页面。
                Response.Redirect(url, false);
               
                // Redirect was called with endResponse false, so execution continues and this
                // status-only update still runs before the response completes.
                this.processDao.UpdateWorkFlowProcess(process.ProcessId, WorkFlowProcess.ProcessStatus.Final);

            }
            catch (Exception exp)
            {
                // 将程序中的异常抛出到调用此方法的上一级。
                throw exp;
            }


        }

        /// <summary>
        /// 处理 恢复成草稿 按钮点击事件。
        /// </summary>
        /// <param name="sender">事件发生者。</param>
        /// <param name="e">事件参数。</param>
        protected void btnRestoreToDraft_Click(object sender, EventArgs e)
        {
            // The definition is written back as Developing, then the list page redirect is issued
            // with endResponse false, so the re-read and entity update below still execute.
            try
            {
                // Parsed once for the URL; the DAO calls below parse the hidden field again.
                int flowId = int.Parse(this.hidWorkFlowID.Value);

                // 更新工作流定义。
                this.processDao.UpdateWorkFlowProcess(
                    int.Parse(this.hidWorkFlowID.Value),
                    this.txtWorkFlowName.Text,
                    int.Parse(this.dropWorkFlowGroup.SelectedValue),
                    int.Parse(this.dropFormName.SelectedValue),
                    WorkFlowProcess.ProcessStatus.Developing,
                    (this.dropFlowType.SelectedValue).ToString());


                // 产生用于重定向的URL地址。
                string url = string.Format("WorkFlowList.aspx?" + "FlowId=" + flowId + "&TypeId=" + hidWorkFlowGroupID.Value + "&status=" + hidFlowStatus.Value);

                // 将页面跳转到工作流列表页面。
                Response.Redirect(url, false);

                // The entity re-read sees the Developing status written above and sets Developing
                // again before saving it.
                WorkFlowProcess process = this.processDao.GetWorkFlowProcessByID(int.Parse(this.hidWorkFlowID.Value));

                // The status is assigned again on the re-read entity before saving it.
                process.Status = WorkFlowProcess.ProcessStatus.Developing;
                this.processDao.UpdateWorkFlowProcess(process);

            }
            catch (Exception exp)
            {
                // 将程序中的异常抛出到调用此方法的上一级。
                throw exp;
            }

        }

        /// <summary>
        /// 处理  工作流设计器 按钮点击事件。
        /// </summary>
        /// <param name="sender">事件发生者。</param>
        /// <param name="e">事件参数。</param>
        protected void btnWorkFlowDesigner_Click(object sender, EventArgs e)
        {
            // The page's current name, group, form and original status are saved before leaving,
            // so the designer starts from the same form selection stored in Session.
            try
            {
                // 可以使得设计器中的表单名称和流程编辑页面选择的表单名称保持同步
                
                // 更新工作流定义。
                this.processDao.UpdateWorkFlowProcess(
                    int.Parse(this.hidWorkFlowID.Value),
                    this.txtWorkFlowName.Text,
                    int.Parse(this.dropWorkFlowGroup.SelectedValue),
                    int.Parse(this.dropFormName.SelectedValue),
                    ((WorkFlowProcess.ProcessStatus)int.Parse(this.hidFlowStatus.Value)),	
                    (this.dropFlowType.SelectedValue).ToString()
                    );

                //把当前用户选择的表单名称写到一个全局变量中，以便在流程设计界面中使用。
                this.Session["FormName"] = this.dropFormName.SelectedItem.Text;

                // 将用户页面跳转到流程编辑设计界面。
                this.Response.Redirect(
                        "WorkFlowDesign.aspx?" +
                        "FlowId=" + this.hidWorkFlowID.Value +
                        "&TypeId=" + this.hidWorkFlowGroupID.Value +
                        "&status=" + this.hidFlowStatus.Value
                    );
               

            }
            catch (Exception exp)
            {
                // 将程序中的异常抛出到调用此方法的上一级。
                throw exp;
            }

        }

        /// <summary>
        /// 处理 删除 按钮点击事件。
        /// </summary>
        /// <param name="sender">事件发生者。</param>
        /// <param name="e">事件参数。</param>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // hidYes and hidNo carry the user's confirmation answer. "yes" deletes if permitted
            // and then redirects. "no" returns and stays on the page. Any other value skips
            // deletion but still redirects to the list.
            try
            {
                if (hidYes.Value.Equals("yes"))
                {
                    // The definition is reloaded and IsDeletable is evaluated again with current
                    // data, so deletion follows the present status, creator and usage rather than
                    // the disabled state of the button when the page was drawn.
                    WorkFlowProcess process = this.processDao.GetWorkFlowProcessByID(int.Parse(this.hidWorkFlowID.Value));

                    // 删除工作流 
                    if (this.IsDeletable(process))
                    {
                        // Deletion is keyed by the entity's ProcessId, not by the hidden-field
                        // value directly.
                        this.processDao.DeleteWorkFlowProcess(process.ProcessId);
                    }
                }
                else if (hidNo.Value.Equals("no"))
                {
                    // Returning here issues no redirect, so the edit page is rendered again.
                    return;
                }
              

                // 产生用于重定向的URL地址。
                string strUrl = string.Format("WorkFlowList.aspx?" + "FlowId=" + hidWorkFlowID.Value);

                // 将页面跳转到工作流列表页面。
                Response.Redirect(strUrl, false);
            }
            catch (Exception exp)
            {
                // 将程序中的异常抛出到调用此方法的上一级。
                throw exp;
            }

        }

        /// <summary>
        /// 处理 返回 按钮点击事件。
        /// </summary>
        /// <param name="sender">事件发生者。</param>
        /// <param name="e">事件参数。</param>
        protected void btnReturn_Click(object sender, EventArgs e)
        {
                // Same confirmation scheme as btnDelete: "yes" deletes the definition when
                // IsDeletable allows, "no" stays on the page, and anything else just returns to
                // the list.
                try
                {
                    // A "yes" answer leads to the same reload and IsDeletable check as btnDelete
                    // before any delete call.
                    if (hidYes.Value.Equals("yes"))
                    {
                        // 读取已保存的工作流定义及其状态。
                        WorkFlowProcess process = this.processDao.GetWorkFlowProcessByID(int.Parse(this.hidWorkFlowID.Value));

                        // 将保存的新建工作流删除。
                        if (this.IsDeletable(process))
                        {
                            // Deletion is keyed by ProcessId from the freshly loaded entity.
                            this.processDao.DeleteWorkFlowProcess(process.ProcessId);
                        }

                    }
                    else if (hidNo.Value.Equals("no"))
                    {
                        // Returning here issues no redirect, so the edit page is rendered again.
                        return;
                    }


                    // 返回工作流列表页面。
                    this.Response.Redirect("WorkFlowList.aspx?", false);
                }
                catch (Exception exp)
                {
                    // 将程序中的异常抛出到调用此方法的上一级。
                    throw exp;
                }
        }



        #endregion ControlMethods

        #region 页面数据绑定和页面辅助方法

        /// <summary>
        /// 根据表单组编号得到当前表单组下所有的表单名称列表。
        /// </summary>
        /// <param name="groupId">表单组编号。</param>
        /// <returns>给定表单组编号下的表单名称</returns>
        private string GetFormNamesFromFormGroup(int groupId)
        {
            // Entries take the form "name,id;" one per row, and the caller appends "#" after each
            // group. For example, forms A (id 5) and B (id 7) give "A,5;B,7;#". The Nth
            // "#"-separated segment matches the Nth dropFormGroup item.
            string result = string.Empty;

            // 将给定表单组编号下的所有表单对象转换成一个DataTable表实例
            DataTable table = this.processDao.GetFormNamesFromFormGroup(groupId);

            // A null table yields an empty string, so that group's segment in hidFormName is just
            // "#".
            if (table == null)
            {
                return result;
            }

            // 获取表实例中的所有表单名称以及编号
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // Each row contributes its FormName and FormID columns.
                result += table.Rows[i]["FormName"].ToString() + "," + table.Rows[i]["FormID"].ToString() + ";";    
            }

            return result;
        }

        /// <summary>
        /// 设置窗体的标题。
        /// </summary>
        private void SetCaption()
        {
            // Called only from the first-load branch of Page_Load.
            this.Title = "修改工作流";
        }

        #endregion
    }
