<%@ Page Language="C#" AutoEventWireup="true" Inherits="PersonalOffice_WorkLogEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/personaloffice.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <h3><asp:Label ID="lblEditWorkLog" runat="server"></asp:Label></h3>
    <asp:HiddenField ID="hidWorkLogID" runat="server" />
    <table>
        <tr><td><asp:Label ID="lblDate" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtDate" runat="server"></asp:TextBox>
                <ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtDate" Format="yyyy/MM/dd"></ajaxToolkit:CalendarExtender></td></tr>
        <tr><td><asp:Label ID="lblTitle" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtTitle" runat="server" MaxLength="250" Width="500"></asp:TextBox>
                <asp:RequiredFieldValidator ID="valrTitle" runat="server" ControlToValidate="txtTitle" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td><asp:Label ID="lblContent" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Columns="80" Rows="22"></asp:TextBox>
                <ajaxToolkit:HtmlEditorExtender ID="HtmlEditorExtender1" runat="server" DisplaySourceTab="true" EnableSanitization="true" TargetControlID="txtContent"></ajaxToolkit:HtmlEditorExtender>
                <asp:RequiredFieldValidator ID="valrContent" runat="server" ControlToValidate="txtContent" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
    </table>
    <div class="buttons">
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <asp:Button ID="btnReturn" runat="server" OnClick="btnReturn_Click" CausesValidation="false" />
    </div>
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
