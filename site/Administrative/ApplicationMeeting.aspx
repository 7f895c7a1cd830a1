<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ApplicationMeeting.aspx.cs" Inherits="Administrative_ApplicationMeeting" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administrative.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <ul>
        <li id="tag1" runat="server"><a href="MeetingManagement.aspx"><asp:Label ID="lblMeetingManagement" runat="server"></asp:Label></a></li>
        <li id="tag2" runat="server"><a href="ApplicationMeeting.aspx"><asp:Label ID="lblApplicationMeeting" runat="server"></asp:Label></a></li>
        <li id="tag3" runat="server"><a href="MeetingRoomManagement.aspx"><asp:Label ID="lblMeetingRoomManagement" runat="server"></asp:Label></a></li>
    </ul>
        <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
        <ajaxToolkit:TabPanel ID="tpMeetingRoomList" runat="server"><ContentTemplate>
            <asp:GridView ID="gridviewMeetingRoom" runat="server" AutoGenerateColumns="False" OnRowDataBound="gridviewMeetingRoom_RowDataBound">
            </asp:GridView>
            <div id="divNodata" runat="server">
                <asp:Label ID="lblDataNotFound" runat="server"></asp:Label>
            </div>
        </ContentTemplate></ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="tpMeetingApplicationForm" runat="server"><ContentTemplate>
            <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0" scrolling="auto" width="100%" height="600"></iframe>
        </ContentTemplate></ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="tpMeetingRoomArrangements" runat="server"><ContentTemplate>
            <asp:Calendar ID="Calendar1" runat="server" Width="100%" OnPreRender="Calendar1_PreRender" OnDayRender="Calendar1_DayRender" OnVisibleMonthChanged="Calendar1_VisibleMonthChanged"></asp:Calendar>
        </ContentTemplate></ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
    </form>
</body>
</html>
