<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WorkFlowGroup.aspx.cs" Inherits="WorkFlow_WorkFlowGroup" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/workflow.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div id="leftpane">
        <h3><a href="FormGroup.aspx"><asp:Label ID="lblFormDesign" runat="server"></asp:Label></a> | <asp:Label ID="lblFlowDesign" runat="server"></asp:Label></h3>
        <h4><asp:Label ID="lblWorkFlowGroups" runat="server"></asp:Label></h4>
        <ul id="ulFormGroup" runat="server"></ul>
        <input type="hidden" id="hidGroupAddPage" value="WorkFlowGroupAdd.aspx" />
        <asp:Button ID="btnNewGroup" runat="server" OnClick="btnNewGroup_Click" />
        <asp:Button ID="btnNewWorkFlow" runat="server" OnClick="btnNewWorkFlow_Click" />
    </div>
    <iframe id="frmCommon" name="frmCommon" src="about:blank" width="100%" height="600" frameborder="0"></iframe>
    </form>
</body>
</html>
