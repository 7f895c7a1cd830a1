<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FormAdd.aspx.cs" Inherits="WorkFlow_FormAdd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/workflow.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h2><asp:Label ID="lblAddForm" runat="server"></asp:Label></h2>
        <table>
            <tr><td><asp:Label ID="lblFormName" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtFormName" runat="server" MaxLength="250"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="valrFormName" runat="server" ControlToValidate="txtFormName" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
            <tr><td><asp:Label ID="lblFormGroup" runat="server"></asp:Label></td>
                <td><asp:DropDownList ID="dropFormGroup" runat="server"></asp:DropDownList></td></tr>
        </table>
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
    </form>
</body>
</html>
