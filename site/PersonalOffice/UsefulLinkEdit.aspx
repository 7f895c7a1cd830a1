<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PersonalOffice_UsefulLinkEdit.cs" Inherits="PersonalOffice_UsefulLinkEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/personaloffice.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:HiddenField ID="hidUsefulLinkID" runat="server" />
    <h3 id="tag1" runat="server"><asp:Label ID="lblUsefulLink" runat="server"></asp:Label></h3>
    <table>
        <tr><td><asp:Label ID="lblSequence" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtSequence" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="valrSequence" runat="server" ControlToValidate="txtSequence" Display="Dynamic"></asp:RequiredFieldValidator>
                <asp:CustomValidator ID="valxSequence" runat="server" ControlToValidate="txtSequence" OnServerValidate="CheckInt" Display="Dynamic"></asp:CustomValidator></td></tr>
        <tr><td><asp:Label ID="lblLinkName" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtLinkName" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="valrLinkName" runat="server" ControlToValidate="txtLinkName" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td><asp:Label ID="lblLinkAddress" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtLinkAddress" runat="server" Width="400"></asp:TextBox>
                <asp:RequiredFieldValidator ID="valrLinkAddress" runat="server" ControlToValidate="txtLinkAddress" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
    </table>
    <div class="buttons">
        <asp:Button ID="btnAdd" runat="server" OnClick="btnAdd_Click" CausesValidation="false" />
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" CausesValidation="false" />
    </div>
    <asp:GridView ID="gridviewCommon" runat="server" AutoGenerateColumns="false" OnRowDataBound="gridviewCommon_RowDataBound"></asp:GridView>
    </form>
</body>
</html>
