<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AffairEdit.aspx.cs" Inherits="PersonalOffice_AffairEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/personaloffice.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:HiddenField ID="hidTitle" runat="server" />
    <asp:HiddenField ID="hidMessage" runat="server" />
    <asp:HiddenField ID="hidYes" runat="server" />
    <asp:HiddenField ID="hidNo" runat="server" />
    <asp:HiddenField ID="hidAffairID" runat="server" />
    <asp:HiddenField ID="hidAffairsName" runat="server" />
    <asp:HiddenField ID="hidCreator" runat="server" />
    <asp:HiddenField ID="hidCreatTime" runat="server" />
    <h3><asp:Label ID="lblAffairEditTitle" runat="server"></asp:Label></h3>
    <table>
        <tr>
            <td><asp:Label ID="lblAffairsName" runat="server"></asp:Label></td>
            <td>
                <asp:TextBox ID="txtAffairsName" runat="server" MaxLength="100"></asp:TextBox><asp:Label ID="lblAffairsNameValue" runat="server"></asp:Label>
                <span id="redstar" runat="server">*</span>
                <asp:RequiredFieldValidator ID="valrAffairsName" runat="server" ControlToValidate="txtAffairsName" Display="Dynamic"></asp:RequiredFieldValidator>
            </td>
        </tr>
        <tr>
            <td><asp:Label ID="lblAffairsContent" runat="server"></asp:Label></td>
            <td>
                <asp:TextBox ID="txtAffairsContent" runat="server" TextMode="MultiLine" Rows="4"></asp:TextBox><asp:Label ID="lblAffairsContentValue" runat="server"></asp:Label>
                <asp:RegularExpressionValidator ID="valeAffairsContent" runat="server" ControlToValidate="txtAffairsContent" ValidationExpression="^[\s\S]{0,500}$" Display="Dynamic"></asp:RegularExpressionValidator>
            </td>
        </tr>
        <tr>
            <td><asp:Label ID="lblStartDate" runat="server"></asp:Label></td>
            <td>
                <asp:TextBox ID="txtStartDate" runat="server"></asp:TextBox><asp:Label ID="lblStartDateValue" runat="server"></asp:Label>
                <ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtStartDate"></ajaxToolkit:CalendarExtender>
                <asp:DropDownList ID="dropHour" runat="server"></asp:DropDownList><asp:Label ID="lblHour" runat="server"></asp:Label>
                <asp:DropDownList ID="dropMinute" runat="server"></asp:DropDownList><asp:Label ID="lblMinute" runat="server"></asp:Label>
            </td>
        </tr>
        <tr>
            <td><asp:Label ID="lblEndDate" runat="server"></asp:Label></td>
            <td>
                <asp:TextBox ID="txtEndDate" runat="server"></asp:TextBox><asp:Label ID="lblEndDateValue" runat="server"></asp:Label>
                <ajaxToolkit:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="txtEndDate"></ajaxToolkit:CalendarExtender>
                <asp:DropDownList ID="dropHour2" runat="server"></asp:DropDownList><asp:Label ID="lblHour2" runat="server"></asp:Label>
                <asp:DropDownList ID="dropMinute2" runat="server"></asp:DropDownList><asp:Label ID="lblMinute2" runat="server"></asp:Label>
            </td>
        </tr>
        <tr>
            <td></td>
            <td><asp:CheckBox ID="chkImportant" runat="server" /> <asp:CheckBox ID="chkUrgent" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblResponsible" runat="server"></asp:Label></td>
            <td>
                <asp:ListBox ID="lstUser" runat="server" SelectionMode="Multiple" Rows="5"></asp:ListBox>
                <asp:Label ID="lblResponsibleValue" runat="server"></asp:Label>
                <asp:Button ID="btnSelect" runat="server" CausesValidation="false" OnClick="btnSelect_Click" OnClientClick="AffairSelectUsers(); return false;" />
                <asp:Button ID="btnRemove" runat="server" CausesValidation="false" OnClick="btnRemove_Click" />
                <asp:CustomValidator ID="valxUser" runat="server" OnServerValidate="IsUserFound" Display="Dynamic"></asp:CustomValidator>
            </td>
        </tr>
        <tr>
            <td><asp:Label ID="lblCreator" runat="server"></asp:Label></td>
            <td><asp:Label ID="lblCreatorValue" runat="server"></asp:Label></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblCloseBy" runat="server"></asp:Label></td>
            <td><asp:Label ID="lblCloseByValue" runat="server"></asp:Label></td>
        </tr>
    </table>
    <asp:Panel ID="pnlUserList" runat="server">
        <div id="divUserList" style="display:none">
            <asp:Label ID="lblSelectStaff" runat="server"></asp:Label> <asp:Label ID="lblSelectByDepartment" runat="server"></asp:Label>
            <asp:TreeView ID="tvwDepartment" runat="server"></asp:TreeView>
            <asp:Button ID="btnOK" runat="server" CausesValidation="false" OnClick="btnOk_Click" />
        </div>
    </asp:Panel>
    <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
    <asp:Button ID="btnSetCompleted" runat="server" CausesValidation="false" OnClick="btnSetCompleted_Click" />
    <asp:Button ID="btnReopen" runat="server" CausesValidation="false" OnClick="btnReopen_Click" />
    <input type="button" id="btnDelete" runat="server" onclick="AffairDelete()" />
    <asp:Button ID="btnDeleteTrue" runat="server" CausesValidation="false" OnClick="btnDelete_Click" />
    </form>
</body>
</html>
