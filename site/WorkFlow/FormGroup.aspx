<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FormGroup.aspx.cs" Inherits="WorkFlow_FormGroup" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/workflow.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div id="leftpane">
        <h3><asp:Label ID="lblFormDesign" runat="server"></asp:Label> | <a href="WorkFlowGroup.aspx"><asp:Label ID="lblFlowDesign" runat="server"></asp:Label></a></h3>
        <h4><asp:Label ID="lblFormGroups" runat="server"></asp:Label></h4>
        <ul id="ulFormGroup" runat="server"></ul>
        <asp:Button ID="btnNewGroup" runat="server" OnClick="btnNewGroup_Click" />
        <asp:Button ID="btnNewForm" runat="server" OnClick="btnNewForm_Click" />
    </div>
    <iframe id="frmCommon" name="frmCommon" src="about:blank" width="100%" height="600" frameborder="0"></iframe>
    </form>
</body>
</html>
