<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewWork.aspx.cs" Inherits="WorkFlow_NewWork" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/workflow.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div id="leftpane">
        <h3><asp:Label ID="lblNewWork" runat="server"></asp:Label></h3>
        <h4><asp:Label ID="lblWorkFlowGroups" runat="server"></asp:Label></h4>
        <ul id="ulFormGroup" runat="server"></ul>
    </div>
    </form>
    <iframe id="frmCommon" name="frmCommon" src="about:blank" width="100%" height="600" frameborder="0"></iframe>
</body>
</html>
