<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MessageSentList.aspx.cs" Inherits="PersonalOffice_MessageSentList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/personaloffice.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <ul>
        <li id="tag1"><a href="MessageReceivedList.aspx"><asp:Label ID="lblMessageReceived" runat="server"></asp:Label></a></li>
        <li id="tag2"><a href="MessageSentList.aspx"><asp:Label ID="lblMessageSent" runat="server"></asp:Label></a></li>
        <li id="tag3"><a href="SendMessage.aspx"><asp:Label ID="lblSendMessage" runat="server"></asp:Label></a></li>
    </ul>
    <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
    <asp:GridView ID="gridviewMessageList" runat="server" AutoGenerateColumns="false" AllowPaging="true" EnableViewState="false"
        OnRowDataBound="gridviewMessageList_RowDataBound" OnPageIndexChanging="gridviewMessageList_PageIndexChanging"
        OnRowCommand="GridViewMessageList_RowCommand">
        <PagerTemplate>
            <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>
            <asp:Label ID="lblPage" runat="server"></asp:Label>
            <asp:LinkButton ID="lbtnFirst" runat="server" CommandName="Page" CommandArgument="First"></asp:LinkButton>
            <asp:LinkButton ID="lbtnPrev" runat="server" CommandName="Page" CommandArgument="Prev"></asp:LinkButton>
            <asp:LinkButton ID="lbtnNext" runat="server" CommandName="Page" CommandArgument="Next"></asp:LinkButton>
            <asp:LinkButton ID="lbtnLast" runat="server" CommandName="Page" CommandArgument="Last"></asp:LinkButton>
            <asp:Label ID="lblJump" runat="server"></asp:Label>
            <asp:TextBox ID="inPageNum" runat="server"></asp:TextBox>
            <asp:Button ID="btnGo" runat="server" CommandName="go" />
        </PagerTemplate>
    </asp:GridView>
    <div id="divNodata" runat="server"><asp:Label ID="lblDataNotFound" runat="server"></asp:Label></div>
    </form>
</body>
</html>
