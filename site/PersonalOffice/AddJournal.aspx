<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddJournal.aspx.cs" Inherits="PersonalOffice_AddJournal" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/personaloffice.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <ul>
        <li><a href="WorkLog.aspx"><asp:Label ID="lblWorkLog" runat="server"></asp:Label></a></li>
        <li><a href="#"><asp:Label ID="lblNewWorkLog" runat="server"></asp:Label></a></li>
    </ul>
    <h3><asp:Label ID="lblNewLog" runat="server"></asp:Label></h3>
    <asp:HiddenField ID="hidWorkLogID" runat="server" />
    <asp:HiddenField ID="hidCreator" runat="server" />
    <asp:HiddenField ID="hidCreateTime" runat="server" />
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
    <div class="buttons"><asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" /></div>
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
