<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MeetingRoomManagement.aspx.cs" Inherits="Administrative_MeetingRoomManagement" %>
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
            <asp:GridView ID="gridviewMeetingRoom" runat="server" AutoGenerateColumns="False" AllowPaging="True" OnRowDataBound="gridviewMeetingRoom_RowDataBound" OnPageIndexChanging="gridviewMeetingRoom_PageIndexChanging" OnRowCommand="GridViewMeetingRoom_RowCommand">
            <PagerTemplate>
                <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>
                <asp:Label ID="lblPage" runat="server"></asp:Label>
                <asp:LinkButton ID="lbtnFirst" runat="server" CommandName="Page" CommandArgument="First"></asp:LinkButton>
                <asp:LinkButton ID="lbtnPrev" runat="server" CommandName="Page" CommandArgument="Prev"></asp:LinkButton>
                <asp:LinkButton ID="lbtnNext" runat="server" CommandName="Page" CommandArgument="Next"></asp:LinkButton>
                <asp:LinkButton ID="lbtnLast" runat="server" CommandName="Page" CommandArgument="Last"></asp:LinkButton>
                <asp:Label ID="lblJump" runat="server"></asp:Label>
                <asp:TextBox ID="inPageNum" runat="server" MaxLength="10"></asp:TextBox>
                <asp:Button ID="btnGo" runat="server" CommandName="go" Text="go" />
            </PagerTemplate>
        </asp:GridView>
            <div id="divNodata" runat="server">
                <asp:Label ID="lblDataNotFound" runat="server" ></asp:Label>
            </div>
        </ContentTemplate></ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="tpMeetingRoomInfo" runat="server"><ContentTemplate>
            <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0" scrolling="auto" width="100%" height="600"></iframe>
        </ContentTemplate></ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="tpNewMeetingRoom" runat="server"><ContentTemplate>
            <iframe src="MeetingRoomEdit.aspx" name="frmNewMeetingRoom" id="frmNewMeetingRoom" frameborder="0" scrolling="auto" width="100%" height="600"></iframe>
        </ContentTemplate></ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
    </form>
</body>
</html>
