<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectProgress.aspx.cs" Inherits="DepartmentAffair_ProjectProgress" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/departmentaffair.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <h2><asp:Label ID="lblProjectProgressTitle" runat="server"></asp:Label><asp:HiddenField ID="hidProjectID" runat="server" /></h2>
    <table>
        <tr><td><asp:Label ID="lblProjectTitle" runat="server"></asp:Label></td><td colspan="4"><asp:Label ID="lblProjectTitleValue" runat="server"></asp:Label></td></tr>
        <tr>
            <td><asp:Label ID="lblDepartment" runat="server"></asp:Label></td><td><asp:Label ID="lblDepartmentValue" runat="server"></asp:Label></td>
            <td>&nbsp;&nbsp;</td>
            <td><asp:Label ID="lblProjectLeader" runat="server"></asp:Label></td><td><asp:Label ID="lblProjectLeaderValue" runat="server"></asp:Label></td>
        </tr>
    </table>
    <asp:Chart ID="Chart1" runat="server">
        <Series><asp:Series Name="Series1"></asp:Series></Series>
        <ChartAreas><asp:ChartArea Name="ChartArea1"></asp:ChartArea></ChartAreas>
    </asp:Chart>
    <h2><asp:Label ID="lblProjectProgress" runat="server"></asp:Label></h2>
    <asp:GridView ID="gridviewProjectProgress" runat="server" AutoGenerateColumns="False" OnRowDataBound="gridviewProjectProgress_RowDataBound"></asp:GridView>
    <div class="buttons"><asp:Button ID="btnReturn" runat="server" OnClick="btnReturn_Click" /></div>
    </form>
</body>
</html>
