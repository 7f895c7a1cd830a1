<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MailEdit.aspx.cs" Inherits="PersonalOffice_MailEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <style type="text/css">.hidden { display: none; }</style>
    <script type="text/javascript" src="../Scripts/personaloffice.js"></script>
</head>
<body onload="findattachment()">
    <form id="form1" runat="server">
    <div class="buttons">
        <input type="button" id="btnSend" runat="server" onclick="SendConfirm()" />
        <asp:Button ID="btnSaveDraft" runat="server" OnClick="btnSaveDraft_Click" CausesValidation="false" />
        <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" CausesValidation="false" />
        <asp:Button ID="btnSendTrue" runat="server" OnClick="btnSendTrue_Click" />
    </div>
    <div class="hidden">
        <input type="hidden" id="hidTitle" runat="server" />
        <input type="hidden" id="hidMessage" runat="server" />
        <input type="hidden" id="hidYes" runat="server" />
        <input type="hidden" id="hidNo" runat="server" />
        <input type="hidden" id="hidSender" runat="server" />
        <asp:TextBox ID="hidMailID" runat="server"></asp:TextBox>
        <asp:TextBox ID="hidYearMonth" runat="server"></asp:TextBox>
        <asp:TextBox ID="hidFileSize" runat="server"></asp:TextBox>
        <asp:TextBox ID="txtAddressee" runat="server"></asp:TextBox>
        <asp:TextBox ID="txtCc" runat="server"></asp:TextBox>
        <asp:TextBox ID="txtBcc" runat="server"></asp:TextBox>
        <asp:CheckBox ID="chkCc" runat="server" />
        <asp:CheckBox ID="chkBcc" runat="server" />
    </div>
    <table>
        <tr>
            <td><a href="javascript:ShowSelect('1')"><asp:Label ID="lblAddressee" runat="server"></asp:Label></a></td>
            <td><asp:TextBox ID="txtToMember" runat="server" ReadOnly="true" Width="500"></asp:TextBox>
                <asp:RequiredFieldValidator ID="valrAddressee" runat="server" ControlToValidate="txtAddressee" Display="Dynamic"></asp:RequiredFieldValidator>
                <a href="javascript:ShowCc(true)"><asp:Label ID="lblAddCc" runat="server"></asp:Label></a>
                <a href="javascript:ShowBcc(true)"><asp:Label ID="lblAddBcc" runat="server"></asp:Label></a></td>
        </tr>
        <tr id="trCc" style="display:none">
            <td><a href="javascript:ShowSelect('2')"><asp:Label ID="lblCc" runat="server"></asp:Label></a></td>
            <td><asp:TextBox ID="txtCcMember" runat="server" ReadOnly="true" Width="500"></asp:TextBox>
                <a href="javascript:ShowCc(false)"><asp:Label ID="lblHidCc" runat="server"></asp:Label></a></td>
        </tr>
        <tr id="trBcc" style="display:none">
            <td><a href="javascript:ShowSelect('3')"><asp:Label ID="lblBcc" runat="server"></asp:Label></a></td>
            <td><asp:TextBox ID="txtBccMember" runat="server" ReadOnly="true" Width="500"></asp:TextBox>
                <a href="javascript:ShowBcc(false)"><asp:Label ID="lblHidBcc" runat="server"></asp:Label></a></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblTopic" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtTopic" runat="server" Width="500"></asp:TextBox>
                <asp:RequiredFieldValidator ID="valrTopic" runat="server" ControlToValidate="txtTopic" Display="Dynamic"></asp:RequiredFieldValidator>
                <asp:CheckBox ID="chkUrgent" runat="server" /> <asp:CheckBox ID="chkImportant" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblAttachment" runat="server"></asp:Label></td>
            <td><div id="divAttachment"></div>
                <input type="file" id="fileAttachment" />
                <a href="javascript:UploadAttachment()"><asp:Label ID="lblUpload" runat="server"></asp:Label></a>
                <a href="javascript:CancelUpload()"><asp:Label ID="lblCancelUpload" runat="server"></asp:Label></a></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblBody" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtBody" runat="server" TextMode="MultiLine" Rows="15" Width="600"></asp:TextBox></td>
        </tr>
    </table>
    <div id="divSelectAll" style="display:none">
        <div id="divSelect1" class="select">
            <asp:Label ID="lblSelectStaff" runat="server"></asp:Label> / <asp:Label ID="lblSelectByDepartment" runat="server"></asp:Label>
            <asp:TreeView ID="tvwDepartment" runat="server" ShowCheckBoxes="All"></asp:TreeView>
            <asp:Label ID="lblSelectGroup" runat="server"></asp:Label>
            <asp:GridView ID="gridviewWorkgroup" runat="server" AutoGenerateColumns="false" OnRowDataBound="gridviewWorkgroup_RowDataBound"></asp:GridView>
            <asp:Label ID="lblWorkgroupNotFound" runat="server"></asp:Label>
            <input type="button" id="btnOK" runat="server" onclick="HideSelect('')" />
        </div>
        <div id="divSelect2" class="select">
            <asp:Label ID="lblSelectStaff2" runat="server"></asp:Label> / <asp:Label ID="lblSelectByDepartment2" runat="server"></asp:Label>
            <asp:TreeView ID="tvwDepartment2" runat="server" ShowCheckBoxes="All"></asp:TreeView>
            <asp:Label ID="lblSelectGroup2" runat="server"></asp:Label>
            <asp:GridView ID="gridviewWorkgroup2" runat="server" AutoGenerateColumns="false" OnRowDataBound="gridviewWorkgroup2_RowDataBound"></asp:GridView>
            <asp:Label ID="lblWorkgroupNotFound2" runat="server"></asp:Label>
            <input type="button" id="btnOK2" runat="server" onclick="HideSelect('2')" />
        </div>
        <div id="divSelect3" class="select">
            <asp:Label ID="lblSelectStaff3" runat="server"></asp:Label> / <asp:Label ID="lblSelectByDepartment3" runat="server"></asp:Label>
            <asp:TreeView ID="tvwDepartment3" runat="server" ShowCheckBoxes="All"></asp:TreeView>
            <asp:Label ID="lblSelectGroup3" runat="server"></asp:Label>
            <asp:GridView ID="gridviewWorkgroup3" runat="server" AutoGenerateColumns="false" OnRowDataBound="gridviewWorkgroup3_RowDataBound"></asp:GridView>
            <asp:Label ID="lblWorkgroupNotFound3" runat="server"></asp:Label>
            <input type="button" id="btnOK3" runat="server" onclick="HideSelect('3')" />
        </div>
    </div>
    </form>
</body>
</html>
