<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserInfo.aspx.cs" Inherits="Administration_UserInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administration.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:HiddenField ID="hidTitle" runat="server"></asp:HiddenField>
    <asp:HiddenField ID="hidMessage" runat="server"></asp:HiddenField>
    <asp:HiddenField ID="hidYes" runat="server"></asp:HiddenField>
    <asp:HiddenField ID="hidNo" runat="server"></asp:HiddenField>
    <asp:Label ID="lblUserInfo" runat="server"></asp:Label>
    <asp:Label ID="lblUserAccount" runat="server"></asp:Label>
    <asp:Label ID="lblUserName" runat="server"></asp:Label>
    <asp:Label ID="lblForeignName" runat="server"></asp:Label>
    <asp:Label ID="lblGender" runat="server"></asp:Label>
    <asp:Label ID="lblDepartment" runat="server"></asp:Label>
    <asp:Label ID="lblEndUserRole" runat="server"></asp:Label>
    <asp:Label ID="lblAddressLine" runat="server"></asp:Label>
    <asp:Label ID="lblForeignAddressLine" runat="server"></asp:Label>
    <asp:Label ID="lblCity" runat="server"></asp:Label>
    <asp:Label ID="lblState" runat="server"></asp:Label>
    <asp:Label ID="lblCountry" runat="server"></asp:Label>
    <asp:Label ID="lblPostalCode" runat="server"></asp:Label>
    <asp:Label ID="lblPhone" runat="server"></asp:Label>
    <asp:Label ID="lblMobileTelephone" runat="server"></asp:Label>
    <asp:Label ID="lblFax" runat="server"></asp:Label>
    <asp:Label ID="lblEmail" runat="server"></asp:Label>
    <asp:Label ID="lblIM" runat="server"></asp:Label>
    <asp:Label ID="lblMicroblog" runat="server"></asp:Label>
    <asp:Label ID="lblEndUserStatus" runat="server"></asp:Label>
    <asp:Button ID="btnEdit" runat="server" OnClick="btnEdit_Click"></asp:Button>
    <input type="button" id="btnDelete" runat="server" onclick="presentConfirm('btnDeleteTrue')" />
    <asp:Button ID="btnDeleteTrue" runat="server" OnClick="btnDelete_Click"></asp:Button>
    <asp:Button ID="btnModifyUserPersonalSetting" runat="server" OnClick="btnModifyUserPersonalSetting_Click"></asp:Button>
    <asp:HiddenField ID="hidUserID" runat="server"></asp:HiddenField>
    <asp:Label ID="lblEndUserRoleValue" runat="server"></asp:Label>
    <asp:Image ID="imgAvatar" runat="server"></asp:Image>
    <asp:Label ID="lblUserAccountValue" runat="server"></asp:Label>
    <asp:Label ID="lblUserNameValue" runat="server"></asp:Label>
    <asp:Label ID="lblForeignNameValue" runat="server"></asp:Label>
    <asp:Label ID="lblGenderValue" runat="server"></asp:Label>
    <asp:Label ID="lblDepartmentValue" runat="server"></asp:Label>
    <asp:Label ID="lblAddressLineValue" runat="server"></asp:Label>
    <asp:Label ID="lblForeignAddressLineValue" runat="server"></asp:Label>
    <asp:Label ID="lblCityValue" runat="server"></asp:Label>
    <asp:Label ID="lblStateValue" runat="server"></asp:Label>
    <asp:Label ID="lblCountryValue" runat="server"></asp:Label>
    <asp:Label ID="lblPostalCodeValue" runat="server"></asp:Label>
    <asp:Label ID="lblPhoneValue" runat="server"></asp:Label>
    <asp:Label ID="lblMobileTelephoneValue" runat="server"></asp:Label>
    <asp:Label ID="lblFaxValue" runat="server"></asp:Label>
    <asp:Label ID="lblEmailValue" runat="server"></asp:Label>
    <asp:Label ID="lblIMValue" runat="server"></asp:Label>
    <asp:Label ID="lblMicroblogValue" runat="server"></asp:Label>
    <asp:Label ID="lblEndUserStatusValue" runat="server"></asp:Label>
    </form>
</body>
</html>
