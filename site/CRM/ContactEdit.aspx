<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ContactEdit.aspx.cs" Inherits="CRM_ContactEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/crm.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <h2><asp:Label ID="lblContactInfoEdit" runat="server"></asp:Label>
            <asp:HiddenField ID="hidContactID" runat="server" />
            <asp:HiddenField ID="hidCustomerID" runat="server" />
            <asp:HiddenField ID="hidAddressID" runat="server" />
            <asp:HiddenField ID="hidContactInfoID" runat="server" />
            <asp:HiddenField ID="hidTitle" runat="server" />
            <asp:HiddenField ID="hidMessage" runat="server" />
            <asp:HiddenField ID="hidYes" runat="server" />
            <asp:HiddenField ID="hidNo" runat="server" />
        </h2>
        <cc1:TabContainer ID="TabContainer1" runat="server" ActiveTabIndex="0">
            <cc1:TabPanel ID="tpBasicInfo" runat="server">
                <ContentTemplate>
                    <table>
                        <tr><td><asp:Label ID="lblContactName" runat="server"></asp:Label></td><td><asp:TextBox ID="txtContactName" runat="server" MaxLength="50"></asp:TextBox><asp:RequiredFieldValidator ID="valrContactName" runat="server" ControlToValidate="txtContactName" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
                        <tr><td><asp:Label ID="lblContactForeignName" runat="server"></asp:Label></td><td><asp:TextBox ID="txtContactForeignName" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblBelongsTo" runat="server"></asp:Label></td><td><asp:Label ID="lblBelongsToValue" runat="server"></asp:Label></td></tr>
                        <tr><td><asp:Label ID="lblGender" runat="server"></asp:Label></td><td><asp:DropDownList ID="dropGender" runat="server"></asp:DropDownList> <asp:CheckBox ID="chkActive" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblDepartment" runat="server"></asp:Label></td><td><asp:TextBox ID="txtDepartment" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblPosition" runat="server"></asp:Label></td><td><asp:TextBox ID="txtPosition" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblOfficePhone" runat="server"></asp:Label></td><td><asp:TextBox ID="txtOfficePhone" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblFax" runat="server"></asp:Label></td><td><asp:TextBox ID="txtFax" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblMobileTelephone" runat="server"></asp:Label></td><td><asp:TextBox ID="txtMobileTelephone" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblEmail" runat="server"></asp:Label></td><td><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblIM" runat="server"></asp:Label></td><td><asp:TextBox ID="txtIM" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblRemark" runat="server"></asp:Label></td><td><asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
                    </table>
                </ContentTemplate>
            </cc1:TabPanel>
            <cc1:TabPanel ID="tpPersonalInfo" runat="server">
                <ContentTemplate>
                    <table>
                        <tr><td><asp:Label ID="lblHomePhone" runat="server"></asp:Label></td><td><asp:TextBox ID="txtHomePhone" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblBirthday" runat="server"></asp:Label></td><td><asp:TextBox ID="txtBirthday" runat="server"></asp:TextBox><ajaxToolkit:CalendarExtender ID="CalendarExtenderBirthday" runat="server" TargetControlID="txtBirthday" Format="yyyy/MM/dd"></ajaxToolkit:CalendarExtender></td></tr>
                        <tr><td><asp:Label ID="lblMicroblog" runat="server"></asp:Label></td><td><asp:TextBox ID="txtMicroblog" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblAddress" runat="server"></asp:Label></td><td><asp:TextBox ID="txtAddressLine" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblForeignAddress" runat="server"></asp:Label></td><td><asp:TextBox ID="txtForeignAddressLine" runat="server"></asp:TextBox></td></tr>
                    </table>
                </ContentTemplate>
            </cc1:TabPanel>
            <cc1:TabPanel ID="tpCustomAttribute" runat="server">
                <ContentTemplate>
                    <table>
                        <tr><td><asp:Label ID="lblCustom1" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom1" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblCustom2" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom2" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblCustom3" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom3" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblCustom4" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom4" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblCustom5" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom5" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblCustom6" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom6" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblCustom7" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom7" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblCustom8" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom8" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblCustom9" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom9" runat="server"></asp:TextBox></td></tr>
                        <tr><td><asp:Label ID="lblCustom10" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom10" runat="server"></asp:TextBox></td></tr>
                    </table>
                </ContentTemplate>
            </cc1:TabPanel>
        </cc1:TabContainer>
        <div class="buttons">
            <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
            <input type="button" value="" id="btnDelete" runat="server" />
            <asp:Button ID="btnDeleteTrue" runat="server" CausesValidation="false" OnClick="btnDelete_Click" />
            <asp:Button ID="btnReturn" runat="server" CausesValidation="false" OnClick="btnReturn_Click" />
        </div>
    </div>
    </form>
</body>
</html>
