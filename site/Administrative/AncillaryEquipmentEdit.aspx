<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AncillaryEquipmentEdit.aspx.cs" Inherits="Administrative_AncillaryEquipmentEdit" %>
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
        <asp:Label ID="lblAncillaryEquipmentEditTitle" runat="server"></asp:Label>
        </h2>
        <asp:HiddenField ID="hidAncillaryEquipmentID" runat="server" />
        <asp:HiddenField ID="hidFixedAssetID" runat="server" />
        <asp:HiddenField ID="hidTitle" runat="server" />
        <asp:HiddenField ID="hidMessage" runat="server" />
        <asp:HiddenField ID="hidYes" runat="server" />
        <asp:HiddenField ID="hidNo" runat="server" />
        <table>
        <tr><td><asp:Label ID="lblEquipmentCode" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtEquipmentCode" runat="server" MaxLength="50"></asp:TextBox>
            <asp:RequiredFieldValidator ID="valrEquipmentCode" runat="server" ControlToValidate="txtEquipmentCode" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td><asp:Label ID="lblEquipmentName" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtEquipmentName" runat="server" MaxLength="100"></asp:TextBox>
            <asp:RequiredFieldValidator ID="valrEquipmentName" runat="server" ControlToValidate="txtEquipmentName" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td><asp:Label ID="lblSpecificationModel" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtSpecificationModel" runat="server" MaxLength="100"></asp:TextBox></td></tr>
        <tr><td><asp:Label ID="lblQuantity" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtQuantity" runat="server"></asp:TextBox>
            <asp:CustomValidator ID="valxQuantity" runat="server" ControlToValidate="txtQuantity" Display="Dynamic" OnServerValidate="isNumber1"></asp:CustomValidator></td></tr>
        <tr><td><asp:Label ID="lblUnit" runat="server"></asp:Label></td>
            <td><asp:DropDownList ID="dropUnit" runat="server"></asp:DropDownList></td></tr>
        <tr><td><asp:Label ID="lblOriginalValue" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtOriginalValue" runat="server"></asp:TextBox>
            <asp:CustomValidator ID="valxOriginalValue" runat="server" ControlToValidate="txtOriginalValue" Display="Dynamic" OnServerValidate="isNumber2"></asp:CustomValidator></td></tr>
        <tr><td><asp:Label ID="lblStartUsingDate" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtStartUsingDate" runat="server"></asp:TextBox>
            <cc1:CalendarExtender ID="CalendarStartUsingDate" runat="server" TargetControlID="txtStartUsingDate"></cc1:CalendarExtender></td></tr>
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
