<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DepartmentAffair_ResourceBorrowEdit.aspx.cs" Inherits="DepartmentAffair_ResourceBorrowEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/departmentaffair.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <br />
            <h2>
                <asp:Label ID="lblResourceBorrowEditTitle" runat="server"></asp:Label>
                <asp:HiddenField ID="hidResourceBorrowID" runat="server" />
                <asp:HiddenField ID="hidResourceID" runat="server" />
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
                    <td><asp:Label ID="lblResourceCode" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblResourceCodeValue" runat="server"></asp:Label></td>
                    <td>&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblResourceName" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblResourceNameValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblBorrower" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtBorrower" runat="server"></asp:TextBox><span class="redtext">*</span></td>
                    <td />
                    <td><asp:Label ID="lblAction" runat="server"></asp:Label></td>
                    <td><asp:DropDownList ID="dropAction" runat="server"></asp:DropDownList></td>
                </tr>
                <tr>
                    <td />
                    <td colspan="4"><asp:RequiredFieldValidator ID="valrBorrower" runat="server" ControlToValidate="txtBorrower" CssClass="redtext" Display="Dynamic"></asp:RequiredFieldValidator></td>
                </tr>
                <tr>
                    <td valign="top"><asp:Label ID="lblRemark" runat="server"></asp:Label></td>
                    <td colspan="4">
                        <asp:TextBox ID="txtRemark" runat="server" MaxLength="250" TextMode="MultiLine" Rows="4" Columns="45"></asp:TextBox>
                        <asp:RegularExpressionValidator ID="valeRemark" runat="server" ControlToValidate="txtRemark" CssClass="redtext" ValidationExpression="^[\s\S]{0,250}$"></asp:RegularExpressionValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblLendTime" runat="server"></asp:Label></td>
                    <td colspan="4">
                        <asp:TextBox ID="txtLendTime" runat="server" Width="90px"></asp:TextBox>
                        <ajaxToolkit:CalendarExtender ID="CalendarExtenderLendTime" runat="server" TargetControlID="txtLendTime"></ajaxToolkit:CalendarExtender>
                        <asp:DropDownList ID="dropHour" runat="server"></asp:DropDownList>
                        <asp:Label ID="lblHour" runat="server"></asp:Label>
                        <asp:DropDownList ID="dropMinute" runat="server"></asp:DropDownList>
                        <asp:Label ID="lblMinute" runat="server"></asp:Label>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblReturnTime" runat="server"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtReturnTime" runat="server" Width="90px"></asp:TextBox>
                        <ajaxToolkit:CalendarExtender ID="CalendarExtenderReturnTime" runat="server" TargetControlID="txtReturnTime"></ajaxToolkit:CalendarExtender>
                        <asp:DropDownList ID="dropHour2" runat="server"></asp:DropDownList>
                        <asp:Label ID="lblHour2" runat="server"></asp:Label>
                        <asp:DropDownList ID="dropMinute2" runat="server"></asp:DropDownList>
                        <asp:Label ID="lblMinute2" runat="server"></asp:Label>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCreator" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCreatorValue" runat="server"></asp:Label></td>
                    <td />
                    <td><asp:Label ID="lblReturner" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblReturnerValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblModifier" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblModifierValue" runat="server"></asp:Label></td>
                    <td colspan="3" />
                </tr>
            </table>  
            <br />
            <div class="buttons">
                <asp:Button ID="btnOK" runat="server" CssClass="regular" OnClick="btnOK_Click" />
                <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click" />
                <asp:Button ID="btnReturn" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnReturn_Click" />
                <input type="button" value="" id="btnDelete" class="delete regular" onclick="DeleteConfirm()" runat="server" />
                <asp:Button ID="btnDeleteTrue" runat="server" CausesValidation="false" OnClick="btnDelete_Click" />
            </div>
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
