/*
 * A localized dialog for editing one workflow step's properties: its type, notes, countersign
 * type, field permissions and which users, workgroups and roles are authorized. The constructor
 * starts three independent asynchronous service requests whose results fill the cached full lists
 * of users, workgroups and roles. Each Select button marks the cached items that are already in
 * the step's bound list, then opens a picker window. The picker's callback rebuilds the step's
 * bound list from copies of what it returns. The Modify buttons report edits through events, keyed
 * by the step ID in hidStepID, and leave applying them to whoever subscribed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using System.Windows.Browser;

namespace FlowDesigner
{
    public partial class ChildWindowProperty : ChildWindow
    {
        /// <summary>
        /// One client serves all three lookups; each request has its own completed handler, which
        /// stores its result in the matching list field below.
        /// </summary>
        FlowDesigner.ServiceReferenceData.FormContentServiceClient formContentService = new ServiceReferenceData.FormContentServiceClient();
        /// <summary>
        /// Kept private and exposed through the public _stepTypeEdit accessor further down; raised
        /// only by btnStepTypeChange_Click.
        /// </summary>
        private event StepTypeEdit stepTypeEdit;
        /// <summary>
        /// Raised only by btnStepMemoChange_Click through the public _stepMemoEdit accessor.
        /// </summary>
        private event StepMemoEdit stepMemoEdit;
        /// <summary>
        /// Raised only by btnCountersignChange_Click through the public _stepCountersignEdit
        /// accessor.
        /// </summary>
        private event StepCountersignEdit stepCountersignEdit;
        /// <summary>
        /// Full lists from the service; each stays null until its request completes successfully,
        /// and the matching Select button does nothing while it is null.
        /// </summary>
        ObservableCollection<ServiceReferenceData.UserInfo> userlist;
        ObservableCollection<ServiceReferenceData.WorkgroupInfo> workgrouplist;
        ObservableCollection<ServiceReferenceData.RoleInfo> rolelist;
        /// <summary>
        /// Language code passed through to the picker windows so they use the same labels as this
        /// dialog.
        /// </summary>
        private int tLanguage;

        public ChildWindowProperty(int lang)
        {
            // Each handler is attached before its request starts, so a fast reply still reaches
            // the handler; the three replies may arrive in any order.
            formContentService.GetEndUsersCompleted += new EventHandler<ServiceReferenceData.GetEndUsersCompletedEventArgs>(formContentService_GetEndUsersCompleted);
            formContentService.GetEndUsersAsync();

            formContentService.GetWorkgroupsCompleted += new EventHandler<ServiceReferenceData.GetWorkgroupsCompletedEventArgs>(formContentService_GetWorkgroupsCompleted);
            formContentService.GetWorkgroupsAsync();

            formContentService.GetRolesCompleted += new EventHandler<ServiceReferenceData.GetRolesCompletedEventArgs>(formContentService_GetRolesCompleted);
            formContentService.GetRolesAsync();

            // Must run before InitUI, because InitUI sets text on named controls that
            // InitializeComponent creates; the completed handlers only touch fields, so starting
            // the requests earlier is harmless.
            InitializeComponent();

            // Stored for the picker windows opened later; InitUI gets the value directly.
            this.tLanguage = lang;
            InitUI(lang);
        }

        //初始化界面
        private void InitUI(int lang)
        {
            // Codes 1 to 5 select Simplified Chinese, Traditional Chinese, English, Japanese and
            // Korean; any other value leaves the labels defined in the XAML unchanged.
            switch (lang)
            {
                //中文
                case 1:
                    this.Title = "步骤属性设置";
                    this.tiBasic.Header = "基本属性";
                    this.tbStepType.Text = "步骤类型：";
                    this.rb_step1.Content = "开始步骤";
                    this.rb_step2.Content = "中间步骤";
                    this.rb_step3.Content = "结束步骤";
                    this.btnStepTypeChange.Content = "修改";
                    this.tbStepMemo.Text = "步骤说明：";
                    this.CancelButton.Content = "关闭";

                    this.tiField.Header = "字段权限";

                    this.tiUser.Header = "用户权限";
                    this.btnUserSelect.Content = "选择";
                    this.btnGroupSelect.Content = "选择";
                    this.btnRoleSelect.Content = "选择";
                    this.tbAuthorizedUsers.Text = "授权用户：";
                    this.tbAuthorizedGroups.Text = "授权组：";
                    this.tbAuthorizedRoles.Text = "授权角色：";

                    this.tbCountersign.Text = "会签类型：";
                    this.rb_Countersign.Content = "无";
                    this.rb_Countersign2.Content = "会签开始";
                    this.rb_Countersign3.Content = "会签结束";


                    this.chk_Controls.Content = "全选";
                    break;

                //繁体中文
                case 2:
                    this.Title = "步驟屬性設置";
                    this.tiBasic.Header = "基本屬性";
                    this.tbStepType.Text = "步驟類型：";
                    this.rb_step1.Content = "開始步驟";
                    this.rb_step2.Content = "中間步驟";
                    this.rb_step3.Content = "結束步驟";
                    this.btnStepTypeChange.Content = "修改";
                    this.tbStepMemo.Text = "步驟說明：";
                    this.CancelButton.Content = "關閉";

                    this.tiField.Header = "字段權限";

                    this.tiUser.Header = "用戶權限";
                    this.btnUserSelect.Content = "選擇";
                    this.btnGroupSelect.Content = "選擇";
                    this.btnRoleSelect.Content = "選擇";
                    this.tbAuthorizedUsers.Text = "授權用戶：";
                    this.tbAuthorizedGroups.Text = "授權組：";
                    this.tbAuthorizedRoles.Text = "授權角色：";

                    this.tbCountersign.Text = "會簽類型：";
                    this.rb_Countersign.Content = "無";
                    this.rb_Countersign2.Content = "會簽開始";
                    this.rb_Countersign3.Content = "會簽結束";


                    this.chk_Controls.Content = "全選";
                    break;
                //English
                case 3:
                    this.Title = "Step Property";
                    this.tiBasic.Header = "Basic Properties";
                    this.tbStepType.Text = "Step Type:";
                    this.rb_step1.Content = "Start step";
                    this.rb_step2.Content = "Intermediate step";
                    this.rb_step3.Content = "End step";
                    this.btnStepTypeChange.Content = "Modify";
                    this.tbStepMemo.Text = "Step Notes:";
                    this.CancelButton.Content = "Close";

                    this.tiField.Header = "Field Permissions";

                    this.tiUser.Header = "User Permissions";
                    this.btnUserSelect.Content = "Choose";
                    this.btnGroupSelect.Content = "Choose";
                    this.btnRoleSelect.Content = "Choose";
                    this.tbAuthorizedUsers.Text = "Authorized Users:";
                    this.tbAuthorizedGroups.Text = "Authorized Group:";
                    this.tbAuthorizedRoles.Text = "Authorized Role:";

                    this.tbCountersign.Text = "Countersigned Type:";
                    this.rb_Countersign.Content = "No";
                    this.rb_Countersign2.Content = "Countersigned start";
                    this.rb_Countersign3.Content = "Countersigned complete";


                    this.chk_Controls.Content = "Select All";
                    break;
                //Japanese
                case 4:
                    this.Title = "ステッププロパティ";
                    this.tiBasic.Header = "基本プロパティ";
                    this.tbStepType.Text = "ステップタイプ：";
                    this.rb_step1.Content = "最初のステップ";
                    this.rb_step2.Content = "中間ステップ";
                    this.rb_step3.Content = "ステップの終わり";
                    this.btnStepTypeChange.Content = "変更";
                    this.tbStepMemo.Text = "ステップ注：";
                    this.CancelButton.Content = "クローズ";

                    this.tiField.Header = "フィールドの権限";

                    this.tiUser.Header = "ユーザー権限";
                    this.btnUserSelect.Content = "選ぶ";
                    this.btnGroupSelect.Content = "選ぶ";
                    this.btnRoleSelect.Content = "選ぶ";
                    this.tbAuthorizedUsers.Text = "承認されたユーザー：";
                    this.tbAuthorizedGroups.Text = "認可グループ：";
                    this.tbAuthorizedRoles.Text = "許可された役割：";

                    this.tbCountersign.Text = "副署タイプ：";
                    this.rb_Countersign.Content = "ノー";
                    this.rb_Countersign2.Content = "副署スタート";
                    this.rb_Countersign3.Content = "完全な副署";


                    this.chk_Controls.Content = "すべてを選択";
                    break;
                //Korean
                case 5:
                    this.Title = "단계 특성 집합";
                    this.tiBasic.Header = "기본 속성";
                    this.tbStepType.Text = "유형 단계 :";
                    this.rb_step1.Content = "첫 번째 단계";
                    this.rb_step2.Content = "중간 단계";
                    this.rb_step3.Content = "단계의 끝";
                    this.btnStepTypeChange.Content = "변경";
                    this.tbStepMemo.Text = "단계 주 :";
                    this.CancelButton.Content = "가까운";

                    this.tiField.Header = "필드 권한";

                    this.tiUser.Header = "사용자 권한";
                    this.btnUserSelect.Content = "선택";
                    this.btnGroupSelect.Content = "선택";
                    this.btnRoleSelect.Content = "선택";
                    this.tbAuthorizedUsers.Text = "허가 된 사용자 :";
                    this.tbAuthorizedGroups.Text = "공인 그룹 :";
                    this.tbAuthorizedRoles.Text = "공인 역할 :";

                    this.tbCountersign.Text = "연대 유형 :";
                    this.rb_Countersign.Content = "아니";
                    this.rb_Countersign2.Content = "연대 시작";
                    this.rb_Countersign3.Content = "완전한 연대";

                    this.chk_Controls.Content = "모두 선택";
                    break;
            }

            // The memo button reuses the step type button's label, so both Modify buttons read the
            // same; for an unknown language code it copies the XAML default.
            this.btnStepMemoChange.Content = this.btnStepTypeChange.Content;
        }

        void formContentService_GetEndUsersCompleted(object sender, FlowDesigner.ServiceReferenceData.GetEndUsersCompletedEventArgs e)
        {
            // On success the list replaces any earlier value; on failure the field keeps its old
            // value, which is null on the first load, so the user Select button returns at once.
            if (e.Error == null)
            {
                userlist = e.Result;
            }
            else
            {
                MessageBox.Show("Can't connected to WCF service.");
                return;
            }
        }

        void formContentService_GetWorkgroupsCompleted(object sender, FlowDesigner.ServiceReferenceData.GetWorkgroupsCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // Same pattern as the user list: a failure leaves workgrouplist unset and the
                // group Select button inert.
                workgrouplist = e.Result;
            }
            else
            {
                MessageBox.Show("Can't connected to WCF service.");
                return;
            }
        }

        void formContentService_GetRolesCompleted(object sender, FlowDesigner.ServiceReferenceData.GetRolesCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // Same pattern as the user list: a failure leaves rolelist unset and the role
                // Select button inert.
                rolelist = e.Result;
            }
            else
            {
                MessageBox.Show("Can't connected to WCF service.");
                return;
            }
        }

        /// <summary>
        /// Public add/remove forwarding to the private event, so outside code can subscribe but
        /// only this class can raise it.
        /// </summary>
        public event StepTypeEdit _stepTypeEdit
        {
            add { stepTypeEdit += value; }
            remove { stepTypeEdit -= value; }
        }

        public event StepMemoEdit _stepMemoEdit
        {
            add { stepMemoEdit += value; }
            remove { stepMemoEdit -= value; }
        }

        public event StepCountersignEdit _stepCountersignEdit
        {
            add { stepCountersignEdit += value; }
            remove { stepCountersignEdit -= value; }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the ChildWindow; the Modify buttons have already sent
            // their edits, so closing sends nothing more.
            this.DialogResult = false;
        }

        private void btnUserSelect_Click(object sender, RoutedEventArgs e)
        {
            // The service reply has not arrived yet or failed, so there is nothing to show in the
            // picker.
            if (this.userlist == null)
            {
                return;
            }

            //初期化
            for (int i = 0; i < this.userlist.Count; i++)
            {
                // Clears flags left by the previous picker session, because the cached objects are
                // reused each time the picker opens.
                this.userlist[i].HasPermission = false;
            }

            // The step's current authorized users are whatever collection is bound to lstUsers;
            // the cast requires that collection to be an ObservableCollection of UserInfo.
            ObservableCollection<ServiceReferenceData.UserInfo> userselectlist = (ObservableCollection<ServiceReferenceData.UserInfo>)this.lstUsers.ItemsSource;
            if (userselectlist != null)
            {
                for (int i = 0; i < userselectlist.Count; i++)
                {
                    for (int j = 0; j < this.userlist.Count; j++)
                    {
                        // Matching is by ID, not by reference, because the bound list holds
                        // copies. Example: bound IDs 3 and 7 against a cached list 1 to 10 flag
                        // only items 3 and 7 as true.
                        if (userselectlist[i].EndUserID == this.userlist[j].EndUserID)
                        {
                            this.userlist[j].HasPermission = true;
                        }
                    }
                }
            }

            ChildWindowUserList cw = new ChildWindowUserList(this.tLanguage);
            // The picker receives the cached collection itself, with the flags just set, so it
            // opens showing the step's current choices.
            cw.lstAllUsers.ItemsSource = this.userlist;
            cw._stepUserEdit += new ChildWindowUserList.StepUserEdit(cw__stepUserEdit);
            // Show does not wait for the picker to close; the result comes back later through
            // cw__stepUserEdit.
            cw.Show();
        }

        private void btnGroupSelect_Click(object sender, RoutedEventArgs e)
        {
            // Without workgroup data there is nothing to pick from, so no picker opens.
            if (this.workgrouplist == null)
            {
                return;
            }

            //初期化
            for (int i = 0; i < this.workgrouplist.Count; i++)
            {
                // Resets flags from any earlier session before marking the step's current groups.
                this.workgrouplist[i].HasPermission = false;
            }

            ObservableCollection<ServiceReferenceData.WorkgroupInfo> workgroupselectlist = (ObservableCollection<ServiceReferenceData.WorkgroupInfo>)this.lstGroups.ItemsSource;
            if (workgroupselectlist != null)
            {
                for (int i = 0; i < workgroupselectlist.Count; i++)
                {
                    for (int j = 0; j < this.workgrouplist.Count; j++)
                    {
                        // Matches bound groups to cached ones by WorkgroupID, because the bound
                        // list holds copies made in cw__stepWorkgroupEdit.
                        if (workgroupselectlist[i].WorkgroupID == this.workgrouplist[j].WorkgroupID)
                        {
                            this.workgrouplist[j].HasPermission = true;
                        }
                    }
                }
            }

            // Result arrives through cw__stepWorkgroupEdit once the picker raises its event.
            ChildWindowWorkgroupList cw = new ChildWindowWorkgroupList(this.tLanguage);
            cw.lstWorkgroups.ItemsSource = this.workgrouplist;
            cw._stepWorkgroupEdit += new StepWorkgroupEdit(cw__stepWorkgroupEdit);
            cw.Show();
        }

        private void btnRoleSelect_Click(object sender, RoutedEventArgs e)
        {
            if (this.rolelist == null)
            {
                // Without role data there is nothing to pick from, so no picker opens.
                return;
            }

            //初期化
            for (int i = 0; i < this.rolelist.Count; i++)
            {
                // Resets flags from any earlier session before marking the step's current roles.
                this.rolelist[i].HasPermission = false;
            }

            ObservableCollection<ServiceReferenceData.RoleInfo> roleselectlist = (ObservableCollection<ServiceReferenceData.RoleInfo>)this.lstRoles.ItemsSource;
            if (roleselectlist != null)
            {
                for (int i = 0; i < roleselectlist.Count; i++)
                {
                    for (int j = 0; j < this.rolelist.Count; j++)
                    {
                        // Matches bound roles to cached ones by RoleID, for the same reason as the
                        // user and group matching.
                        if (roleselectlist[i].RoleID == this.rolelist[j].RoleID)
                        {
                            this.rolelist[j].HasPermission = true;
                        }
                    }
                }
            }
            // Result arrives through cw__stepRoleEdit once the picker raises its event.
            ChildWindowRoleList cw = new ChildWindowRoleList(this.tLanguage);
            cw.lstRoles.ItemsSource = this.rolelist;
            cw._stepRoleEdit += new StepRoleEdit(cw__stepRoleEdit);
            cw.Show();
        }

        /// <summary>
        /// Rebuilds the step's role list in place, so the bound ListBox updates through collection
        /// change notifications. Every item passed in is copied with its HasPermission flag as
        /// given. Copies keep later flag resets on the cached list from changing this list. If
        /// lstRoles has no bound collection, the picker's result is dropped.
        /// </summary>
        void cw__stepRoleEdit(ObservableCollection<ServiceReferenceData.RoleInfo> rolelist)
        {
            ObservableCollection<ServiceReferenceData.RoleInfo> roleselectlist = (ObservableCollection<ServiceReferenceData.RoleInfo>)this.lstRoles.ItemsSource;
            if (roleselectlist != null)
            {
                // Clearing first makes the result a replacement, not a merge; an empty list from
                // the picker leaves the step with no roles.
                roleselectlist.Clear();

                for (int i = 0; i < rolelist.Count; i++)
                {
                    ServiceReferenceData.RoleInfo roleinfo = new ServiceReferenceData.RoleInfo();
                    roleinfo.RoleID = rolelist[i].RoleID;
                    roleinfo.RoleName1 = rolelist[i].RoleName1;
                    roleinfo.RoleName2 = rolelist[i].RoleName2;
                    roleinfo.RoleName3 = rolelist[i].RoleName3;
                    roleinfo.RoleName4 = rolelist[i].RoleName4;
                    roleinfo.RoleName5 = rolelist[i].RoleName5;
                    roleinfo.SystemPreset = rolelist[i].SystemPreset;
                    roleinfo.RoleType = rolelist[i].RoleType;
                    roleinfo.HasPermission = rolelist[i].HasPermission;

                    roleselectlist.Add(roleinfo);
                }
            }
        }

        /// <summary>
        /// Same in-place rebuild as the role callback: the bound group collection is cleared and
        /// refilled with copies of every item passed in.
        /// </summary>
        void cw__stepWorkgroupEdit(ObservableCollection<ServiceReferenceData.WorkgroupInfo> workgrouplist)
        {
            ObservableCollection<ServiceReferenceData.WorkgroupInfo> workgroupselectlist = (ObservableCollection<ServiceReferenceData.WorkgroupInfo>)this.lstGroups.ItemsSource;
            if (workgroupselectlist != null)
            {
                workgroupselectlist.Clear();

                for (int i = 0; i < workgrouplist.Count; i++)
                {
                    ServiceReferenceData.WorkgroupInfo workgroupinfo = new ServiceReferenceData.WorkgroupInfo();
                    workgroupinfo.WorkgroupID = workgrouplist[i].WorkgroupID;
                    workgroupinfo.WorkgroupName = workgrouplist[i].WorkgroupName;
                    workgroupinfo.WorkgroupType = workgrouplist[i].WorkgroupType;
                    workgroupinfo.HasPermission = workgrouplist[i].HasPermission;

                    workgroupselectlist.Add(workgroupinfo);
                }
            }
        }

        /// <summary>
        /// Same in-place rebuild as the role callback, here for users, copying ID, name, department
        /// and permission flag.
        /// </summary>
        void cw__stepUserEdit(ObservableCollection<ServiceReferenceData.UserInfo> userinfolist)
        {
            ObservableCollection<ServiceReferenceData.UserInfo> userselectlist = (ObservableCollection<ServiceReferenceData.UserInfo>)this.lstUsers.ItemsSource;
            if (userselectlist != null)
            {
                userselectlist.Clear();

                for (int i = 0; i < userinfolist.Count; i++)
                {
                    ServiceReferenceData.UserInfo UserInfo = new ServiceReferenceData.UserInfo();
                    UserInfo.EndUserID = userinfolist[i].EndUserID;
                    UserInfo.EndUserName = userinfolist[i].EndUserName;
                    UserInfo.DepartmentName = userinfolist[i].DepartmentName;
                    UserInfo.HasPermission = userinfolist[i].HasPermission;

                    userselectlist.Add(UserInfo);
                }
            }

        }

        private void btnStepTypeChange_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without a step ID there is no step to change, so no event is raised.
                if (this.hidStepID.Text != "")
                {
                    // Only the intermediate and end choices raise the event; with rb_step1 or no
                    // button checked, nothing is sent.
                    if (this.rb_step2.IsChecked == true)
                    {
                        // Invoking the event with no subscriber throws, and the catch below turns
                        // that, or any exception from a handler, into an error message.
                        this.stepTypeEdit(this.hidStepID.Text, StepPanel.EnumType.IntermediateStep);
                    }
                    else if (this.rb_step3.IsChecked == true)
                    {
                        this.stepTypeEdit(this.hidStepID.Text, StepPanel.EnumType.EndStep);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Error");
            }
        }

        private void btnStepMemoChange_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.hidStepID.Text != "")
                {
                    // Sends the current note text as it stands; an empty text box sends an empty
                    // string.
                    this.stepMemoEdit(this.hidStepID.Text, this.txtStepMessage.Text);
                }
            }
            catch
            {
                MessageBox.Show("Error");
            }
        }

        private void btnCountersignChange_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.hidStepID.Text != "")
                {
                    // The three radio buttons map to normal, countersign start and countersign
                    // end; with none checked, no event is raised.
                    if (this.rb_Countersign.IsChecked == true)
                    {
                        this.stepCountersignEdit(this.hidStepID.Text, StepPanel.EnumCountersignType.NormalStep);
                    }
                    else if (this.rb_Countersign2.IsChecked == true)
                    {
                        this.stepCountersignEdit(this.hidStepID.Text, StepPanel.EnumCountersignType.StartStep);
                    }
                    else if (this.rb_Countersign3.IsChecked == true)
                    {
                        this.stepCountersignEdit(this.hidStepID.Text, StepPanel.EnumCountersignType.EndStep);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Error");
            }
        }

        private void chk_Controls_Checked(object sender, RoutedEventArgs e)
        {
            // Each item in lstControls must be a ControlInfo, or the foreach cast throws; only the
            // flags on the items change, and the collection stays the same.
            foreach (ServiceReferenceData.ControlInfo o in this.lstControls.Items)
            {
                o.HasPermission = true;
            }
        }

        private void chk_Controls_Unchecked(object sender, RoutedEventArgs e)
        {
            // The reverse of the Checked handler: clears the permission flag on every listed
            // control.
            foreach (ServiceReferenceData.ControlInfo o in this.lstControls.Items)
            {
                o.HasPermission = false;
            }
        }

    }
}
