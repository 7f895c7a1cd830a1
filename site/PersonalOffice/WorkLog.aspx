<%@ Page Language="C#" AutoEventWireup="true" inherits="PersonalOffice_Journal" Codebehind="WorkLog.aspx.cs" %>

<%@ Import Namespace="System.Xml.XPath" %>
<%@ Import Namespace="System.Drawing" %>


<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="head" runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />

    <link href="../CSS/general.css" type="text/css" rel="Stylesheet" />

    <script src="../Js/prototype.lite.js" type="text/javascript"></script>

    <script src='../dwr/interface/ModelPreview.js' type="text/javascript"></script>

    <script src='../dwr/interface/ProcessRequest.js' type="text/javascript"></script>

    <script src="../dwr/interface/ToolBarDataSourceObject.js" type="text/javascript"></script>

    <script src="../Js/WorkLog.js" type="text/javascript"></script>

    <script src="../Scripts/personaloffice.js" type="text/javascript"></script>

    <script language="javascript" type="text/javascript">    

        //查看
        function ShowMessage() {
            if (document.getElementById('txtWorkLogID').value != "") {
                frmTabContainer.location.href = "DesktopWorkLog.aspx?ID=" + document.getElementById('txtWorkLogID').value;
            }
        }
        function ShowWorkLogModel() {
            frmTabContainer.location.href = "WorkLogSelectModel.aspx?" + document.getElementById('hidMonth').value;
        }

        function FromPassDataSet(theForm, str) {
            strs = str.split(",");
            if (strs.length == 5) {
                document.getElementById('txtWorkLogID').value = strs[0];
                document.getElementById('hidMonth').value = "strDate=" + eval(strs[3]).getFullYear() + "-" + (eval(strs[3]).getMonth() + 1) + "-" + eval(strs[3]).getDate();

                frmTabContainer.window.FromPassDataSet(theForm, str);

                ShowMessage();
            }
        }

        function f($) {

            if (isIE8) {

                $('mrc1').setStyle('height', parseFloat($('mrc1').getStyle('height')) - 30 + 'px');

                $('mrc1').setStyle('width', parseFloat($('mrc1').getStyle('width')) - 1 + 'px');
            }

            $('mrc1').setStyle('border', 'solid 1px #BFCDDB');

            if (isIE) {

                $('bg_content').setStyle('width', '100%');

                $('bg_content').setStyle('height', '100%');
            }

            $('mrc1').setStyle({ 'overflow-y': isIE ? 'auto' : 'hidden' });
        }

        window.onload = function() {

            window.onresize = function() {

                var l = $('mrc').getHeight() - 30;

                if (isIE) {

                    l = $('mrc1').getHeight() - 30;
                }

                $('bg_content').setStyle({ 'height': l + 'px' });
            };

            window.onresize();
        }
    </script>

    <style type="text/css">
        table
        {
            border-collapse: collapse;
        }
    </style>
</head>
<body onload="frmTabContainer_Load_Init();LoadWorkLog()">
    <form id="form1" runat="server">
        <div id="container">
            <asp:TextBox ID="txtWorkLogID" runat="server"></asp:TextBox>
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a class="selectli1" href="#"><asp:Label ID="lblWorkLog" Text="" CssClass="selectspan1" runat="server"></asp:Label></a></li>
                    <li id="tag2" runat="server"><a href="AddJournal.aspx"><asp:Label ID="lblNewWorkLog" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <asp:TabContainer ID="TabContainer1" runat="server">
                        <asp:TabPanel ID="tpWorkLog" runat="server">
                            <ContentTemplate>
                                <table id="tiptable">
                                    <tr>
                                        <td>
                                            <asp:Calendar ID="Calendar1" runat="server" BorderWidth="1px" DayNameFormat="Full"
                                                OnDayRender="Calendar1_DayRender" OnPreRender="Calendar1_PreRender" OnVisibleMonthChanged="Calendar1_VisibleMonthChanged"
                                                EnableViewState="True" BorderStyle="Solid" SelectionMode="None" ToolTip="">
                                                <DayHeaderStyle BackColor="#5E715E" ForeColor="White" CssClass="p2" Font-Size="12pt"
                                                    BorderColor="#C1C5C8" BorderStyle="Solid" BorderWidth="1px" />
                                                <DayStyle BackColor="#F4F7F9" Height="70px" Width="100px" HorizontalAlign="Center"
                                                     VerticalAlign="Top" 
                                                    BorderColor="#C1C5C8" BorderStyle="Solid" BorderWidth="1px" />
                                                <SelectedDayStyle BackColor="#FF6600" />
                                                <TitleStyle BackColor="Black" ForeColor="White" CssClass="p2" Font-Size="16pt" />
                                                <NextPrevStyle ForeColor="White" />
                                                <TodayDayStyle BackColor="LightGray" />
                                            </asp:Calendar>
                                        </td>
                                    </tr>
                                </table>
                            </ContentTemplate>
                        </asp:TabPanel>
                        <asp:TabPanel ID="tpWorkLogInfo" runat="server">
                            <ContentTemplate>
                                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0"
                                                 scrolling="auto" width="100%" ></iframe>
                            </ContentTemplate>
                        </asp:TabPanel>
                    </asp:TabContainer>                    
                </div>
            </div>
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
    </form>
</body>
</html>
