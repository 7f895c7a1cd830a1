<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OverhaulEdit.aspx.cs" Inherits="Administrative_OverhaulEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administrative.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h2>
        <asp:Label ID="lblOverhaulEditTitle" runat="server"></asp:Label>
        </h2>
        <asp:HiddenField ID="hidOverhaulID" runat="server" />
        <asp:HiddenField ID="hidFixedAssetID" runat="server" />
        <asp:HiddenField ID="hidTitle" runat="server" />
        <asp:HiddenField ID="hidMessage" runat="server" />
        <asp:HiddenField ID="hidYes" runat="server" />
        <asp:HiddenField ID="hidNo" runat="server" />
        <table>
        <tr><td><asp:Label ID="lblDocumentNo" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtDocumentNo" runat="server" MaxLength="50"></asp:TextBox></td></tr>
        <tr><td><asp:Label ID="lblReason" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtReason" runat="server" MaxLength="250"></asp:TextBox>
            <asp:RequiredFieldValidator ID="valrReason" runat="server" ControlToValidate="txtReason" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td><asp:Label ID="lblStartDate" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtStartDate" runat="server"></asp:TextBox>
            <cc1:CalendarExtender ID="CalendarExtenderStartDate" runat="server" TargetControlID="txtStartDate"></cc1:CalendarExtender></td></tr>
        <tr><td><asp:Label ID="lblEndDate" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtEndDate" runat="server"></asp:TextBox>
            <cc1:CalendarExtender ID="CalendarExtenderEndDate" runat="server" TargetControlID="txtEndDate"></cc1:CalendarExtender></td></tr>
        <tr><td><asp:Label ID="lblRemark" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine" Rows="3" Columns="45"></asp:TextBox>
            <asp:RegularExpressionValidator ID="valeRemark" runat="server" ControlToValidate="txtRemark" Display="Dynamic" ValidationExpression="^[\s\S]{0,500}$"></asp:RegularExpressionValidator></td></tr>
        <tr><td><asp:Label ID="lblCreator" runat="server"></asp:Label></td>
            <td><asp:Label ID="lblCreatorValue" runat="server"></asp:Label></td></tr>
        <tr><td><asp:Label ID="lblModifier" runat="server"></asp:Label></td>
            <td><asp:Label ID="lblModifierValue" runat="server"></asp:Label></td></tr>
        </table>
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <asp:Button ID="btnReturn" runat="server" CausesValidation="False" OnClick="btnReturn_Click" />
        <input id="btnDelete" type="button" runat="server" class="delete" />
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
