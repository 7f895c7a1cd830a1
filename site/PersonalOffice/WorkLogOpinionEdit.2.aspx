<%@ Page Language="C#" AutoEventWireup="true" CodeFile="WorkLogOpinionEdit.aspx.cs" Inherits="PersonalOffice_WorkLogOpinionEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <br />
            <h2><asp:Label ID="lblEditComment" runat="server"></asp:Label></h2>
            <br /><hr /><br />
            <table>
                <tr>
                    <td valign="top"><asp:Label ID="lblComment" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td>
                        <div style="background-color:White;"><asp:TextBox ID="txtComment" runat="server" TextMode="MultiLine" Columns="80" Rows="18"></asp:TextBox></div>
                        <ajaxToolkit:HtmlEditorExtender ID="HtmlEditorExtender1" runat="server" DisplaySourceTab="true" EnableSanitization="true" TargetControlID="txtComment"></ajaxToolkit:HtmlEditorExtender>
                        <asp:HiddenField ID="hidWorkLogID" runat="server" />
                    </td>
                </tr>
                <tr>
                    <td />
                    <td><br /><asp:RequiredFieldValidator ID="valrComment" runat="server" Display="Dynamic" ControlToValidate="txtComment" ErrorMessage="" CssClass="redtext boldtext"></asp:RequiredFieldValidator></td>
                </tr>
                <tr>
                    <td />
                    <td>
                        <div class="buttons">
                            <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click" />
                            <asp:Button ID="btnReturn" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnReturn_Click" />
                        </div>
                    </td>
                </tr>
            </table>
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
