<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DepartmentAffair_ProjectLogEdit.aspx.cs" Inherits="DepartmentAffair_ProjectLogEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/departmentaffair.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <h2>
        <asp:Label ID="lblProjectLogEditTitle" runat="server"></asp:Label>
        <asp:HiddenField ID="hidProjectLogID" runat="server" />
        <asp:HiddenField ID="hidProjectID" runat="server" />
        <asp:HiddenField ID="hidTitle" runat="server" />
        <asp:HiddenField ID="hidMessage" runat="server" />
        <asp:HiddenField ID="hidYes" runat="server" />
        <asp:HiddenField ID="hidNo" runat="server" />
    </h2>
    <table>
        <tr><td><asp:Label ID="lblProjectTitle" runat="server"></asp:Label></td><td colspan="4"><asp:Label ID="lblProjectTitleValue" runat="server"></asp:Label></td></tr>
        <tr>
            <td><asp:Label ID="lblDepartment" runat="server"></asp:Label></td><td><asp:Label ID="lblDepartmentValue" runat="server"></asp:Label></td>
            <td>&nbsp;&nbsp;</td>
            <td><asp:Label ID="lblProjectLeader" runat="server"></asp:Label></td><td><asp:Label ID="lblProjectLeaderValue" runat="server"></asp:Label></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblLogTitle" runat="server"></asp:Label></td>
            <td colspan="4"><asp:TextBox ID="txtLogTitle" runat="server" MaxLength="100" Width="400px"></asp:TextBox>
                <asp:RequiredFieldValidator ID="valrLogTitle" runat="server" ControlToValidate="txtLogTitle" Display="Dynamic"></asp:RequiredFieldValidator></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblLogContent" runat="server"></asp:Label></td>
            <td colspan="4"><asp:TextBox ID="txtLogContent" runat="server" TextMode="MultiLine" Rows="10" Width="400px"></asp:TextBox>
                <asp:RequiredFieldValidator ID="valrLogContent" runat="server" ControlToValidate="txtLogContent" Display="Dynamic"></asp:RequiredFieldValidator></td>
        </tr>
        <tr><td><asp:Label ID="lblCreator" runat="server"></asp:Label></td><td colspan="4"><asp:Label ID="LblCreatorValue" runat="server"></asp:Label></td></tr>
        <tr><td><asp:Label ID="lblModifier" runat="server"></asp:Label></td><td colspan="4"><asp:Label ID="lblModifierValue" runat="server"></asp:Label></td></tr>
    </table>
    <div class="buttons">
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <input type="button" id="btnDelete" runat="server" onclick="DeleteConfirm()" />
        <asp:Button ID="btnDeleteTrue" runat="server" OnClick="btnDelete_Click" CausesValidation="false" />
        <asp:Button ID="btnReturn" runat="server" OnClick="btnReturn_Click" CausesValidation="false" />
    </div>
    </form>
</body>
</html>
