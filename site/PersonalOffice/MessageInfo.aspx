<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PersonalOffice_MessageInfo.cs" Inherits="PersonalOffice_MessageInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/personaloffice.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <ul>
        <li><a href="MessageReceivedList.aspx"><asp:Label ID="lblMessageReceived" runat="server"></asp:Label></a></li>
        <li><a href="MessageSentList.aspx"><asp:Label ID="lblMessageSent" runat="server"></asp:Label></a></li>
        <li><a href="SendMessage.aspx"><asp:Label ID="lblSendMessage" runat="server"></asp:Label></a></li>
    </ul>
    <h3><asp:Label ID="lblMessageInfo" runat="server"></asp:Label></h3>
    <asp:HiddenField ID="hidMessageID" runat="server" />
    <asp:HiddenField ID="hidDeleteObject" runat="server" />
    <asp:HiddenField ID="hidTitle" runat="server" />
    <asp:HiddenField ID="hidMessage" runat="server" />
    <asp:HiddenField ID="hidYes" runat="server" />
    <asp:HiddenField ID="hidNo" runat="server" />
    <asp:Image ID="imgEndUser" runat="server" />
    <table>
        <tr><td><asp:Label ID="lblSender" runat="server"></asp:Label></td><td><asp:Label ID="lblSenderValue" runat="server"></asp:Label></td></tr>
        <tr><td><asp:Label ID="lblRecipient" runat="server"></asp:Label></td><td><asp:Label ID="lblRecipientValue" runat="server"></asp:Label></td></tr>
        <tr><td><asp:Label ID="lblDate" runat="server"></asp:Label></td><td><asp:Label ID="lblDateValue" runat="server"></asp:Label></td></tr>
    </table>
    <p><asp:Label ID="lblContent" runat="server"></asp:Label></p>
    <asp:Label ID="lblModifyLogWarning" runat="server"></asp:Label>
    <a id="aReply" runat="server"><asp:Label ID="lblReply" runat="server"></asp:Label></a>
    <a id="aDelete" runat="server" href="javascript:MessageDelete()"><asp:Label ID="lblDelete" runat="server"></asp:Label></a>
    <a id="aReturn" runat="server"><asp:Label ID="lblReturn" runat="server"></asp:Label></a>
    </form>
</body>
</html>
