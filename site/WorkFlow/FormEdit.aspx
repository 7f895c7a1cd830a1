<%@ Page Language="C#" AutoEventWireup="True" CodeBehind="FormEdit.aspx.cs" Inherits="WorkFlow_FormEdit" %>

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
<body>
    <form id="form1" runat="server">    
        <div id="container">
            <h2><asp:Label ID="lblEditFormInfo" runat="server"></asp:Label></h2>
            <br />
            <hr />
            <br />
            <table class="p2" >
                <tr>
                    <td><asp:Label ID="lblFormName" runat="server" CssClass="boldtext" 
></asp:Label></td>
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
                            CssClass="txtwl"></asp:TextBox><span class="redtext">*</span>
                        <asp:RequiredFieldValidator ID="valrFormName" runat="server" 
                            ControlToValidate="txtFormName" ErrorMessage="" CssClass="redtext boldtext"
                            Display="Dynamic"></asp:RequiredFieldValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFormGroup" runat="server" CssClass="boldtext" 
></asp:Label></td>
                    <td>
                        <asp:DropDownList ID="dropFormGroup" runat="server" CssClass="dropdownstyle" 
 >
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFormStatus" runat="server" CssClass="boldtext" 
></asp:Label></td>
                    <td><asp:Label ID="lblFormStatusValue" runat="server" 
></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFormVersion" runat="server" CssClass="boldtext" 
></asp:Label></td>
                    <td><asp:Label ID="lblFormVersionValue" runat="server" 
></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblUsageCount" runat="server" CssClass="boldtext" 
></asp:Label></td>
                    <td><asp:Label ID="lblUsageCountValue" runat="server" 
></asp:Label></td>
                </tr>
            </table>
            <br />
            <br />                    
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" onclick="btnSave_Click" 
                    CssClass="regular" />
                <asp:Button ID="btnRestoreToFinal" runat="server"
                    onclick="btnRestoreToFinal_Click" 
                    CssClass="regular" />
                <asp:Button ID="btnSaveAsFinal" runat="server" 
                    onclick="btnSaveAsFinal_Click" 
                    CssClass="regular" />
                <asp:Button ID="btnRestoreToDraft" runat="server" 
                    onclick="btnRestoreToDraft_Click" 
                    CssClass="regular" />
                <asp:Button ID="btnFormDesigner" runat="server" 
                    onclick="btnFormDesigner_Click" CssClass="regular" 
 />
                <asp:Button ID="btnReturn" runat="server" onclick="btnReturn_Click" 
                    CssClass="regular" CausesValidation="False" 
 />
                <input id="btnDelete" type="button" runat="server" onclick="DeleteConfirm()" 
                        value=""  
                        class="delete regular" 
 />
                <asp:Button ID="btnDeleteTrue" runat="server" onclick="btnDelete_Click" 
                            CausesValidation="False" 
 />
            </div>    
        </div>        
    </form>
</body>
</html>
