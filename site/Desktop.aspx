<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Desktop.aspx.cs" Inherits="Desktop" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="Scripts/functions.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div class="panel"><h3><asp:Label ID="lblNotice" runat="server"></asp:Label></h3><ul id="ulNotice" runat="server"></ul></div>
    <div class="panel"><h3><asp:Label ID="lblMyWork" runat="server"></asp:Label></h3><ul id="ulWork" runat="server"></ul></div>
    <div class="panel"><h3><asp:Label ID="lblEMail" runat="server"></asp:Label></h3><ul id="ulMail" runat="server"></ul></div>
    <div class="panel"><h3><asp:Label ID="lblWorkflowApproval" runat="server"></asp:Label></h3><div id="divWorkflow" runat="server"></div></div>
    <div class="panel"><h3><asp:Label ID="lblUsefulLink" runat="server"></asp:Label></h3><ul id="ulLink" runat="server"></ul></div>
    <div class="panel"><h3><asp:Label ID="lblScratchPad" runat="server"></asp:Label></h3>
        <asp:TextBox ID="txtScratchPad" runat="server" TextMode="MultiLine" Rows="6" onblur="SaveScratchPad()"></asp:TextBox>
        <asp:TextBox ID="txtEndUserID" runat="server"></asp:TextBox>
    </div>
    </form>
</body>
</html>
