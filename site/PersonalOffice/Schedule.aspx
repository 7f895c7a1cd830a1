<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Schedule.aspx.cs" Inherits="PersonalOffice_Schedule" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/personaloffice.js"></script>
</head>
<body onload="frmTabContainer_Load_Init()">
    <form id="form1" runat="server">
    <asp:TextBox ID="txtAffairID" runat="server"></asp:TextBox>
    <ul>
        <li id="tag1" runat="server"><a href="#"><asp:Label ID="lblPersonalSchedule" runat="server"></asp:Label></a></li>
        <li id="tag2" runat="server"><a href="DepartmentSchedule.aspx"><asp:Label ID="lblDepartmentSchedule" runat="server"></asp:Label></a></li>
        <li id="tag3" runat="server"><a href="AddAffair.aspx"><asp:Label ID="lblAddAffair" runat="server"></asp:Label></a></li>
    </ul>
    <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
        <ajaxToolkit:TabPanel ID="tpSchedule" runat="server">
            <ContentTemplate>
                <asp:Calendar ID="Calendar1" runat="server" SelectionMode="None" OnDayRender="Calendar1_DayRender"
                    OnPreRender="Calendar1_PreRender" OnVisibleMonthChanged="Calendar1_VisibleMonthChanged"></asp:Calendar>
            </ContentTemplate>
        </ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="tpAffairInfo" runat="server">
            <ContentTemplate>
                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0" scrolling="auto" width="100%"></iframe>
            </ContentTemplate>
        </ajaxToolkit:TabPanel>
    </ajaxToolkit:TabContainer>
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
