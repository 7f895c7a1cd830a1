/*
 * Lets a user lay out a workflow as coloured step circles joined by lines on canvasRoot, and hands
 * the result back to the hosting HTML page. On construction it picks UI texts from the lang query
 * value, rebuilds steps and lines from the XML in the page's xmlstr element, and asks a WCF
 * service for the form control list that new steps copy. Each step is a StepPanel whose ParentStep
 * and ChildStep lists record every link on both ends by step name and line name. Most handlers
 * find steps and lines again by name through FindInVisualTree, which reports through the shared
 * objectElement field that callers clear first. Every step owns its own context menu, so menu
 * handlers locate their step by matching that menu, and saving writes the canvas back into xmlstr
 * and clicks the page's btnUpload element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Collections.ObjectModel;
using System.Linq;

using FlowDesigner.ServiceReferenceData;
using System.IO;
using System.Windows.Browser;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Threading;

namespace FlowDesigner
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Service proxy; its GetControlsCompleted handler is attached in the constructor before
        /// the GetControlsAsync call, so the reply reaches formContentService_GetControlsCompleted.
        /// </summary>
        FormContentServiceClient formContentService = new FormContentServiceClient();
        /// <summary>
        /// Receives the asynchronous control list. On success it replaces controllist, which
        /// initFormControl and StepControlUpdate copy from later; on an error controllist keeps its
        /// previous value (null at start), only a message is shown, and steps created afterwards
        /// get an empty control list.
        /// </summary>
        private void formContentService_GetControlsCompleted(object sender, GetControlsCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                this.controllist = e.Result;
            }
            else
            {
                MessageBox.Show("Unable to connect to the WCF service.");
            }
        }

        //language string
        private string strStartStepFound = string.Empty;
        /// <summary>
        /// Caption and memo of the start step created by newstartbtn_Click; stays empty when lang
        /// matches no case in initUI.
        /// </summary>
        private string strStart = string.Empty;
        /// <summary>
        /// Message shown when "Add New Step" is chosen on an end step.
        /// </summary>
        private string strEndStepNoNext = string.Empty;
        /// <summary>
        /// Initial caption and StepMemo of each step added through the context menu.
        /// </summary>
        private string strStepContent = string.Empty;

        //language id
        private int lang = 3;

        //base string
        private string canvasname = "canvasRoot";
        /// <summary>
        /// Control list from the service, null until the first successful reply. Steps never hold
        /// these objects: initFormControl and StepControlUpdate copy each entry into new
        /// ControlInfo instances.
        /// </summary>
        ObservableCollection<ControlInfo> controllist;
        /// <summary>
        /// Result slot of both FindInVisualTree overloads. A search that finds nothing leaves it
        /// unchanged, which is why every caller sets it to null just before searching and tests it
        /// right after; any later search overwrites it.
        /// </summary>
        DependencyObject objectElement;
        /// <summary>
        /// Steps already refreshed during one updatebtn_Click walk; StepControlTreeUpdate checks it
        /// so a step reached by two paths is refreshed once and a loop of links cannot recurse
        /// forever.
        /// </summary>
        List<DependencyObject> updatedSteps = new List<DependencyObject>();

        /// <summary>
        /// Width and height of each step circle. Half of it, 25, is both the radius GetEdgePoint
        /// uses to stop lines at the circle edge and the offset from a panel's top-left corner to
        /// its circle centre.
        /// </summary>
        double stepDiameter = 50;

        /// <summary>
        /// Pointer position relative to the root, from GetPosition(null), at the last drag event;
        /// each MouseMove shifts the panel by the difference from it.
        /// </summary>
        Point curPos;
        /// <summary>
        /// True between left-button down and up on a step panel; MouseMove does nothing while it is
        /// false.
        /// </summary>
        bool mouseMoving;

        /// <summary>
        /// Fill colour group chosen by GetStepColor from a step type: start steps green,
        /// intermediate steps yellow, end steps red.
        /// </summary>
        public enum StepColor
        {
            Green=0,
            Yellow=1,
            Red=2
        }

        /// <summary>
        /// Builds the editor from the host page: texts first, then the saved flow, then button
        /// visibility from hidstatus, and finally the control list request keyed by the id query
        /// value.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();

            // initUI must run before initWorkFlow because each loaded step builds its context menu
            // from lang; in the other order loaded steps would get the menu texts of the default
            // lang 3.
            initUI();

            // The host page passes the saved flow as the value attribute of the element with id
            // xmlstr, and okbtn_Click writes the edited flow back to it. An empty value starts a
            // blank canvas; a missing element only shows a message and the editor still opens.
            HtmlElement e = HtmlPage.Document.GetElementById("xmlstr");
            if (e != null)
            {
                string str = e.GetAttribute("value");
                if (str != null && str != string.Empty)
                {
                    initWorkFlow(str);
                }
            }
            else
            {
                MessageBox.Show("Please use the correct way to start the editor.");
            }

            try
            {
                // A hidstatus value of 1 hides lblFlowMessage, 2 hides okbtn, and any other number
                // leaves both visible. A missing element or a value int.Parse rejects throws and
                // lands in the catch, which hides both.
                int intresult =int.Parse(HtmlPage.Document.GetElementById("hidstatus").GetAttribute("value").ToString());
                if (intresult == 1)
                {
                    lblFlowMessage.Visibility = Visibility.Collapsed;
                }
                else if (intresult == 2)
                {
                    okbtn.Visibility = Visibility.Collapsed;
                }
            }
            catch
            {
                okbtn.Visibility = Visibility.Collapsed;
                lblFlowMessage.Visibility = Visibility.Collapsed;
            }
            
            
            string EntryID = "";
            try
            {
                // QueryString is a dictionary, so a missing id key throws; EntryID then stays
                // empty, the service is never asked, controllist stays null and new steps get no
                // controls.
                EntryID = HtmlPage.Document.QueryString["id"];
            }
            catch
            {
                MessageBox.Show("no parameter");
            }

            // The page itself is passed as the user state object of the request.
            formContentService.GetControlsCompleted += new EventHandler<GetControlsCompletedEventArgs>(formContentService_GetControlsCompleted);
            if (EntryID != "")
            {
                // The call returns at once; controllist is filled only when the reply arrives, so
                // steps loaded by initWorkFlow keep the control lists stored in their XML until
                // updatebtn_Click refreshes them.
                formContentService.GetControlsAsync(EntryID, this);
            }
        }

        /// <summary>
        /// Reads lang from the query string and sets label texts and message strings for that
        /// language. A lang value that int.Parse rejects throws out of the constructor, and when no
        /// lang key exists the field keeps 3, the English set.
        /// </summary>
        private void initUI()
        {
             foreach (string key in HtmlPage.Document.QueryString.Keys)
            {
                if (key == "lang")
                {
                    // Only a key spelled exactly lang counts, since the string comparison is
                    // case-sensitive.
                    lang = int.Parse(HtmlPage.Document.QueryString[key]);
                }
            }
             // Each case sets the same nine texts for one language: 1 and 2 Chinese, 3 English, 4
             // Japanese, 5 Korean. Any other value hits the empty default, so labels keep their
             // XAML text and the three message fields stay empty.
             switch (lang)
             {
                 default:
                     break;
                 case 1:
                     lblNewSave.Text = "开始步骤";
                     lblButtonSave.Text = "保存";
                     lblButtonQuit.Text = "退出";
                     strStartStepFound = "开始步驟已经添加过了。";
                     strStart = "开始";
                     strEndStepNoNext = "结束步骤不能添加后续步骤。";
                     strStepContent = "步骤内容";
                     lblFlowMessage.Text = "定稿状态下不允许修改。";
                     lblButtonUpdate.Text = "更新控件表";
                     break;
                 case 2:
                     lblNewSave.Text = "開始步驟";
                     lblButtonSave.Text = "保存";
                     lblButtonQuit.Text = "退出";
                     strStartStepFound = "開始步驟已經添加過了。";
                     strStart = "開始";
                     strEndStepNoNext = "結束步驟不能添加後續步驟。";
                     strStepContent = "步驟內容";
                     lblFlowMessage.Text = "定稿狀態下不允許修改。";
                     lblButtonUpdate.Text = "更新控件表";
                     break;
                 case 3:
                     lblNewSave.Text = "Start Step";
                     lblButtonSave.Text = "Save";
                     lblButtonQuit.Text = "Exit";
                     strStartStepFound = "Start step has been added before.";
                     strStart = "Start";
                     strEndStepNoNext = "The end step can't add subsequent steps.";
                     strStepContent = "Step Content";
                     lblFlowMessage.Text = "Under the finalized state can not be modified.";
                     lblButtonUpdate.Text = "Update Control Table";
                     break;
                 case 4:
                     lblNewSave.Text = "最初のステップ";
                     lblButtonSave.Text = "保存";
                     lblButtonQuit.Text = "やめる";
                     strStartStepFound = "最初のステップは、前に追加されています。";
                     strStart = "スタート";
                     strEndStepNoNext = "手順の最後には、以降の手順を追加しません。";
                     strStepContent = "ステップの内容";
                     lblFlowMessage.Text = "ファイナライズ状態で変更することはできません。";
                     lblButtonUpdate.Text = "制御テーブルを更新します";
                     break;
                 case 5:
                     lblNewSave.Text = "첫 번째 단계";
                     lblButtonSave.Text = "저장";
                     lblButtonQuit.Text = "종료";
                     strStartStepFound = "첫 번째 단계는 이전에 추가되었습니다.";
                     strStart = "스타트";
                     strEndStepNoNext = "프로 시저의 끝은 후속 단계를 추가하지 않습니다.";
                     strStepContent = "단계 내용";
                     lblFlowMessage.Text = "확정 된 상태에서 수정할 수 없습니다.";
                     lblButtonUpdate.Text = "제어 테이블을 갱신";
                     break;
             }
        }

        /// <summary>
        /// Rebuilds the canvas from flow XML in two passes: first every StepPanel element becomes a
        /// step through addStep, then a line is drawn for each entry of every step's ChildStep
        /// list. Lines wait for the second pass because createConnection looks up both ends by
        /// name, and a child may come later in the XML than its parent.
        /// </summary>
        private void initWorkFlow(string workflowstr)
        {
            XmlReaderSettings setting = new XmlReaderSettings();
            // Fragment conformance lets the string hold several top-level StepPanel elements
            // without one root; elements with any other name are read past and ignored.
            setting.ConformanceLevel = ConformanceLevel.Fragment;
            setting.IgnoreWhitespace = true;
            setting.IgnoreComments = true;
            XmlReader r = XmlReader.Create(new StringReader(workflowstr), setting);

            while (r.Read())
            {
                if (r.NodeType == XmlNodeType.Element && r.LocalName == "StepPanel")
                {
                    // CTop and CLeft are parsed with the current culture, the same one addStep and
                    // StepPanel_MouseMove use when they store positions with ToString(). Every
                    // attribute read below must be present: GetAttribute returns null for a
                    // missing one, and the Parse or Split call on it then throws.
                    double top = double.Parse(r.GetAttribute("CTop"));
                    double left = double.Parse(r.GetAttribute("CLeft")); ;
                    string stepName = r.GetAttribute("xName");
                    string memoStr = r.GetAttribute("StepMemo");

                    // Any StepType text other than StartStep or EndStep, a missing attribute
                    // included, ends as IntermediateStep, so this starting value is always
                    // replaced.
                    StepPanel.EnumType stepType = StepPanel.EnumType.StartStep;
                    if (r.GetAttribute("StepType") == "StartStep")
                    {
                        stepType = StepPanel.EnumType.StartStep;
                    }
                    else if (r.GetAttribute("StepType") == "IntermediateStep")
                    {
                        stepType = StepPanel.EnumType.IntermediateStep;
                    }
                    else if (r.GetAttribute("StepType") == "EndStep")
                    {
                        stepType = StepPanel.EnumType.EndStep;
                    }
                    else
                    {
                        stepType = StepPanel.EnumType.IntermediateStep;
                    }

                    // CountersignType texts other than the three names keep NormalStep.
                    StepPanel.EnumCountersignType countersignType = StepPanel.EnumCountersignType.NormalStep;
                    if (r.GetAttribute("CountersignType") == "StartStep")
                    {
                        countersignType = StepPanel.EnumCountersignType.StartStep;
                    }
                    else if (r.GetAttribute("CountersignType") == "EndStep")
                    {
                        countersignType = StepPanel.EnumCountersignType.EndStep;
                    }
                    else if (r.GetAttribute("CountersignType") == "NormalStep")
                    {
                        countersignType = StepPanel.EnumCountersignType.NormalStep;
                    }

                    //parent step ID list
                    ObservableCollection<RelationStep> parentStep = new ObservableCollection<RelationStep>();
                    // List attributes hold bracketed entries, e.g. ParentStep "[s1,l1][s2,l2]".
                    // Splitting on ']' gives "[s1,l1", "[s2,l2" and a trailing empty string, which
                    // is skipped; Substring(1, ...) drops the leading character, so StepID is s1
                    // and LineID is everything after the first comma, l1. Field values therefore
                    // cannot contain ',' or ']'.
                    string[] parentitems = r.GetAttribute("ParentStep").Split(']');
                    for (int i = 0; i < parentitems.Length; i++)
                    {
                        if (parentitems[i] != string.Empty)
                        {
                            RelationStep rs = new RelationStep();
                            rs.StepID = parentitems[i].Substring(1, parentitems[i].IndexOf(',') - 1);
                            rs.LineID = parentitems[i].Substring(parentitems[i].IndexOf(',') + 1);
                            parentStep.Add(rs);
                        }
                    }

                    //child step ID list
                    ObservableCollection<RelationStep> childStep = new ObservableCollection<RelationStep>();
                    // Same layout as ParentStep; these entries drive the second pass below, and
                    // their LineID becomes each drawn line's Name.
                    string[] childitems = r.GetAttribute("ChildStep").Split(']');
                    for (int i = 0; i < childitems.Length; i++)
                    {
                        if (childitems[i] != string.Empty)
                        {
                            RelationStep rs = new RelationStep();
                            rs.StepID = childitems[i].Substring(1, childitems[i].IndexOf(',') - 1);
                            rs.LineID = childitems[i].Substring(childitems[i].IndexOf(',') + 1);
                            childStep.Add(rs);
                        }
                    }

                    //user list
                    ObservableCollection<UserInfo> endUserList = new ObservableCollection<UserInfo>();
                    // Entries read as [department,userID,userName,flag]: "[Dept,u7,User,True]"
                    // gives DepartmentName Dept, EndUserID u7, EndUserName User and HasPermission
                    // true. Each step cuts the consumed field off the front of the entry.
                    string[] useritems = r.GetAttribute("EndUserList").Split(']');
                    for (int i = 0; i < useritems.Length; i++)
                    {
                        if (useritems[i] != string.Empty)
                        {
                            UserInfo useritem = new UserInfo();
                            useritem.DepartmentName = useritems[i].Substring(1, useritems[i].IndexOf(',') - 1);
                            useritems[i] = useritems[i].Substring(useritems[i].IndexOf(',') + 1);

                            useritem.EndUserID = useritems[i].Substring(0, useritems[i].IndexOf(','));
                            useritems[i] = useritems[i].Substring(useritems[i].IndexOf(',') + 1);

                            useritem.EndUserName = useritems[i].Substring(0, useritems[i].IndexOf(','));

                            // The entry still begins with the user name here, so taking what
                            // follows its comma leaves just the flag, which bool.Parse must accept
                            // as True or False.
                            useritem.HasPermission = bool.Parse(useritems[i].Substring(useritems[i].IndexOf(',') + 1));
                            endUserList.Add(useritem);
                        }
                    }

                    //workgroup list
                    ObservableCollection<WorkgroupInfo> workgroupList = new ObservableCollection<WorkgroupInfo>();
                    // Entries read as [id,name,type,flag]: "[w1,Team,2,True]" gives WorkgroupID
                    // w1, WorkgroupName Team and WorkgroupType 2, leaving "True". With no comma
                    // left IndexOf returns -1 and Substring(0) takes the whole rest, so
                    // HasPermission is true; with one more field before the flag, that field is
                    // passed over.
                    string[] wgitems = r.GetAttribute("WorkgroupList").Split(']');
                    for (int i = 0; i < wgitems.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(wgitems[i]))
                        {
                            WorkgroupInfo wgitem = new WorkgroupInfo();
                            wgitem.WorkgroupID = wgitems[i].Substring(1, wgitems[i].IndexOf(',') - 1);
                            wgitems[i] = wgitems[i].Substring(wgitems[i].IndexOf(',') + 1);

                            wgitem.WorkgroupName = wgitems[i].Substring(0, wgitems[i].IndexOf(','));
                            wgitems[i] = wgitems[i].Substring(wgitems[i].IndexOf(',') + 1);

                            wgitem.WorkgroupType = int.Parse(wgitems[i].Substring(0, wgitems[i].IndexOf(',')));
                            wgitems[i] = wgitems[i].Substring(wgitems[i].IndexOf(',') + 1);

                            wgitem.HasPermission = bool.Parse(wgitems[i].Substring(wgitems[i].IndexOf(',') + 1));

                            workgroupList.Add(wgitem);
                        }
                    }

                    //role list
                    ObservableCollection<RoleInfo> roleList = new ObservableCollection<RoleInfo>();
                    // Entries read as [id,name1,name2,name3,name4,name5,preset,type,flag]: RoleID,
                    // five role names, SystemPreset as a bool, RoleType, then HasPermission taken
                    // the same way as in the workgroup list.
                    string[] roleitems = r.GetAttribute("RoleList").Split(']');
                    for (int i = 0; i < roleitems.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(roleitems[i]))
                        {
                            RoleInfo roleitem = new RoleInfo();
                            roleitem.RoleID = roleitems[i].Substring(1, roleitems[i].IndexOf(',') - 1);
                            roleitems[i] = roleitems[i].Substring(roleitems[i].IndexOf(',') + 1);

                            roleitem.RoleName1 = roleitems[i].Substring(0, roleitems[i].IndexOf(','));
                            roleitems[i] = roleitems[i].Substring(roleitems[i].IndexOf(',') + 1);

                            roleitem.RoleName2 = roleitems[i].Substring(0, roleitems[i].IndexOf(','));
                            roleitems[i] = roleitems[i].Substring(roleitems[i].IndexOf(',') + 1);

                            roleitem.RoleName3 = roleitems[i].Substring(0, roleitems[i].IndexOf(','));
                            roleitems[i] = roleitems[i].Substring(roleitems[i].IndexOf(',') + 1);

                            roleitem.RoleName4 = roleitems[i].Substring(0, roleitems[i].IndexOf(','));
                            roleitems[i] = roleitems[i].Substring(roleitems[i].IndexOf(',') + 1);

                            roleitem.RoleName5 = roleitems[i].Substring(0, roleitems[i].IndexOf(','));
                            roleitems[i] = roleitems[i].Substring(roleitems[i].IndexOf(',') + 1);

                            roleitem.SystemPreset = bool.Parse(roleitems[i].Substring(0, roleitems[i].IndexOf(',')));
                            roleitems[i] = roleitems[i].Substring(roleitems[i].IndexOf(',') + 1);

                            roleitem.RoleType = roleitems[i].Substring(0, roleitems[i].IndexOf(','));
                            roleitems[i] = roleitems[i].Substring(roleitems[i].IndexOf(',') + 1);

                            roleitem.HasPermission = bool.Parse(roleitems[i].Substring(roleitems[i].IndexOf(',') + 1));

                            roleList.Add(roleitem);
                        }
                    }

                    //Control List
                    ObservableCollection<ControlInfo> formControls = new ObservableCollection<ControlInfo>();
                    // Entries read as [id,name,type,flag]: "[c1,Title,type1,False]" gives
                    // ControlID c1, ControlName Title and ControlType type1; the type is not cut
                    // off, so the flag is what follows the comma after it, false.
                    string[] controlitems = r.GetAttribute("FormControls").Split(']');
                    for (int i = 0; i < controlitems.Length; i++)
                    {
                        if (controlitems[i] != string.Empty)
                        {
                            ControlInfo controlitem= new ControlInfo();
                            controlitem.ControlID = controlitems[i].Substring(1, controlitems[i].IndexOf(',') - 1);
                            controlitems[i] = controlitems[i].Substring(controlitems[i].IndexOf(',') + 1);

                            controlitem.ControlName = controlitems[i].Substring(0, controlitems[i].IndexOf(','));
                            controlitems[i] = controlitems[i].Substring(controlitems[i].IndexOf(',') + 1);

                            controlitem.ControlType = controlitems[i].Substring(0, controlitems[i].IndexOf(','));

                            controlitem.HasPermission = bool.Parse(controlitems[i].Substring(controlitems[i].IndexOf(',') + 1));
                            formControls.Add(controlitem);
                        }
                    }

                    // The parsed relation lists go in as they are, so each link is already
                    // recorded on both ends and the second pass only draws lines without adding
                    // relations again.
                    addStep(top, left, stepName, memoStr, stepType, countersignType, parentStep, childStep, endUserList, workgroupList, roleList, formControls);
                }
            }

            // Steps are copied into sctemp first because createConnection adds Line elements to
            // canvasRoot.Children, and a foreach over that collection while it grows would throw.
            ObservableCollection<StepPanel> sctemp=new ObservableCollection<StepPanel>();
            for (int i = 0; i < canvasRoot.Children.Count; i++)
            {
                if (canvasRoot.Children[i] is StepPanel)
                {
                    sctemp.Add((canvasRoot.Children[i] as StepPanel));
                }
            }
            // Each link is stored on both ends, so drawing only from ChildStep lists yields one
            // line per link.
            foreach (StepPanel s in sctemp)
            {
                foreach (RelationStep rs in s.ChildStep)
                {
                    createConnection(s.Name, rs.StepID, rs.LineID);
                }
            }
        }

        /// <summary>
        /// Depth-first search from obj for an element whose Name equals elementName, storing the
        /// hit in objectElement. The return only ends the current branch: sibling branches are
        /// still searched, so when several elements share a name the last one visited wins, and a
        /// matching element's own children are not searched.
        /// </summary>
        private void FindInVisualTree(int depth, DependencyObject obj, string elementName)
        {
            if (obj.GetValue(StepPanel.NameProperty).ToString() == elementName)
            {
                objectElement = obj;
                return;
            }

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                FindInVisualTree(depth + 1, VisualTreeHelper.GetChild(obj, i), elementName);
            }
        }

        /// <summary>
        /// Finds the StackPanel that owns cmenu through ContextMenuService. addStep gives every
        /// step its own menu instance, so matching by reference tells a menu handler which step was
        /// right-clicked; callers then check that objectElement is a StepPanel.
        /// </summary>
        private void FindInVisualTree(int depth, DependencyObject obj, ContextMenu cmenu)
        {
            if (obj is StackPanel)
            {
                if (ContextMenuService.GetContextMenu(obj) == cmenu)
                {
                    objectElement = obj;
                    return;
                }
            }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                FindInVisualTree(depth + 1, VisualTreeHelper.GetChild(obj, i), cmenu);
            }
        }

        /// <summary>
        /// Parses an ARGB hex string with an optional leading '#'. Eight digits are expected:
        /// "#FF556B2F" gives A 255, R 85, G 107, B 47. Values above 7FFFFFFF parse as negative
        /// ints, but masking each shifted byte with 255 still yields 0 to 255; with only six digits
        /// the top byte, alpha, comes out 0.
        /// </summary>
        private Color ToColor(string colorName)
        {
            if (colorName.StartsWith("#"))
            {
                colorName = colorName.Replace("#",string.Empty);
            }
            int v = int.Parse(colorName, System.Globalization.NumberStyles.HexNumber);
            return new Color
            {
                A = System.Convert.ToByte((v >> 24) & 255),
                R = System.Convert.ToByte((v >> 16) & 255),
                G = System.Convert.ToByte((v >> 8) & 255),
                B = System.Convert.ToByte((v) & 255)
            };
        }

        /// <summary>
        /// Writes the serialized canvas into xmlstr first and then clicks the page's btnUpload
        /// element, so page code run by that click sees the new XML. Nothing is clicked when xmlstr
        /// is missing.
        /// </summary>
        private void okbtn_Click(object sender, RoutedEventArgs e)
        {
            HtmlElement xmlpool = HtmlPage.Document.GetElementById("xmlstr");
            if (xmlpool != null)
            {
                xmlpool.SetAttribute("value", FlowXamlParser.Write(canvasRoot));
            }
            else
            {
                MessageBox.Show("Data pool can't be found!");
                return ;
            }

            HtmlElement button = HtmlPage.Document.GetElementById("btnUpload");
            if (button != null)
            {
                button.Invoke("Click", new object[0]);
            }
            else
            {
                MessageBox.Show("Save function can't be found!");
            }
        }

        /// <summary>
        /// Hands closing to the page by clicking its btnClose element; the canvas is not written to
        /// xmlstr here.
        /// </summary>
        private void closebtn_Click(object sender, RoutedEventArgs e)
        {
            HtmlElement button = HtmlPage.Document.GetElementById("btnClose");
            if (button != null)
            {
                button.Invoke("Click", new object[0]);
            }
            else
            {
                MessageBox.Show("Close function can't be found!");
            }
        }

        /// <summary>
        /// Builds a new radial brush on each call, with its gradient origin at (0.3, 0.3) and stop
        /// colours chosen by step type; any other type value is treated like IntermediateStep.
        /// Every ellipse gets its own brush, so changing one step's fill leaves other steps alone.
        /// </summary>
        private RadialGradientBrush GetStepColor(StepPanel.EnumType stepType)
        {
            StepColor sc=StepColor.Green;
            if (stepType==StepPanel.EnumType.StartStep)
            {
                sc=StepColor.Green;
            }
            else if (stepType==StepPanel.EnumType.IntermediateStep)
            {
                sc = StepColor.Yellow;
            }
            else if (stepType == StepPanel.EnumType.EndStep)
            {
                sc = StepColor.Red;
            }
            else
            {
                sc = StepColor.Yellow;
            }
            RadialGradientBrush radialGradientBrush = new RadialGradientBrush();
            radialGradientBrush.GradientOrigin = new Point(0.3, 0.3);
            if (sc==StepColor.Green)
            {
                radialGradientBrush.GradientStops.Add(new GradientStop { Color = ToColor("#FF00FF00"), Offset = 0.0 });
                radialGradientBrush.GradientStops.Add(new GradientStop { Color = Colors.Green, Offset = 1.0 });
                radialGradientBrush.GradientStops.Add(new GradientStop { Color = ToColor("#FF33FF33"), Offset = 0.1 });
            }
            else if (sc==StepColor.Yellow)
            {
                radialGradientBrush.GradientStops.Add(new GradientStop { Color = ToColor("#FFFFFFDD"), Offset = 0.0 });
                // "FFFFCC00" and "FFFF0000" have no '#', which ToColor accepts just as well.
                radialGradientBrush.GradientStops.Add(new GradientStop { Color = ToColor("FFFFCC00"), Offset = 1.0 });
                radialGradientBrush.GradientStops.Add(new GradientStop { Color = ToColor("#FFFFFF66"), Offset = 0.2 });
            }
            else if (sc==StepColor.Red)
            {
                radialGradientBrush.GradientStops.Add(new GradientStop { Color = ToColor("#FFFFFFDD"), Offset = 0.0 });
                radialGradientBrush.GradientStops.Add(new GradientStop { Color = ToColor("FFFF0000"), Offset = 1.0 });
                radialGradientBrush.GradientStops.Add(new GradientStop { Color = ToColor("#FFFF3366"), Offset = 0.3 });
            }

            return radialGradientBrush;
        }

        /// <summary>
        /// Allows one start step: it is always named startStep, so finding that name means one
        /// exists. The new step sits at (50, 50) with empty relation and assignee lists and a copy
        /// of the current control list; updatebtn_Click also starts its walk from this name.
        /// </summary>
        private void newstartbtn_Click(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, "startStep");
            if (objectElement != null)
            {
                MessageBox.Show(strStartStepFound);
                return;
            }
            //prepare a form control list
            ObservableCollection<ControlInfo> formControls =initFormControl();
            addStep(50, 50, "startStep", strStart, StepPanel.EnumType.StartStep, StepPanel.EnumCountersignType.NormalStep, new ObservableCollection<RelationStep>(), new ObservableCollection<RelationStep>(), new ObservableCollection<UserInfo>(), new ObservableCollection<WorkgroupInfo>(), new ObservableCollection<RoleInfo>(), formControls);
        }

        /// <summary>
        /// Creates a StepPanel holding a circle above a caption, places it on canvasRoot and wires
        /// its drag handlers and its own context menu. The fill follows stepType through
        /// GetStepColor, the outline follows countersignType. stepName becomes the panel's Name,
        /// the key every lookup searches by, so it must be unique on the canvas; the panel is
        /// returned so callers can link it.
        /// </summary>
        private StepPanel addStep(double top, double left, string stepName, string stepText,StepPanel.EnumType stepType, StepPanel.EnumCountersignType countersignType, ObservableCollection<RelationStep> parentStep,ObservableCollection<RelationStep> childStep,ObservableCollection<UserInfo> endUserList,ObservableCollection<WorkgroupInfo> workgroupList,ObservableCollection<RoleInfo> roleList,ObservableCollection<ControlInfo> formControls)
        {
            StepPanel stepPanel = new StepPanel();
            stepPanel.Orientation = System.Windows.Controls.Orientation.Vertical;
            stepPanel.Name = stepName;
            Canvas.SetLeft(stepPanel, left);
            Canvas.SetTop(stepPanel, top);
            // CLeft and CTop hold the canvas position as text, read back after setting, so left
            // 150 gives "150"; StepPanel_MouseMove refreshes them while dragging.
            stepPanel.CLeft=Canvas.GetLeft(stepPanel).ToString();
            stepPanel.CTop=Canvas.GetTop(stepPanel).ToString();

            Ellipse ellipse1 = new Ellipse();
            // The circle is left-aligned and is the panel's first child, so its centre lies
            // stepDiameter/2 right of and below the panel's Canvas position, which GetEdgePoint
            // relies on.
            ellipse1.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            ellipse1.Width = stepDiameter;
            ellipse1.Height = stepDiameter;
            ellipse1.StrokeThickness = 1;
            ellipse1.Fill = GetStepColor(stepType);
            ellipse1.Stroke = new SolidColorBrush(Colors.Black);
            

            DoubleCollection dashes = new DoubleCollection();
            dashes.Add(4);
            dashes.Add(3);
            // Countersign start and end steps get a 2-px dashed outline (4 on, 3 off) in their own
            // colour and normal steps a plain 1-px black one; cw__stepCountersignEdit applies the
            // same rules later.
            if (countersignType == StepPanel.EnumCountersignType.StartStep)
            {
                ellipse1.Stroke = new SolidColorBrush(ToColor("#FF556B2F"));
                ellipse1.StrokeThickness = 2;
                ellipse1.StrokeDashArray = dashes;
            }
            else if (countersignType == StepPanel.EnumCountersignType.EndStep)
            {
                ellipse1.Stroke = new SolidColorBrush(ToColor("#FF8B0000"));
                ellipse1.StrokeThickness = 2;
                ellipse1.StrokeDashArray = dashes;
            }
            else if (countersignType == StepPanel.EnumCountersignType.NormalStep)
            {
                ellipse1.Stroke = new SolidColorBrush(Colors.Black);
                ellipse1.StrokeThickness = 1;
                ellipse1.StrokeDashArray = new DoubleCollection();
            }
            
            TextBlock textBlock = new TextBlock();
            textBlock.Text = stepText;
            textBlock.HorizontalAlignment = HorizontalAlignment.Center;

            stepPanel.StepType = stepType;
            stepPanel.CountersignType = countersignType;
            // StepMemo mirrors the caption text; cw__stepMemoEdit keeps the two in step.
            stepPanel.StepMemo = textBlock.Text;
            
            stepPanel.Children.Add(ellipse1);
            stepPanel.Children.Add(textBlock);

            stepPanel.ParentStep = parentStep;
            stepPanel.ChildStep = childStep;
            stepPanel.EndUserList = endUserList;
            stepPanel.WorkgroupList = workgroupList;
            stepPanel.RoleList = roleList;
            stepPanel.FormControls = formControls;

            stepPanel.MouseMove+=new MouseEventHandler(StepPanel_MouseMove);
            stepPanel.MouseLeftButtonDown += new MouseButtonEventHandler(StepPanel_MouseLeftButtonDown);
            stepPanel.MouseLeftButtonUp += new MouseButtonEventHandler(StepPanel_MouseLeftButtonUp);

            ContextMenu cm = CreateStepRightButtonMenu();
            ContextMenuService.SetContextMenu(stepPanel, cm);

            // The panel must be on canvasRoot before any lookup by its name, such as the ones in
            // createConnection or addConnection(string, string), can find it.
            canvasRoot.Children.Add(stepPanel);

            return stepPanel;
        }

        /// <summary>
        /// Adds an intermediate step 100 px to the right of the right-clicked step at the same top,
        /// named by a new GUID, and links it as that step's child. End steps are refused because
        /// they may not have successors.
        /// </summary>
        private void mitem_AddStep_Click(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, ((sender as MenuItem).Parent) as ContextMenu);
            if (objectElement != null)
            {
                if (objectElement is StepPanel)
                {
                    StepPanel sp = objectElement as StepPanel;
                    if (sp.StepType==StepPanel.EnumType.EndStep)
                    {
                        MessageBox.Show(strEndStepNoNext);
                        return ;
                    }
                    double left = Canvas.GetLeft(sp);
                    double top = Canvas.GetTop(sp);

                    //prepare a form control list
                    ObservableCollection<ControlInfo> formControls = initFormControl();

                    //create a step panel
                    StepPanel spnew = addStep(top, left + 100, Guid.NewGuid().ToString(), strStepContent, StepPanel.EnumType.IntermediateStep, StepPanel.EnumCountersignType.NormalStep, new ObservableCollection<RelationStep>(), new ObservableCollection<RelationStep>(), new ObservableCollection<UserInfo>(), new ObservableCollection<WorkgroupInfo>(), new ObservableCollection<RoleInfo>(), formControls);
                    // Records the link on both panels and draws its line.
                    addConnection(sp, spnew);

                }
            }
        }

        /// <summary>
        /// Returns fresh ControlInfo copies of controllist so each step can change HasPermission on
        /// its own entries; while controllist is still null the list is empty.
        /// </summary>
        private ObservableCollection<ControlInfo> initFormControl()
        {
            ObservableCollection<ControlInfo> formControls = new ObservableCollection<ControlInfo>();
            if (controllist != null)
            {
                for (int i = 0; i < controllist.Count; i++)
                {
                    ControlInfo ci = new ControlInfo();
                    ci.ControlID = controllist[i].ControlID;
                    ci.ControlName = controllist[i].ControlName;
                    ci.ControlType = controllist[i].ControlType;
                    ci.HasPermission = controllist[i].HasPermission;
                    formControls.Add(ci);
                }
            }
            return formControls;
        }

        /// <summary>
        /// Builds a new context menu for one step with items in this order: add step, specify next
        /// step, remove next step, delete step, a separator, then step properties. With lang
        /// outside 1 to 5 no case runs and every header stays null.
        /// </summary>
        private ContextMenu CreateStepRightButtonMenu()
        {
            string[] menuvalues = new string[6];
            // Menu texts follow the same lang numbering as initUI.
            switch (lang)
            {
                case 1:
                    menuvalues[0] = "添加新步骤";
                    menuvalues[1] = "添加子流程";
                    menuvalues[2] = "删除此步骤";
                    menuvalues[3] = "步骤属性";
                    menuvalues[4] = "指定后续步骤";
                    menuvalues[5] = "移除后续步骤";
                    break;
                case 2:
                    menuvalues[0] = "添加新步驟";
                    menuvalues[1] = "添加子流程";
                    menuvalues[2] = "刪除此步驟";
                    menuvalues[3] = "步驟屬性";
                    menuvalues[4] = "指定後續步驟";
                    menuvalues[5] = "移除後續步驟";
                    break;
                case 3:
                    menuvalues[0] = "Add New Step";
                    menuvalues[1] = "Add Sub-flow";
                    menuvalues[2] = "Delete The Step";
                    menuvalues[3] = "Step Properties";
                    menuvalues[4] = "Specify Next Step";
                    menuvalues[5] = "Remove Next Step";
                    break;
                case 4:
                    menuvalues[0] = "新しいステップを追加します";
                    menuvalues[1] = "サブプロセスを追加";
                    menuvalues[2] = "このステップを削除";
                    menuvalues[3] = "ステップのプロパティ";
                    menuvalues[4] = "次のステップを指定します";
                    menuvalues[5] = "次のステップを削除する";
                    break;
                case 5:
                    menuvalues[0] = "새 단계를 추가";
                    menuvalues[1] = "하위 프로세스 추가";
                    menuvalues[2] = "이 단계 삭제";
                    menuvalues[3] = "단계 등록";
                    menuvalues[4] = "다음 단계를 지정";
                    menuvalues[5] = "다음 단계를 제거";
                    break;
            }

            ContextMenu contextmenu = new ContextMenu();
            MenuItem mi1 = new MenuItem();
            mi1.Header = menuvalues[0];
            // Icons load from relative Image/ paths; the remove-next-step and delete items share
            // one picture.
            mi1.Icon = new Image { Source = new BitmapImage(new Uri("Image/note_add.png", UriKind.Relative)) };
            mi1.Click += new RoutedEventHandler(mitem_AddStep_Click);
            contextmenu.Items.Add(mi1);

            mi1 = new MenuItem();
            mi1.Header = menuvalues[4];
            mi1.Icon = new Image { Source = new BitmapImage(new Uri("Image/note.png", UriKind.Relative)) };
            mi1.Click += new RoutedEventHandler(mitem_SpecifyNextStep_Click);
            contextmenu.Items.Add(mi1);

            mi1 = new MenuItem();
            mi1.Header = menuvalues[5];
            mi1.Icon = new Image { Source = new BitmapImage(new Uri("Image/note_delete.png", UriKind.Relative)) };
            mi1.Click += new RoutedEventHandler(mitem_RemoveNextStep_Click);
            contextmenu.Items.Add(mi1);

            mi1 = new MenuItem();
            mi1.Header = menuvalues[2];
            mi1.Icon = new Image { Source = new BitmapImage(new Uri("Image/note_delete.png", UriKind.Relative)) };
            mi1.Click += new RoutedEventHandler(mitem_DelStep_Click);
            contextmenu.Items.Add(mi1);

            contextmenu.Items.Add(new Separator());

            mi1 = new MenuItem();
            mi1.Header = menuvalues[3];
            mi1.Icon = new Image { Source = new BitmapImage(new Uri("Image/note_edit.png", UriKind.Relative)) };
            mi1.Click += new RoutedEventHandler(mitem_EditStep_Click);
            contextmenu.Items.Add(mi1);
            return contextmenu; ;

        }

        /// <summary>
        /// Resolves both step names to panels and removes the link between them;
        /// mitem_RemoveNextStep_Click hands this to its dialog as the DrawLine callback.
        /// </summary>
        private void deleteConnection(string parentID, string childID)
        {
            //det Parent StepPanel
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, parentID);
            StepPanel sp1 = objectElement as StepPanel;
            //get child StepPanel
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, childID);
            StepPanel sp2 = objectElement as StepPanel;
            deleteConnection(sp1, sp2);
        }

        /// <summary>
        /// Finds the parent's ChildStep entry for the child, then uses its LineID to remove the
        /// matching entries from both lists and the line itself. First throws when nothing matches,
        /// so the link must be recorded on both panels. Example: parent ChildStep [c,L1] and child
        /// ParentStep [p,L1] both lose their L1 entry and the Line named L1 leaves the canvas.
        /// </summary>
        private void deleteConnection(StepPanel spParent, StepPanel spChild)
        {
            //get Path info
            RelationStep rs = spParent.ChildStep.First(p => p.StepID == spChild.Name);
            if (rs != null)
            {
                //Delete the step on the list
                RelationStep temprs;
                temprs = spParent.ChildStep.First(p => p.LineID == rs.LineID);
                spParent.ChildStep.Remove(temprs);
                temprs = spChild.ParentStep.First(p => p.LineID == rs.LineID);
                spChild.ParentStep.Remove(temprs);
                //Delete the step Line
                objectElement = null;
                // Only an element that is a Line is removed, even if some other element shares the
                // name.
                FindInVisualTree(0, this.FindName(canvasname) as Canvas, rs.LineID);
                if (objectElement != null && objectElement is Line)
                {
                    canvasRoot.Children.Remove(objectElement as Line);
                }
            }
        }

        /// <summary>
        /// Draws a line named strName between two existing steps without touching their relation
        /// lists, which is what initWorkFlow needs since loaded lists already hold the link. Both
        /// names must resolve to StepPanels, because GetEdgePoint reads their canvas positions.
        /// </summary>
        private void createConnection(string parentID, string childID, string strName)
        {
            //get Parent StepPanel
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, parentID);
            StepPanel sp1 = objectElement as StepPanel;

            //get child StepPanel
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, childID);
            StepPanel sp2 = objectElement as StepPanel;

            //create Line
            Line linetemp = new Line();
            linetemp.Name = strName;
            Point[] pp = new Point[2];
            pp = GetEdgePoint(sp1, sp2);
            linetemp.X1 = pp[0].X;
            linetemp.Y1 = pp[0].Y;
            linetemp.X2 = pp[1].X;
            linetemp.Y2 = pp[1].Y;

            linetemp.Stroke = new SolidColorBrush(Colors.Black);
            linetemp.StrokeThickness = 1;

            canvasRoot.Children.Add(linetemp);

        }

        /// <summary>
        /// Name-based form of addConnection that resolves both panels first;
        /// mitem_SpecifyNextStep_Click hands this to its dialog as the DrawLine callback.
        /// </summary>
        private void addConnection(string parentID, string childID)
        {
            //get Parent StepPanel
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, parentID);
            StepPanel sp1 = objectElement as StepPanel;

            //get child StepPanel
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, childID);
            StepPanel sp2 = objectElement as StepPanel;
            addConnection(sp1, sp2);
        }

        /// <summary>
        /// Draws a new line named by a GUID and records the link on both sides: the parent's
        /// ChildStep gets (child, line) and the child's ParentStep gets (parent, line). That shared
        /// LineID is how deleting and dragging find the line later.
        /// </summary>
        private void addConnection(StepPanel spParent, StepPanel spChild)
        {
            //Draw(connect) spCurrent and child StepPanels
            Line linetemp = new Line();
            linetemp.Name = Guid.NewGuid().ToString();
            Point[] pp = new Point[2];
            pp = GetEdgePoint(spParent, spChild);
            linetemp.X1 = pp[0].X;
            linetemp.Y1 = pp[0].Y;
            linetemp.X2 = pp[1].X;
            linetemp.Y2 = pp[1].Y;

            linetemp.Stroke = new SolidColorBrush(Colors.Black);
            linetemp.StrokeThickness = 1;

            RelationStep rstemp = new RelationStep();
            rstemp.StepID = spChild.Name;
            rstemp.LineID = linetemp.Name;
            spParent.ChildStep.Add(rstemp);

            rstemp = new RelationStep();
            rstemp.StepID = spParent.Name;
            rstemp.LineID = linetemp.Name;
            spChild.ParentStep.Add(rstemp);

            canvasRoot.Children.Add(linetemp);
        }

        /// <summary>
        /// Given two circle centres, returns where the straight line between them leaves the first
        /// circle and enters the second, each point stepDiameter/2 from its centre, so lines end at
        /// circle edges. Math.Atan only returns angles between -90 and 90 degrees and loses which
        /// way the line points; the x1 &lt;= x2 branch adds the offset at the first point, the
        /// other branch subtracts it.
        /// </summary>
        private Point[] GetEdgePoint(Point pParent, Point pChild)
        {
            double x1 = pParent.X;
            double y1 = pParent.Y;
            double x2 = pChild.X;
            double y2 = pChild.Y;
            double a, x, y, x3, y3;

            Point[] p = new Point[2];
            if (x2 - x1 != 0)
            {
                if (x1 <= x2)
                {
                    // Example with radius 25: centres (0,0) and (60,80) give a = atan(80/60), sin
                    // 0.8, cos 0.6, so the line runs from (15,20) to (60-15, 80-20) = (45,60).
                    a = Math.Atan((y2 - y1) / (x2 - x1));
                    y = ((stepDiameter / 2) * Math.Sin(a)) + y1;
                    x = ((stepDiameter / 2) * Math.Cos(a)) + x1;

                    a = Math.Atan((y1 - y2) / (x1 - x2));
                    y3 = y2 - (stepDiameter / 2) * Math.Sin(a);
                    x3 = x2 - (stepDiameter / 2) * Math.Cos(a);
                }
                else
                {
                    // Example with the first centre to the right: (100,0) and (0,0) give a = 0, so
                    // the line runs from (75,0) to (25,0).
                    a = Math.Atan((y2 - y1) / (x2 - x1));
                    y = y1 - ((stepDiameter / 2) * Math.Sin(a));
                    x = x1 - ((stepDiameter / 2) * Math.Cos(a));

                    a = Math.Atan((y1 - y2) / (x1 - x2));
                    y3 = y2 + (stepDiameter / 2) * Math.Sin(a);
                    x3 = x2 + (stepDiameter / 2) * Math.Cos(a);
                }
                p[0].X = x;
                p[0].Y = y;

                p[1].X = x3;
                p[1].Y = y3;
            }
            else
            {
                // Centres with equal x are handled without Atan: (0,0) and (0,100) give (0,25) to
                // (0,75). Two identical centres also land here and give one point 25 below and one
                // 25 above.
                p[0].X = x1;
                p[1].X = x1;
                if (y1 > y2)
                {
                    p[0].Y = y1 - stepDiameter / 2;
                    p[1].Y = y2 + stepDiameter / 2;
                }
                else
                {
                    p[0].Y = y1 + stepDiameter / 2;
                    p[1].Y = y2 - stepDiameter / 2;
                }
            }

            return p;
        }

        private Point[] GetEdgePoint(StepPanel spParent, StepPanel spChild)
        {
            // Panel positions become circle centres by adding the radius: panels at (100,50) and
            // (200,50) have centres (125,75) and (225,75), giving a line from (150,75) to
            // (200,75).
            double x1 = Canvas.GetLeft(spParent) + stepDiameter / 2;
            double y1 = Canvas.GetTop(spParent) + stepDiameter / 2;
            double x2 = Canvas.GetLeft(spChild) + stepDiameter / 2;
            double y2 = Canvas.GetTop(spChild) + stepDiameter / 2;

            Point p1 = new Point(x1, y1);
            Point p2 = new Point(x2, y2);
            return GetEdgePoint(p1, p2);
        }

        /// <summary>
        /// Offers the right-clicked step's current children in a dialog, shown by StepMemo and
        /// keyed by step name, and gives the dialog deleteConnection as its DrawLine callback.
        /// Child entries whose step cannot be found are left out of the list.
        /// </summary>
        private void mitem_RemoveNextStep_Click(object sender, RoutedEventArgs e)
        {
            //Find current StepPanel
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, ((sender as MenuItem).Parent) as ContextMenu);
            StepPanel spCurrent = null;
            if (objectElement != null)
            {
                if (objectElement is StepPanel)
                {
                    spCurrent = objectElement as StepPanel;
                }
            }
            if (spCurrent.ChildStep != null)
            {
                ChildWindowSpecifyNext cw = new ChildWindowSpecifyNext(lang);
                List<CommonComboItem> sps = new List<CommonComboItem>();
                foreach (RelationStep r in spCurrent.ChildStep)
                {
                    objectElement = null;
                    FindInVisualTree(0, this.FindName(canvasname) as Canvas, r.StepID);
                    if (objectElement != null)
                    {
                        if (objectElement is StepPanel)
                        {
                            StepPanel spTemp = (objectElement as StepPanel);
                            sps.Add(new CommonComboItem { ID = spTemp.Name, Name = spTemp.StepMemo });
                        }
                    }
                }

                cw.cbStepList.DisplayMemberPath = "Name";
                cw.cbStepList.SelectedValuePath = "ID";
                cw.cbStepList.UpdateLayout();
                cw.cbStepList.ItemsSource = sps;

                // hidParentID carries this step's name to the dialog.
                cw.hidParentID.Text = spCurrent.Name;
                cw._drawLine += new ChildWindowSpecifyNext.DrawLine(deleteConnection);
                cw.Show();
            }
        }

        /// <summary>
        /// Lists the steps that may become a new child: every step except this one, any start step,
        /// steps already its children and steps already its parents. Example: with A linked to B
        /// and B right-clicked, A is hidden as a parent, as are B itself and startStep, while a
        /// step C with no link to B is offered; the dialog gets addConnection as its DrawLine
        /// callback.
        /// </summary>
        private void mitem_SpecifyNextStep_Click(object sender, RoutedEventArgs e)
        {
            //Find current StepPanel
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, ((sender as MenuItem).Parent) as ContextMenu);
            StepPanel spCurrent = null;
            if (objectElement != null)
            {
                if (objectElement is StepPanel)
                {
                    spCurrent = objectElement as StepPanel;
                }
            }
            ChildWindowSpecifyNext cw = new ChildWindowSpecifyNext(lang);
            List<CommonComboItem> sps = new List<CommonComboItem>();
            for (int i = 0; i < canvasRoot.Children.Count; i++)
            {
                if (canvasRoot.Children[i] is StepPanel)
                {
                    StepPanel sp = (canvasRoot.Children[i] as StepPanel);
                    bool b = true;
                    if (sp == spCurrent)
                    {
                        b = false;
                    }
                    if (sp.StepType == StepPanel.EnumType.StartStep)
                    {
                        b = false;
                    }
                    foreach (RelationStep r in spCurrent.ChildStep)
                    {
                        if (r.StepID == sp.Name)
                        {
                            b = false;
                        }
                    }
                    foreach (RelationStep r in spCurrent.ParentStep)
                    {
                        if (r.StepID == sp.Name)
                        {
                            b = false;
                        }
                    }
                    if (b)
                    {
                        sps.Add(new CommonComboItem { ID = sp.Name, Name = sp.StepMemo });
                    }
                }
            }

            cw.cbStepList.DisplayMemberPath = "Name";
            cw.cbStepList.SelectedValuePath = "ID";
            cw.cbStepList.UpdateLayout();
            cw.cbStepList.ItemsSource = sps;

            cw.hidParentID.Text = spCurrent.Name;
            cw._drawLine += new ChildWindowSpecifyNext.DrawLine(addConnection);
            cw.Show();
        }

        private void mitem_AddSubFlow_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Removes the right-clicked step with all its links: each parent loses its ChildStep entry
        /// naming this step, each child loses its ParentStep entry, the shared lines go, then the
        /// panel itself. Neighbour entries are matched by step name with First, which throws when a
        /// neighbour does not list this step.
        /// </summary>
        private void mitem_DelStep_Click(object sender, RoutedEventArgs e)
        {
            //Find current StepPanel
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, ((sender as MenuItem).Parent) as ContextMenu);
            StepPanel spCurrent = null;
            if (objectElement != null)
            {
                if (objectElement is StepPanel)
                {
                    spCurrent = objectElement as StepPanel;
                }
            }

            if (spCurrent != null)
            {
                //Delete current StepPanel and connection array
                StepPanel spTemp = null;
                Line ln = null;
                foreach (RelationStep rs in spCurrent.ParentStep)
                {
                    //get parent step panel
                    objectElement = null;
                    FindInVisualTree(0, this.FindName(canvasname) as Canvas, rs.StepID);
                    if (objectElement != null)
                    {
                        if (objectElement is StepPanel)
                        {
                            spTemp = objectElement as StepPanel;
                        }
                    }

                    //get connection line
                    objectElement = null;
                    FindInVisualTree(0, this.FindName(canvasname) as Canvas, rs.LineID);
                    if (objectElement != null)
                    {
                        if (objectElement is Line)
                        {
                            ln = objectElement as Line;
                        }
                    }

                    // A parent's entry and line are removed only when both the parent panel and
                    // the line were found.
                    if ((spTemp != null) && (ln != null))
                    {
                        //delete the parent relation
                        if (spTemp.ChildStep != null)
                        {
                            RelationStep ChildRs = spTemp.ChildStep.First<RelationStep>(p => p.StepID == spCurrent.Name);
                            spTemp.ChildStep.Remove(ChildRs);
                        }

                        //delete the connection 
                        canvasRoot.Children.Remove(ln);

                        // Reset here so the next iteration cannot reuse this parent or line when
                        // its own lookups fail.
                        spTemp = null;
                        ln = null;
                    }
                }

                spTemp = null;
                ln = null;
                foreach (RelationStep rs in spCurrent.ChildStep)
                {
                    //get child step panel
                    objectElement = null;
                    FindInVisualTree(0, this.FindName(canvasname) as Canvas, rs.StepID);
                    if (objectElement != null)
                    {
                        if (objectElement is StepPanel)
                        {
                            spTemp = objectElement as StepPanel;
                        }
                    }

                    //get connection line
                    objectElement = null;
                    FindInVisualTree(0, this.FindName(canvasname) as Canvas, rs.LineID);
                    if (objectElement != null)
                    {
                        if (objectElement is Line)
                        {
                            ln = objectElement as Line;
                        }
                    }

                    if ((spTemp != null) && (ln != null))
                    {
                        //delete the child relation
                        if (spTemp.ParentStep != null)
                        {
                            RelationStep ParentRs = spTemp.ParentStep.First(p => p.StepID == spCurrent.Name);
                            spTemp.ParentStep.Remove(ParentRs);
                        }
                    }
                    //delete the connection 
                    canvasRoot.Children.Remove(ln);
                    spTemp = null;
                    ln = null;
                }
                // The panel itself is removed last, after all its neighbours' entries and lines.
                canvasRoot.Children.Remove(spCurrent);
            }
        }

        /// <summary>
        /// Opens the property dialog preset from the right-clicked step and limits type changes: a
        /// start step cannot change type, no other step can become a start step, and an
        /// intermediate step with children cannot become an end step, in line with end steps having
        /// no successors. The dialog reports changes through three events handled below, each
        /// naming the step by the hidStepID text.
        /// </summary>
        private void mitem_EditStep_Click(object sender, RoutedEventArgs e)
        {
            //Find current StepPanel
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, ((sender as MenuItem).Parent) as ContextMenu);
            StepPanel spCurrent = null;
            if (objectElement != null)
            {
                if (objectElement is StepPanel)
                {
                    spCurrent = objectElement as StepPanel;
                }
            }

            ChildWindowProperty cw = new ChildWindowProperty(lang);
            if (spCurrent.StepType == StepPanel.EnumType.StartStep)
            {
                cw.btnStepTypeChange.IsEnabled = false;
                cw.rb_step1.IsChecked = true;
                cw.rb_step2.IsEnabled = false;
                cw.rb_step3.IsEnabled = false;
            }
            else if (spCurrent.StepType == StepPanel.EnumType.IntermediateStep)
            {
                cw.rb_step1.IsEnabled = false;
                cw.rb_step2.IsChecked = true;
                if (spCurrent.ChildStep.Count > 0)
                {
                    cw.rb_step3.IsEnabled = false;
                    cw.btnStepTypeChange.IsEnabled = false;
                }
            }
            else if (spCurrent.StepType == StepPanel.EnumType.EndStep)
            {
                cw.rb_step1.IsEnabled = false;
                cw.rb_step3.IsChecked = true;
            }

            // Exactly one of the three countersign options is checked, matching the step's current
            // CountersignType.
            if (spCurrent.CountersignType == StepPanel.EnumCountersignType.NormalStep)
            {
                cw.rb_Countersign.IsChecked = true;
                cw.rb_Countersign2.IsChecked = false;
                cw.rb_Countersign3.IsChecked = false;
            }
            if (spCurrent.CountersignType == StepPanel.EnumCountersignType.StartStep)
            {
                cw.rb_Countersign.IsChecked = false;
                cw.rb_Countersign2.IsChecked = true;
                cw.rb_Countersign3.IsChecked = false;
            }
            if (spCurrent.CountersignType == StepPanel.EnumCountersignType.EndStep)
            {
                cw.rb_Countersign.IsChecked = false;
                cw.rb_Countersign2.IsChecked = false;
                cw.rb_Countersign3.IsChecked = true;
            }
            cw.hidStepID.Text = spCurrent.Name;
            cw.txtStepMessage.Text = spCurrent.StepMemo;
            // These ItemsSource values are the step's own collections, not copies.
            cw.lstControls.ItemsSource = spCurrent.FormControls;
            cw.lstUsers.ItemsSource = spCurrent.EndUserList;
            cw.lstGroups.ItemsSource = spCurrent.WorkgroupList;
            cw.lstRoles.ItemsSource = spCurrent.RoleList;
            cw._stepTypeEdit += new StepTypeEdit(cw__stepTypeEdit);
            cw._stepMemoEdit += new StepMemoEdit(cw__stepMemoEdit);
            cw._stepCountersignEdit+=new StepCountersignEdit(cw__stepCountersignEdit);
            cw.Show();
        }

        /// <summary>
        /// Stores the new countersign type and restyles the step's circle with the same outline
        /// rules as addStep. The last Ellipse child is used; if the panel had none, the freshly
        /// created ellipse is styled and nothing on screen changes.
        /// </summary>
        void cw__stepCountersignEdit(string StepID, StepPanel.EnumCountersignType CountersignType)
        {
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, StepID);
            if (objectElement != null)
            {
                if (objectElement is StepPanel)
                {
                    StepPanel sp = objectElement as StepPanel;
                    sp.CountersignType = CountersignType;

                    Ellipse ellipse1 = new Ellipse();
                    for (int i = 0; i < sp.Children.Count; i++)
                    {
                        if (sp.Children[i] is Ellipse)
                        {
                            ellipse1 = sp.Children[i] as Ellipse;
                        }
                    }

                    DoubleCollection dashes = new DoubleCollection();
                    dashes.Add(4);
                    dashes.Add(3);
                    if (CountersignType == StepPanel.EnumCountersignType.StartStep)
                    {
                        ellipse1.Stroke = new SolidColorBrush(ToColor("#FF556B2F"));
                        ellipse1.StrokeThickness = 2;
                        ellipse1.StrokeDashArray = dashes;
                    }
                    else if (CountersignType == StepPanel.EnumCountersignType.EndStep)
                    {
                        ellipse1.Stroke = new SolidColorBrush(ToColor("#FF8B0000"));
                        ellipse1.StrokeThickness = 2;
                        ellipse1.StrokeDashArray = dashes;
                    }
                    else if (CountersignType == StepPanel.EnumCountersignType.NormalStep)
                    {
                        ellipse1.Stroke = new SolidColorBrush(Colors.Black);
                        ellipse1.StrokeThickness = 1;
                        ellipse1.StrokeDashArray = new DoubleCollection();
                    }
                }
            }
        }

        /// <summary>
        /// Sets StepMemo and the text of every TextBlock child so the stored memo and the caption
        /// agree.
        /// </summary>
        void cw__stepMemoEdit(string StepID, string memostr)
        {
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, StepID);
            if (objectElement != null)
            {
                if (objectElement is StepPanel)
                {
                    StepPanel sp = objectElement as StepPanel;
                    sp.StepMemo = memostr;
                    for (int i = 0; i < sp.Children.Count; i++)
                    {
                        if (sp.Children[i] is TextBlock)
                        {
                            (sp.Children[i] as TextBlock).Text = memostr;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the new type and gives the circle a new fill from GetStepColor; the outline and
        /// the relation lists stay as they are.
        /// </summary>
        void cw__stepTypeEdit(string StepID, StepPanel.EnumType StepType)
        {
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, StepID);
            if (objectElement != null)
            {
                if (objectElement is StepPanel)
                {
                    StepPanel sp = objectElement as StepPanel;
                    Ellipse ellipse1 = new Ellipse();
                    for (int i = 0; i < sp.Children.Count; i++)
                    {
                        if (sp.Children[i] is Ellipse)
                        {
                            ellipse1 = sp.Children[i] as Ellipse;
                        }
                    }
                    sp.StepType = StepType;
                    ellipse1.Fill = GetStepColor(StepType);
                }
            }
        }

        /// <summary>
        /// While dragging, moves the panel by the pointer's movement since the last event and
        /// redraws every attached line. The move is applied only when the previous pointer position
        /// lay more than 20 px right of and 120 px below the root's origin, and curPos is updated
        /// either way. Example: curPos (300,200), pointer now (310,195), panel at left 100, top 80
        /// moves to left 110, top 75.
        /// </summary>
        private void StepPanel_MouseMove(object sender, MouseEventArgs e)
        {
            FrameworkElement fe = sender as FrameworkElement;
            if (mouseMoving)
            {
                double x = e.GetPosition(null).X - curPos.X;
                double y = e.GetPosition(null).Y - curPos.Y;

                y = y + (double)fe.GetValue(Canvas.TopProperty);
                x = x + (double)fe.GetValue(Canvas.LeftProperty);

                if (curPos.X > 20 && curPos.Y > 120)
                {
                    fe.SetValue(Canvas.TopProperty, y);
                    fe.SetValue(Canvas.LeftProperty, x);
                }

                curPos = e.GetPosition(null);
                if (fe is StepPanel)
                {
                    StepPanel sp = fe as StepPanel;
                    // CLeft and CTop are refreshed from the canvas position so a later save holds
                    // the dragged place.
                    sp.CLeft = Canvas.GetLeft(sp).ToString();
                    sp.CTop = Canvas.GetTop(sp).ToString();
                    StepPanel spTemp = null;
                    Line ln = null;
                    // Lines to parents are recomputed with this step's centre passed first, so the
                    // line's first point now lies on the dragged step's circle.
                    foreach (RelationStep rs in sp.ParentStep)
                    {
                        //get connection line
                        objectElement = null;
                        FindInVisualTree(0, this.FindName(canvasname) as Canvas, rs.LineID);
                        if (objectElement is Line)
                        {
                            ln = objectElement as Line;
                        }
                        //get parent step panel
                        objectElement = null;
                        FindInVisualTree(0, this.FindName(canvasname) as Canvas, rs.StepID);
                        if (objectElement is StepPanel)
                        {
                            spTemp = objectElement as StepPanel;
                        }

                        //update the connection
                        if ((ln != null) && (spTemp != null))
                        {
                            double x1 = Canvas.GetLeft(sp) + stepDiameter / 2;
                            double y1 = Canvas.GetTop(sp) + stepDiameter / 2;
                            double x2 = Canvas.GetLeft(spTemp) + stepDiameter / 2;
                            double y2 = Canvas.GetTop(spTemp) + stepDiameter / 2;
                            Point[] pp = new Point[2];
                            pp = GetEdgePoint(new Point(x1, y1), new Point(x2, y2));
                            ln.X1 = pp[0].X;
                            ln.Y1 = pp[0].Y;
                            ln.X2 = pp[1].X;
                            ln.Y2 = pp[1].Y;
                            ln = null;
                            spTemp = null;
                        }
                    }
                    spTemp = null;
                    ln = null;
                    // Lines to children get the child's centre first, so the first point lies on
                    // the child's circle, as when addConnection drew them.
                    foreach (RelationStep rs in sp.ChildStep)
                    {
                        //get connection line
                        objectElement = null;
                        FindInVisualTree(0, this.FindName(canvasname) as Canvas, rs.LineID);
                        if (objectElement is Line)
                        {
                            ln = objectElement as Line;
                        }
                        //get child step panel
                        objectElement = null;
                        FindInVisualTree(0, this.FindName(canvasname) as Canvas, rs.StepID);
                        if (objectElement is StepPanel)
                        {
                            spTemp = objectElement as StepPanel;
                        }

                        //update the connection
                        if ((ln != null) && (spTemp != null))
                        {
                            double x1 = Canvas.GetLeft(sp) + stepDiameter / 2;
                            double y1 = Canvas.GetTop(sp) + stepDiameter / 2;
                            double x2 = Canvas.GetLeft(spTemp) + stepDiameter / 2;
                            double y2 = Canvas.GetTop(spTemp) + stepDiameter / 2;
                            Point[] pp = new Point[2];

                            pp = GetEdgePoint(new Point(x2, y2), new Point(x1, y1));
                            ln.X1 = pp[0].X;
                            ln.Y1 = pp[0].Y;
                            ln.X2 = pp[1].X;
                            ln.Y2 = pp[1].Y;
                            ln = null;
                            spTemp = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a drag: records the pointer in root coordinates, sets mouseMoving and captures
        /// the mouse so MouseMove keeps arriving when the pointer outruns the panel.
        /// </summary>
        private void StepPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement fe = sender as FrameworkElement;
            curPos = e.GetPosition(null);
            mouseMoving = true;
            if (fe != null)
            {
                fe.CaptureMouse();
                fe.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Ends the drag, releases the capture and resets curPos to (0,0); the next button down
        /// sets it again.
        /// </summary>
        private void StepPanel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement fe = sender as FrameworkElement;
            mouseMoving = false;
            fe.ReleaseMouseCapture();
            curPos.X = 0;
            curPos.Y = 0;
            fe.Cursor = null;
        }

        /// <summary>
        /// Refreshes the control lists of the start step and of every step reachable from it
        /// through ChildStep links against the current controllist; steps not reachable from
        /// startStep keep their lists. updatedSteps is cleared first so every press visits all
        /// reachable steps again.
        /// </summary>
        private void updatebtn_Click(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, this.FindName(canvasname) as Canvas, "startStep");
            if (objectElement != null)
            {
                updatedSteps.Clear();
                updatedSteps.Add(objectElement);
                StepControlUpdate(objectElement);
                StepControlTreeUpdate(objectElement);
            }
        }

        /// <summary>
        /// Walks ChildStep links depth-first from the given step and refreshes each reachable
        /// step's control list. A step reachable by several paths is refreshed once.
        /// </summary>
        private void StepControlTreeUpdate(DependencyObject sp)
        {
            StepPanel sptemp = sp as StepPanel;
            if (sptemp.ChildStep != null)
            {
                foreach (RelationStep r in sptemp.ChildStep)
                {
                    objectElement = null;
                    FindInVisualTree(0, this.FindName(canvasname) as Canvas, r.StepID);
                    // A child is visited only if it resolves to a StepPanel not yet in
                    // updatedSteps; adding it before recursing is what stops loops.
                    if (objectElement != null && objectElement is StepPanel && !updatedSteps.Contains(objectElement))
                    {
                        updatedSteps.Add(objectElement);
                        StepControlUpdate(objectElement);
                        StepControlTreeUpdate(objectElement);
                    }
                }
            }
        }

        /// <summary>
        /// Syncs one step's FormControls with controllist by ControlID in three passes: add
        /// controls it lacks, drop controls the service no longer lists, then copy the current
        /// ControlName onto the rest. HasPermission of kept entries is left alone, so per-step
        /// settings survive. Example: the step holds A and B and the service returns B and C, so
        /// the step ends with B (name refreshed) and C; with controllist null the reference list is
        /// empty and every control is removed.
        /// </summary>
        private void StepControlUpdate(DependencyObject sp)
        {
            StepPanel spCurrent = sp as StepPanel;

            //prepare control update list
            ObservableCollection<ControlInfo> formControls = new ObservableCollection<ControlInfo>();
            if (controllist != null)
            {
                for (int i = 0; i < controllist.Count; i++)
                {
                    ControlInfo ci = new ControlInfo();
                    ci.ControlID = controllist[i].ControlID;
                    ci.ControlName = controllist[i].ControlName;
                    ci.ControlType = controllist[i].ControlType;
                    ci.HasPermission = controllist[i].HasPermission;
                    formControls.Add(ci);
                }
            }

            int intRecordCount;
            foreach (ControlInfo ci in formControls)
            {
                // Controls added here are the fresh copies made above, not objects shared with
                // other steps.
                intRecordCount = spCurrent.FormControls.Where(n => n.ControlID == ci.ControlID).Count();
                if (intRecordCount == 0)
                {
                    spCurrent.FormControls.Add(ci);
                }
            }

            ControlInfo ci1;
            for (var i = 0; i < spCurrent.FormControls.Count; i++)
            {
                 ci1 = spCurrent.FormControls[i];
                intRecordCount = formControls.Where(n => n.ControlID == ci1.ControlID).Count();
                if (intRecordCount == 0)
                {
                    spCurrent.FormControls.Remove(ci1);
                    // Stepping i back after Remove keeps the item that slid into position i from
                    // being skipped.
                    i--;
                }
            }

            foreach (ControlInfo ci in spCurrent.FormControls)
            {
                // After the second pass every remaining control has a match in formControls, so
                // First finds one.
                ControlInfo ciTemp = formControls.Where(n => n.ControlID == ci.ControlID).First();
                if (ciTemp != null)
                {
                    ci.ControlName = ciTemp.ControlName;
                }
            }
        }
    }
}
