<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Administrative_AssetTransferEdit.aspx.cs" Inherits="Administrative_AssetTransferEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administrative.js"></script>
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <br />
            <h2>
                <asp:Label ID="lblAssetTransferEditTitle" runat="server"></asp:Label>
                <asp:HiddenField ID="hidAssetTransferID" runat="server" />
                <asp:HiddenField ID="hidFixedAssetID" runat="server" />
                <asp:HiddenField ID="hidTitle" runat="server" />
                <asp:HiddenField ID="hidMessage" runat="server" />
                <asp:HiddenField ID="hidYes" runat="server" />
                <asp:HiddenField ID="hidNo" runat="server" />
            </h2>
            <br />
            <hr />
            <br />
            <table>
                <tr>
                    <td><asp:Label ID="lblDepartment1" runat="server"/></td>
                    <td><asp:TextBox ID="txtDepartment1" runat="server"/></td>
                    <td>&nbsp;&nbsp;----> &nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblDepartment2" runat="server"/></td>
                    <td><asp:DropDownList ID="dropDepartment2" runat="server" CssClass="dropdownstyle"/></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblStorageLocation1" runat="server"/></td>
                    <td><asp:TextBox ID="txtStorageLocation1" runat="server"/></td>
                    <td>&nbsp;&nbsp;----> &nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblStorageLocation2" runat="server"/></td>
                    <td>
                        <asp:TextBox ID="txtStorageLocation2" runat="server"/><span class="redtext">*</span>
                        <asp:RequiredFieldValidator ID="valrStorageLocation" runat="server" ControlToValidate="txtStorageLocation2" Display="Dynamic" CssClass="redtext"/>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblTransferDate" runat="server"/></td>
                    <td>
                        <asp:TextBox ID="txtTransferDate" runat="server"/>
                        <cc1:CalendarExtender ID="CalendarTransferDate" runat="server" TargetControlID="txtTransferDate"/>
                    </td>
                    <td />
                    <td />
                    <td />
                </tr>
                <tr>
                    <td valign="top"><asp:Label ID="lblRemark" runat="server"/></td>
                    <td colspan="4">
                        <asp:TextBox ID="txtRemark" runat="server" MaxLength="500" TextMode="MultiLine" columns="45" rows="3"/>
                        <asp:RegularExpressionValidator ID="valeRemark" runat="server" ControlToValidate="txtRemark" CssClass="redtext" ValidationExpression="^[\s\S]{0,500}$"/>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCreator" runat="server"/></td>
                    <td><asp:Label ID="lblCreatorValue" runat="server"/></td>
                    <td />
                    <td><asp:Label ID="lblModifier" runat="server"/></td>
                    <td><asp:Label ID="lblModifierValue" runat="server"/></td>
                </tr>
            </table>
            <br />
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click"/>
                <asp:Button ID="btnReturn" runat="server" CssClass="regular" CausesValidation="False" onclick="btnReturn_Click"/>
            </div>
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
    </form>
</body>
</html>
