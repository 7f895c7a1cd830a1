<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CompanyInfo.aspx.cs" Inherits="Administration_CompanyInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administration.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:Label ID="lblCompanyName" runat="server"></asp:Label>
    <asp:Label ID="lblCompanyForeignName" runat="server"></asp:Label>
    <asp:Label ID="lblAddressLine" runat="server"></asp:Label>
    <asp:Label ID="lblForeignAddressLine" runat="server"></asp:Label>
    <asp:Label ID="lblCity" runat="server"></asp:Label>
    <asp:Label ID="lblState" runat="server"></asp:Label>
    <asp:Label ID="lblCountry" runat="server"></asp:Label>
    <asp:Label ID="lblPostalCode" runat="server"></asp:Label>
    <asp:Label ID="lblPhone" runat="server"></asp:Label>
    <asp:Label ID="lblFax" runat="server"></asp:Label>
    <asp:Label ID="lblTaxpayerID" runat="server"></asp:Label>
    <asp:Label ID="lblDepositBank" runat="server"></asp:Label>
    <asp:Label ID="lblAccountNumber" runat="server"></asp:Label>
    <asp:Label ID="lblWebsite" runat="server"></asp:Label>
    <asp:Label ID="lblEMail" runat="server"></asp:Label>
    <asp:Label ID="lblCompanyName2" runat="server"></asp:Label>
    <asp:Label ID="lblCompanyForeignName2" runat="server"></asp:Label>
    <asp:Label ID="lblAddressLine2" runat="server"></asp:Label>
    <asp:Label ID="lblForeignAddressLine2" runat="server"></asp:Label>
    <asp:Label ID="lblCity2" runat="server"></asp:Label>
    <asp:Label ID="lblState2" runat="server"></asp:Label>
    <asp:Label ID="lblCountry2" runat="server"></asp:Label>
    <asp:Label ID="lblPostalCode2" runat="server"></asp:Label>
    <asp:Label ID="lblPhone2" runat="server"></asp:Label>
    <asp:Label ID="lblFax2" runat="server"></asp:Label>
    <asp:Label ID="lblTaxpayerID2" runat="server"></asp:Label>
    <asp:Label ID="lblDepositBank2" runat="server"></asp:Label>
    <asp:Label ID="lblAccountNumber2" runat="server"></asp:Label>
    <asp:Label ID="lblWebsite2" runat="server"></asp:Label>
    <asp:Label ID="lblEMail2" runat="server"></asp:Label>
    <asp:Label ID="lblNewCompany" runat="server"></asp:Label>
    <asp:RequiredFieldValidator ID="valrCompanyName" runat="server" ControlToValidate="txtCompanyName" Display="Dynamic"></asp:RequiredFieldValidator>
    <asp:RegularExpressionValidator ID="valeEMail" runat="server" ControlToValidate="txtEMail" Display="Dynamic" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator>
    <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click"></asp:Button>
    <asp:Button ID="btnReturn" runat="server" OnClick="btnReturn_Click"></asp:Button>
    <asp:Label ID="lblCompanyInfo" runat="server"></asp:Label>
    <asp:Label ID="lblSubsidiaryManagement" runat="server"></asp:Label>
    <asp:Label ID="lblDepartmentalManagement" runat="server"></asp:Label>
    <asp:Label ID="lblUserManagement" runat="server"></asp:Label>
    <asp:Label ID="lblRolesPermissions" runat="server"></asp:Label>
    <asp:Label ID="lblCompanyInfo2" runat="server"></asp:Label>
    <asp:Label ID="lblCompanyInfoEdit" runat="server"></asp:Label>
    <div id="divButtons" runat="server"></div>
    <li id="tag2" runat="server"></li>
    <li id="tag3" runat="server"></li>
    <li id="tag4" runat="server"></li>
    <li id="tag5" runat="server"></li>
    <asp:Label ID="lblCompanyNameValue" runat="server"></asp:Label>
    <asp:Label ID="lblCompanyForeignNameValue" runat="server"></asp:Label>
    <asp:Label ID="lblAddressLineValue" runat="server"></asp:Label>
    <asp:Label ID="lblForeignAddressLineValue" runat="server"></asp:Label>
    <asp:Label ID="lblCityValue" runat="server"></asp:Label>
    <asp:Label ID="lblStateValue" runat="server"></asp:Label>
    <asp:Label ID="lblCountryValue" runat="server"></asp:Label>
    <asp:Label ID="lblPostalCodeValue" runat="server"></asp:Label>
    <asp:Label ID="lblPhoneValue" runat="server"></asp:Label>
    <asp:Label ID="lblFaxValue" runat="server"></asp:Label>
    <asp:Label ID="lblTaxpayerIDValue" runat="server"></asp:Label>
    <asp:Label ID="lblDepositBankValue" runat="server"></asp:Label>
    <asp:Label ID="lblAccountNumberValue" runat="server"></asp:Label>
    <asp:Label ID="lblWebsiteValue" runat="server"></asp:Label>
    <asp:Label ID="lblEmailValue" runat="server"></asp:Label>
    <asp:TextBox ID="txtCompanyCode" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtCompanyName" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtCompanyForeignName" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtAddressID" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtAddressLine" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtForeignAddressLine" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtCity" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtState" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtCountry" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtPostalCode" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtPhone" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtFax" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtTaxpayerID" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtDepositBank" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtAccountNumber" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtWebsite" runat="server"></asp:TextBox>
    <asp:TextBox ID="txtEMail" runat="server"></asp:TextBox>
    <asp:HyperLink ID="lnkEdit" runat="server" NavigateUrl="javascript:switchTag('tag1','mrc2')"><asp:Label ID="lblEdit" runat="server"></asp:Label></asp:HyperLink>
    <asp:HyperLink ID="lnkAdd" runat="server" NavigateUrl="javascript:switchTag('tag1','mrc2')"><asp:Label ID="lblNew" runat="server"></asp:Label></asp:HyperLink>
    </form>
</body>
</html>
