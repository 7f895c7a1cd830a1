<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FormList.aspx.cs" Inherits="WorkFlow_FormList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/workflow.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h2><asp:Label ID="lblFormsManagement" runat="server"></asp:Label></h2>
        <asp:HiddenField ID="hidFormGroupID" runat="server" />
        <asp:HiddenField ID="hidFormGroupName" runat="server" />
        <asp:GridView ID="gridviewForm" runat="server" AutoGenerateColumns="false"></asp:GridView>
        <asp:Label ID="lblFormNotFound" runat="server"></asp:Label>
        <p>
            <asp:Label ID="lblFormGroupName" runat="server"></asp:Label>
            <asp:TextBox ID="txtFormGroupName" runat="server" MaxLength="100"></asp:TextBox>
            <asp:RequiredFieldValidator ID="valrFormGroupName" runat="server" ControlToValidate="txtFormGroupName" Display="Dynamic"></asp:RequiredFieldValidator>
            <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
            <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" CausesValidation="false" />
        </p>
    </form>
</body>
</html>
