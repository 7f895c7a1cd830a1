<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CRM_CustomerMerger.aspx.cs.cs" Inherits="CRM_CustomerMerger" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/crm.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div id="container">
        <h2><asp:Label ID="lblCustomerMergerTitle" runat="server"></asp:Label></h2>
        <asp:HiddenField ID="hidCustomerID" runat="server" />
        <asp:HiddenField ID="hidType" runat="server" />
        <asp:HiddenField ID="hidMergerCustomerID" runat="server" />
        <asp:HiddenField ID="hidTitle" runat="server" />
        <asp:HiddenField ID="hidMessage" runat="server" />
        <asp:HiddenField ID="hidYes" runat="server" />
        <asp:HiddenField ID="hidNo" runat="server" />
        <p>
            <asp:Label ID="lblCustomer" runat="server"></asp:Label>
            <asp:DropDownList ID="dropCustomer" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropCustomer_SelectedIndexChanged"></asp:DropDownList>
        </p>
        <table>
            <tr>
                <th></th>
                <th><asp:Label ID="lblCurrentCustomer" runat="server"></asp:Label></th>
                <th><asp:Label ID="lblCustomerCanCombined" runat="server"></asp:Label></th>
            </tr>
                <tr>
                    <td><asp:Label ID="lblIdentity" runat="server"></asp:Label></td>
                    <td><asp:CheckBox ID="chkCustomer1" runat="server" Enabled="false" /> <asp:CheckBox ID="chkSupplier1" runat="server" Enabled="false" /></td>
                    <td><asp:CheckBox ID="chkCustomer2" runat="server" Enabled="false" /> <asp:CheckBox ID="chkSupplier2" runat="server" Enabled="false" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCustomerCode" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCustomerCodeValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCustomerCodeValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCustomerName" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCustomerNameValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCustomerNameValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblNameAbbreviation" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblNameAbbreviationValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblNameAbbreviationValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCustomerType" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCustomerTypeValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCustomerTypeValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCustomerClass" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCustomerClassValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCustomerClassValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSupplierType" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblSupplierTypeValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblSupplierTypeValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCustomerNature" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCustomerNatureValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCustomerNatureValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblIndustry" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblIndustryValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblIndustryValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCompanyType" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCompanyTypeValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCompanyTypeValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblPhone" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblPhoneValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblPhoneValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFax" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblFaxValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblFaxValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblWebsite" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblWebsiteValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblWebsiteValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblAddressLine" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblAddressLineValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblAddressLineValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCity" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCityValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCityValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblState" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblStateValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblStateValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCountry" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCountryValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCountryValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblPayerName" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblPayerNameValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblPayerNameValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblTaxpayerID" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblTaxpayerIDValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblTaxpayerIDValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblBusinesslicense" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblBusinesslicenseValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblBusinesslicenseValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblDepositBank" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblDepositBankValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblDepositBankValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblAccountNumber" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblAccountNumberValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblAccountNumberValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblRegisteredCapital" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblRegisteredCapitalValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblRegisteredCapitalValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblLegalRepresentative" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblLegalRepresentativeValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblLegalRepresentativeValue2" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblBusiness" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblBusinessValue1" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblBusinessValue2" runat="server"></asp:Label></td>
                </tr>
        </table>
        <p>
            <asp:Label ID="lblMergeRule" runat="server"></asp:Label><br />
            <asp:Label ID="lblMergeRule1" runat="server"></asp:Label><br />
            <asp:Label ID="lblMergeRule2" runat="server"></asp:Label>
        </p>
        <div class="buttons">
            <input type="button" id="btnMerger" runat="server" class="regular" />
            <asp:Button ID="btnMergerTrue" runat="server" style="display:none" OnClick="btnMergerTrue_Click" />
            <asp:Button ID="btnReturn" runat="server" CssClass="regular" OnClick="btnReturn_Click" />
        </div>
    </div>
    </form>
</body>
</html>
