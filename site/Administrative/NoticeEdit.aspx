<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NoticeEdit.aspx.cs" Inherits="Administrative_NoticeEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/administrative.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <br />
            <h2>
                <asp:Label ID="lblNoticeEditTitle" runat="server"></asp:Label>
                <asp:HiddenField ID="hidNoticeID" runat="server" />
                <asp:HiddenField ID="hidAuditStatus" runat="server" />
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
                    <td><asp:Label ID="lblNoticeTitle" runat="server"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtNoticeTitle" runat="server" MaxLength="250" CssClass="txtstyle1"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="valrNoticeTitle" runat="server" ControlToValidate="txtNoticeTitle" Display="Dynamic" CssClass="redtext boldtext"></asp:RequiredFieldValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblNoticeType" runat="server"></asp:Label></td>
                    <td>
                        <asp:DropDownList ID="dropNoticeType" runat="server" CssClass="dropdownstyle"></asp:DropDownList>
                        <asp:CustomValidator ID="valcNoticeType" runat="server" Display="Dynamic" CssClass="redtext boldtext" OnServerValidate="isTypeFound"></asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td valign="top"><asp:Label ID="lblNoticeContents" runat="server"></asp:Label></td>
                    <td>
                        <div style="background-color:White">
                            <asp:TextBox ID="txtNoticeContents" runat="server" TextMode="MultiLine" Columns="80" Rows="23"></asp:TextBox>
                        </div>
                        <ajaxToolkit:HtmlEditorExtender ID="HtmlEditorExtender1" runat="server" DisplaySourceTab="true" EnableSanitization="true" TargetControlID="txtNoticeContents"></ajaxToolkit:HtmlEditorExtender>
                        <asp:RequiredFieldValidator ID="valrNoticeContents" runat="server" ControlToValidate="txtNoticeContents" Display="Dynamic" CssClass="redtext boldtext"></asp:RequiredFieldValidator>
                    </td>
                </tr>
                <tr>
                    <td colspan="2"><br /></td>
                </tr>
                <tr>
                    <td></td>
                    <td>
                        <asp:CheckBox ID="chkIsImportant" runat="server" />
                        <asp:CheckBox ID="chkIsSticky" runat="server" />
                    </td>
                </tr>
            </table>
            <br />
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click" />
                <asp:Button ID="btnAudit" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnAudit_Click" />
                <asp:Button ID="btnWithdraw" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnWithdraw_Click" />
                <input type="button" runat="server" value="" id="btnDelete" class="delete regular" onclick="return AdmDelete('notice', document.getElementById('hidNoticeID').value)" />
            </div>    
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
