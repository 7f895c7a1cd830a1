<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WorkgroupAdd.aspx.cs" Inherits="PersonalOffice_WorkgroupAdd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <style type="text/css">.hidden { display: none; }</style>
    <script type="text/javascript" src="../Scripts/personaloffice.js"></script>
</head>
<body onload="WorkgroupMemberInit()">
    <form id="form1" runat="server">
    <h3><asp:Label ID="lblAddWorkgroup" runat="server"></asp:Label></h3>
    <div class="hidden">
        <asp:HiddenField ID="hidWorgroupID" runat="server" />
        <asp:HiddenField ID="hidTitle" runat="server" />
        <asp:HiddenField ID="hidMessage" runat="server" />
        <asp:HiddenField ID="hidYes" runat="server" />
        <asp:HiddenField ID="hidNo" runat="server" />
        <asp:TextBox ID="txtAddressee" runat="server"></asp:TextBox>
        <asp:Button ID="btnDeleteTrue" runat="server" OnClick="btnDelete_Click" CausesValidation="false" />
    </div>
    <table>
        <tr><td><asp:Label ID="lblWorkgroupName" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtWorkgroupName" runat="server" Width="300"></asp:TextBox>
                <asp:RequiredFieldValidator ID="valrWorkgroupName" runat="server" ControlToValidate="txtWorkgroupName" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td><asp:Label ID="lblWorkgroupMember" runat="server"></asp:Label></td>
            <td><div id="divAddressee" runat="server"><asp:TextBox ID="txtMember" runat="server" ReadOnly="true" TextMode="MultiLine" Rows="3" Width="400"></asp:TextBox></div>
                <asp:RequiredFieldValidator ID="valrAddressee" runat="server" ControlToValidate="txtAddressee" Display="Dynamic"></asp:RequiredFieldValidator>
                <input type="button" id="btnSearch" runat="server" onclick="ShowSelect('1')" /></td></tr>
        <tr><td><asp:Label ID="lblWorkgroupType" runat="server"></asp:Label></td>
            <td><asp:RadioButton ID="radSystemGroup" runat="server" GroupName="WorkgroupType" />
                <asp:RadioButton ID="radUserGroup" runat="server" GroupName="WorkgroupType" Checked="true" /></td></tr>
    </table>
    <div class="buttons">
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <input type="button" id="btnDelete" runat="server" onclick="WorkgroupDelete()" />
    </div>
    <div id="divSelectAll" style="display:none">
        <div id="divSelect1" class="select">
            <asp:Label ID="lblSelectStaff" runat="server"></asp:Label> / <asp:Label ID="lblSelectByDepartment" runat="server"></asp:Label>
            <asp:TreeView ID="tvwDepartment" runat="server" ShowCheckBoxes="All"></asp:TreeView>
            <input type="button" id="btnOK" runat="server" onclick="HideSelect('')" />
        </div>
    </div>
    </form>
</body>
</html>
