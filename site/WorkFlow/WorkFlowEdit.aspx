<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WorkFlowEdit.aspx.cs" Inherits="WorkFlow_WorkFlowEdit" EnableEventValidation="false" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/workflow.js"></script>
</head>
<body onload="initDropFormName()">
    <form id="form1" runat="server">
        <div id="container">
            <h2><asp:Label ID="lblEditWorkFlowInfo" runat="server"></asp:Label></h2>
            <br />
            <hr />
            <br />
            <table class="p2" >
                <tr>
                    <td><asp:Label ID="lblWorkFlowName" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td colspan="4">                        
                        <asp:HiddenField ID="hidWorkFlowID" runat="server" />
                        <asp:HiddenField ID="hidWorkFlowGroupID" runat="server" />
                        <asp:HiddenField ID="hidWorkFlowName" runat="server" />
                        <asp:HiddenField ID="hidTitle" runat="server" />
                        <asp:HiddenField ID="hidMessage" runat="server" />
                        <asp:HiddenField ID="hidYes" runat="server" />
                        <asp:HiddenField ID="hidNo" runat="server" />
                        <asp:TextBox ID="txtWorkFlowName" runat="server" MaxLength="250" CssClass="txtwl"></asp:TextBox><span class="redtext">*</span>
                        <asp:RequiredFieldValidator ID="valrWorkFlowName" runat="server" ControlToValidate="txtWorkFlowName" ErrorMessage="" CssClass="redtext boldtext" Display="Dynamic"></asp:RequiredFieldValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblWorkFlowGroup" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td>
                        <asp:DropDownList ID="dropWorkFlowGroup" runat="server" CssClass="dropdownstyle"></asp:DropDownList>
                    </td>
                    <td>&nbsp;&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblFlowType" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td>
                        <asp:DropDownList ID="dropFlowType" runat="server" CssClass="dropdownstyle"></asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFormGroup" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:DropDownList ID="dropFormGroup" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td>&nbsp;</td>
                    <td><asp:Label ID="lblFormName" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td>
                        <asp:DropDownList ID="dropFormName" runat="server" CssClass="dropdownstyle"></asp:DropDownList>
                        <asp:DropDownList ID="dropFormNameHid" runat="server" CssClass="hidemrc"></asp:DropDownList>
                        <asp:HiddenField ID="hidFormName" runat="server" />
                        <asp:HiddenField ID="hidFormID" runat="server" />
                        <span class="redtext">*</span>
                        <asp:CompareValidator ID="valcFormName" runat="server" Type="String" ControlToValidate="dropFormName" Operator="NotEqual" ValueToCompare="0" CssClass="redtext boldtext"></asp:CompareValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFlowStatus" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td>
                        <asp:Label ID="lblFlowStatusValue" runat="server"></asp:Label>
                        <asp:HiddenField ID="hidFlowStatus" runat="server" />
                        <asp:HiddenField ID="hidCreator" runat="server" />
                        <asp:HiddenField ID="hidCreateTime" runat="server" />
                    </td>
                    <td />
                    <td><asp:Label ID="lblUsageCount" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:Label ID="lblUsageCountValue" runat="server"></asp:Label></td>
                </tr>
            </table>
            <br />
            <br />                    
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" Text="" CssClass="regular" OnClick="btnSave_Click" />
                <asp:Button ID="btnSaveAsFinal" runat="server" CssClass="regular" OnClick="btnSaveAsFinal_Click" />
                <asp:Button ID="btnRestoreToDraft" runat="server" CssClass="regular" OnClick="btnRestoreToDraft_Click" />
                <asp:Button ID="btnWorkFlowDesigner" runat="server" CssClass="regular" OnClick="btnWorkFlowDesigner_Click" />
                <asp:Button ID="btnReturn" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnReturn_Click" />
                <input type="button" value="" id="btnDelete" runat="server" onclick="DeleteConfirm()" class="delete regular" />
                <asp:Button ID="btnDeleteTrue" runat="server" CausesValidation="false" OnClick="btnDelete_Click" />
            </div>    
        </div>        
    </form>
</body>
</html>
