<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WorkExperienceEdit.aspx.cs" Inherits="HR_WorkExperienceEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="asp" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/hr.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div class="p10">
        <br />
        <h2>
            <asp:Label ID="lblWorkExperienceEditTitle" runat="server" ></asp:Label>
            <asp:HiddenField ID="hidWorkExperienceID" runat="server" />
            <asp:HiddenField ID="hidResumeID" runat="server" />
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
        <td><asp:Label ID="lblFullName" runat="server" /></td>
        <td><asp:Label ID="lblFullNameValue" runat="server" /></td>
        <td>&nbsp;&nbsp;&nbsp;&nbsp;</td>
        <td><asp:Label ID="lblForeignName" runat="server" /></td>
        <td><asp:Label ID="lblForeignNameValue" runat="server" /></td>
    </tr>
    <tr>
        <td><asp:Label ID="lblCompanyName" runat="server" /></td>
        <td><asp:TextBox ID="txtCompanyName" runat="server" MaxLength="250" CssClass="txtwm"/><span class="redtext">*</span></td>
        <td />
        <td><asp:Label ID="lblPosition" runat="server" /></td>
        <td><asp:TextBox ID="txtPosition" runat="server" MaxLength="250" CssClass="txtwm"/><span class="redtext">*</span></td>
    </tr>
    <tr>
        <td />
        <td><asp:RequiredFieldValidator ID="valrCompanyName"  runat="server" CssClass="redtext" ControlToValidate="txtCompanyName" Display="Dynamic" /></td>
        <td /><td />
        <td><asp:RequiredFieldValidator ID="valrPosition"  runat="server" CssClass="redtext" ControlToValidate="txtPosition" Display="Dynamic" /></td>
    </tr>
    <tr>
        <td><asp:Label ID="lblWorkingConditions" runat="server" /></td>
        <td colspan="4">
            <asp:DropDownList ID="dropWorkingConditions" CssClass="dropdownstyle" 
                runat="server">
            </asp:DropDownList>
            &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;
            <asp:Label ID="lblStartStopDate" runat="server" />
            <asp:TextBox ID="txtStartTime" runat="server" CssClass="txtws" /> &nbsp;-&nbsp;
            <asp:TextBox ID="txtEndTime" runat="server" CssClass="txtws" />
            <asp:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtStartTime"></asp:CalendarExtender>
            <asp:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="txtEndTime"></asp:CalendarExtender>
            <span class="redtext">*</span>
            <asp:RequiredFieldValidator ID="valrStartTime" runat="server" 
                ControlToValidate="txtStartTime" Display="Dynamic" CssClass="redtext" />
            <asp:RequiredFieldValidator ID="valrEndTime" runat="server" 
                ControlToValidate="txtEndTime" Display="Dynamic" CssClass="redtext" />
        </td>
    </tr>
    <tr>
        <td valign="top"><asp:Label ID="lblRemark" runat="server" /></td>
        <td colspan="4"><asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine" Rows="5" Columns="55" /></td>
    </tr>
</table>
<br />
<div class="buttons">
    <asp:Button ID="btnSave" CssClass="regular" runat="server" onclick="btnSave_Click" />
    <asp:Button ID="btnReturn" CssClass="regular" runat="server" 
        CausesValidation="False" onclick="btnReturn_Click" />
    <input id="btnDelete" type="button" value="delete" 
        class="delete regular" runat="server" />                
</div>
</div>
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
    </form>
</body>
</html>
