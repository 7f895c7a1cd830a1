<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BasicInfoManagement.aspx.cs" Inherits="Administration_BasicInfoManagement" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1"><a class="selectli1" href="#"><asp:Label ID="lblBasicInfo" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag2" runat="server"><a href="CustomAttrManagement.aspx"><asp:Label ID="lblCustomAttribute" runat="server"></asp:Label></a></li>
                    <li id="tag3" runat="server"><a href="FileTypeManagement.aspx"><asp:Label ID="lblFileType" runat="server"></asp:Label></a></li>
                    <li id="tag4"><a href="PersonalSettings.aspx"><asp:Label ID="lblPersonalSettings" runat="server"></asp:Label></a></li>
                    <li id="tag5" runat="server"><a href="PublicSettings.aspx"><asp:Label ID="lblPublicSettings" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <h3><asp:Label ID="lblItem" runat="server"></asp:Label></h3>
                <ul>
                    <li><a id="aCustomerType" runat="server"><asp:Label ID="lblCustomerType" runat="server"></asp:Label></a></li>
                    <li><a id="aCustomerRating" runat="server"><asp:Label ID="lblCustomerRating" runat="server"></asp:Label></a></li>
                    <li><a id="aSupplierType" runat="server"><asp:Label ID="lblSupplierType" runat="server"></asp:Label></a></li>
                    <li><a id="aIndustryClass" runat="server"><asp:Label ID="lblIndustryClass" runat="server"></asp:Label></a></li>
                    <li><a id="aInvoiceType" runat="server"><asp:Label ID="lblInvoiceType" runat="server"></asp:Label></a></li>
                    <li><a id="aCompanyType" runat="server"><asp:Label ID="lblCompanyType" runat="server"></asp:Label></a></li>
                    <li><a id="aActivitiesBy" runat="server"><asp:Label ID="lblActivitiesBy" runat="server"></asp:Label></a></li>
                    <li><a id="aEventTopic" runat="server"><asp:Label ID="lblEventTopic" runat="server"></asp:Label></a></li>
                    <li><a id="aEventLocation" runat="server"><asp:Label ID="lblEventLocation" runat="server"></asp:Label></a></li>
                    <li><a id="aActivitiesEffect" runat="server"><asp:Label ID="lblActivitiesEffect" runat="server"></asp:Label></a></li>
                    <li><a id="aProductCategory" runat="server"><asp:Label ID="lblProductCategory" runat="server"></asp:Label></a></li>
                    <li><a id="aUnit" runat="server"><asp:Label ID="lblUnit" runat="server"></asp:Label></a></li>
                    <li><a id="aSize" runat="server"><asp:Label ID="lblSize" runat="server"></asp:Label></a></li>
                    <li><a id="aCurrency" runat="server"><asp:Label ID="lblCurrency" runat="server"></asp:Label></a></li>
                    <li><a id="aIncomeCategory" runat="server"><asp:Label ID="lblIncomeCategory" runat="server"></asp:Label></a></li>
                    <li><a id="aExpenditureCategory" runat="server"><asp:Label ID="lblExpenditureCategory" runat="server"></asp:Label></a></li>
                    <li><a id="aIncomeAbstract" runat="server"><asp:Label ID="lblIncomeAbstract" runat="server"></asp:Label></a></li>
                    <li><a id="aExpenditureAbstract" runat="server"><asp:Label ID="lblExpenditureAbstract" runat="server"></asp:Label></a></li>
                    <li><a id="aEducation" runat="server"><asp:Label ID="lblEducation" runat="server"></asp:Label></a></li>
                    <li><a id="aMaritalStatus" runat="server"><asp:Label ID="lblMaritalStatus" runat="server"></asp:Label></a></li>
                    <li><a id="aPoliticalAffiliation" runat="server"><asp:Label ID="lblPoliticalAffiliation" runat="server"></asp:Label></a></li>
                    <li><a id="aTitle" runat="server"><asp:Label ID="lblTitle" runat="server"></asp:Label></a></li>
                    <li><a id="aPosition" runat="server"><asp:Label ID="lblPosition" runat="server"></asp:Label></a></li>
                    <li><a id="aVehicleType" runat="server"><asp:Label ID="lblVehicleType" runat="server"></asp:Label></a></li>
                    <li><a id="aVehicleModel" runat="server"><asp:Label ID="lblVehicleModel" runat="server"></asp:Label></a></li>
                    <li><a id="aVehicleColor" runat="server"><asp:Label ID="lblVehicleColor" runat="server"></asp:Label></a></li>
                    <li><a id="aMaintenanceType" runat="server"><asp:Label ID="lblMaintenanceType" runat="server"></asp:Label></a></li>
                    <li><a id="aFixedAssetClassification" runat="server"><asp:Label ID="lblFixedAssetClassification" runat="server"></asp:Label></a></li>
                    <li><a id="aIncreasingMode" runat="server"><asp:Label ID="lblIncreasingMode" runat="server"></asp:Label></a></li>
                    <li><a id="aOfficeSuppliesCategory" runat="server"><asp:Label ID="lblOfficeSuppliesCategory" runat="server"></asp:Label></a></li>
                    <li><a id="aNoticeType" runat="server"><asp:Label ID="lblNoticeType" runat="server"></asp:Label></a></li>
                    <li><a id="aResourceCategory" runat="server"><asp:Label ID="lblResourceCategory" runat="server"></asp:Label></a></li>
                    <li><a id="aPersonnelStatus" runat="server"><asp:Label ID="lblPersonnelStatus" runat="server"></asp:Label></a></li>
                    <li><a id="aPersonnelLevel" runat="server"><asp:Label ID="lblPersonnelLevel" runat="server"></asp:Label></a></li>
                    <li><a id="aPersonnelType" runat="server"><asp:Label ID="lblPersonnelType" runat="server"></asp:Label></a></li>
                    <li><a id="aResumeSource" runat="server"><asp:Label ID="lblResumeSource" runat="server"></asp:Label></a></li>
                    <li><a id="aEthnic" runat="server"><asp:Label ID="lblEthnic" runat="server"></asp:Label></a></li>
                    <li><a id="aCredentialType" runat="server"><asp:Label ID="lblCredentialType" runat="server"></asp:Label></a></li>
                    <li><a id="aTechnicalTitle" runat="server"><asp:Label ID="lblTechnicalTitle" runat="server"></asp:Label></a></li>
                    <li><a id="aProficiency" runat="server"><asp:Label ID="lblProficiency" runat="server"></asp:Label></a></li>
                    <li><a id="aMotherTongue1" runat="server"><asp:Label ID="lblMotherTongue1" runat="server"></asp:Label></a></li>
                    <li><a id="aMotherTongue2" runat="server"><asp:Label ID="lblMotherTongue2" runat="server"></asp:Label></a></li>
                    <li><a id="aForeignLanguage" runat="server"><asp:Label ID="lblForeignLanguage" runat="server"></asp:Label></a></li>
                    <li><a id="aCertificate" runat="server"><asp:Label ID="lblCertificate" runat="server"></asp:Label></a></li>
                    <li><a id="aDesiredTypeEmployment" runat="server"><asp:Label ID="lblDesiredTypeEmployment" runat="server"></asp:Label></a></li>
                    <li><a id="aExpectedSalary" runat="server"><asp:Label ID="lblExpectedSalary" runat="server"></asp:Label></a></li>
                    <li><a id="aAssessmentScore" runat="server"><asp:Label ID="lblAssessmentScore" runat="server"></asp:Label></a></li>
                    <li><a id="aInterviewWay" runat="server"><asp:Label ID="lblInterviewWay" runat="server"></asp:Label></a></li>
                    <li><a id="aTrialDecision" runat="server"><asp:Label ID="lblTrialDecision" runat="server"></asp:Label></a></li>
                </ul>
            </div>
        </div>
    </form>
</body>
</html>
