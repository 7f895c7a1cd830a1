<%@ Page Language="C#" AutoEventWireup="True" CodeFile="FormEdit.aspx.cs" Inherits="WorkFlow_FormEdit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />   
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />    
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />   
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />   

</head>
<body>
    <form id="form1" runat="server">    
        <div id="container">
            <h2><asp:Label ID="lblEditFormInfo" runat="server" meta:resourcekey="lblEditFormInfoResource1"></asp:Label></h2>
            <br />
            <hr />
            <br />
            <table class="p2" >
                <tr>
                    <td><asp:Label ID="lblFormName" runat="server" CssClass="boldtext" 
                            meta:resourcekey="lblFormNameResource1"></asp:Label></td>
                    <td>                        
                        <asp:HiddenField ID="hidFormID" runat="server" />
                        <asp:HiddenField ID="hidFormGroupID" runat="server" />
                        <asp:HiddenField ID="hidCurrentVersion" runat="server" />
                        <asp:HiddenField ID="hidContentFinal" runat="server" />
                        <asp:HiddenField ID="hidFormName" runat="server" />
                        <asp:HiddenField ID="hidTitle" runat="server" />
                        <asp:HiddenField ID="hidMessage" runat="server" />
                        <asp:HiddenField ID="hidYes" runat="server" />
                        <asp:HiddenField ID="hidNo" runat="server" />
                        <asp:TextBox ID="txtFormName" runat="server" MaxLength="250" 
                            CssClass="txtwl" meta:resourcekey="txtFormNameResource1"></asp:TextBox><span class="redtext">*</span>
                        <asp:RequiredFieldValidator ID="valrFormName" runat="server" 
                            ControlToValidate="txtFormName" ErrorMessage="" CssClass="redtext boldtext"
                            Display="Dynamic" meta:resourcekey="valrFormNameResource1"></asp:RequiredFieldValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFormGroup" runat="server" CssClass="boldtext" 
                            meta:resourcekey="lblFormGroupResource1"></asp:Label></td>
                    <td>
                        <asp:DropDownList ID="dropFormGroup" runat="server" CssClass="dropdownstyle" 
                            meta:resourcekey="dropFormGroupResource1" >
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFormStatus" runat="server" CssClass="boldtext" 
                            meta:resourcekey="lblFormStatusResource1"></asp:Label></td>
                    <td><asp:Label ID="lblFormStatusValue" runat="server" 
                            meta:resourcekey="lblFormStatusValueResource1"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFormVersion" runat="server" CssClass="boldtext" 
                            meta:resourcekey="lblFormVersionResource1"></asp:Label></td>
                    <td><asp:Label ID="lblFormVersionValue" runat="server" 
                            meta:resourcekey="lblFormVersionValueResource1"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblUsageCount" runat="server" CssClass="boldtext" 
                            meta:resourcekey="lblUsageCountResource1"></asp:Label></td>
                    <td><asp:Label ID="lblUsageCountValue" runat="server" 
                            meta:resourcekey="lblUsageCountValueResource1"></asp:Label></td>
                </tr>
            </table>
            <br />
            <br />                    
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" onclick="btnSave_Click" 
                    CssClass="regular" meta:resourcekey="btnSaveResource1" />
                <asp:Button ID="btnRestoreToFinal" runat="server"
                    onclick="btnRestoreToFinal_Click" 
                    CssClass="regular" meta:resourcekey="btnRestoreToFinalResource1" />
                <asp:Button ID="btnSaveAsFinal" runat="server" 
                    onclick="btnSaveAsFinal_Click" 
                    CssClass="regular" meta:resourcekey="btnSaveAsFinalResource1" />
                <asp:Button ID="btnRestoreToDraft" runat="server" 
                    onclick="btnRestoreToDraft_Click" 
                    CssClass="regular" meta:resourcekey="btnRestoreToDraftResource1" />
                <asp:Button ID="btnFormDesigner" runat="server" 
                    onclick="btnFormDesigner_Click" CssClass="regular" 
                    meta:resourcekey="btnFormDesignerResource1" />
                <asp:Button ID="btnReturn" runat="server" onclick="btnReturn_Click" 
                    CssClass="regular" CausesValidation="False" 
                    meta:resourcekey="btnReturnResource1" />
                <input id="btnDelete" type="button" runat="server" 
                        value=""  
                        class="delete regular" 
                    meta:resourcekey="btnDeleteResource1" />
                <asp:Button ID="btnDeleteTrue" runat="server" onclick="btnDelete_Click" 
                            CausesValidation="False" 
                    meta:resourcekey="btnDeleteTrueResource1" />
            </div>    
        </div>        
    </form>
</body>
</html>
