<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MailCentre.aspx.cs" Inherits="PersonalOffice_MailCentre" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    <h3><img id="imgHead" runat="server" alt="" src="" /><asp:Label ID="lblMailCentre" runat="server"></asp:Label></h3>
    <p><asp:Label ID="lblMailboxSpaceUsage" runat="server"></asp:Label>
        <span id="tspan" runat="server"><asp:Label ID="lblPercent" runat="server"></asp:Label></span>
        <asp:Label ID="lblTotal" runat="server"></asp:Label></p>
    <table>
        <tr><td><asp:Label ID="lblInbox" runat="server"></asp:Label></td><td><asp:Label ID="lblInboxValue" runat="server"></asp:Label></td></tr>
        <tr><td><asp:Label ID="lblOutbox" runat="server"></asp:Label></td><td><asp:Label ID="lblOutboxValue" runat="server"></asp:Label></td></tr>
        <tr><td><asp:Label ID="lblDraft" runat="server"></asp:Label></td><td><asp:Label ID="lblDraftValue" runat="server"></asp:Label></td></tr>
        <tr><td><asp:Label ID="lblRecycle" runat="server"></asp:Label></td><td><asp:Label ID="lblRecycleValue" runat="server"></asp:Label></td></tr>
    </table>
    </form>
</body>
</html>
