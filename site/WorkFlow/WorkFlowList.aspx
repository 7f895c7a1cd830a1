<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WorkFlowList.aspx.cs" Inherits="WorkFlow_WorkFlowList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/workflow.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h2><asp:Label ID="lblWorkFlowList" runat="server"></asp:Label></h2>
        <asp:GridView ID="gridviewWorkFlow" runat="server" AutoGenerateColumns="false"></asp:GridView>
        <asp:Label ID="lblDataNotFound" runat="server"></asp:Label>
    </form>
</body>
</html>
