<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="left.aspx.cs" Inherits="Left" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="Scripts/functions.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div id="divMenu">
        <h1><asp:Label ID="lblNavigation" runat="server"></asp:Label></h1>
        <h2 id="h2PO" runat="server"><asp:Label ID="lblIndividualOfficial" runat="server"></asp:Label></h2>
        <ul id="ulPO" runat="server">
            <li id="li101" runat="server"><a href="PersonalOffice/InternalMail.aspx" target="desktopFrame"><asp:Label ID="lblInternalMail" runat="server"></asp:Label></a></li>
            <li><a href="PersonalOffice/MessageReceivedList.aspx" target="desktopFrame"><asp:Label ID="lblShortMessage" runat="server"></asp:Label></a></li>
            <li id="li103" runat="server"><a href="PersonalOffice/Schedule.aspx" target="desktopFrame"><asp:Label ID="lblSchedule" runat="server"></asp:Label></a></li>
            <li id="li104" runat="server"><a href="PersonalOffice/WorkLog.aspx" target="desktopFrame"><asp:Label ID="lblWorkLog" runat="server"></asp:Label></a></li>
            <li id="li105" runat="server"><a href="PersonalOffice/PersonalFileCabinet.aspx" target="desktopFrame"><asp:Label ID="lblFileCabinet" runat="server"></asp:Label></a></li>
        </ul>
        <h2 id="h2DA" runat="server"><asp:Label ID="lblDepartmentAffairs" runat="server"></asp:Label></h2>
        <ul id="ulDA" runat="server">
            <li id="li201" runat="server"><a href="PersonalOffice/DepartmentSchedule.aspx" target="desktopFrame"><asp:Label ID="lblDepartmentSchedule" runat="server"></asp:Label></a></li>
            <li id="li202" runat="server"><a href="PersonalOffice/DepartmentWorkLog.aspx" target="desktopFrame"><asp:Label ID="lblStaffWorkLog" runat="server"></asp:Label></a></li>
            <li id="li203" runat="server"><a href="DepartmentAffair/ResourceManagement.aspx" target="desktopFrame"><asp:Label ID="lblDepartmentResource" runat="server"></asp:Label></a></li>
            <li><a href="DepartmentAffair/ProjectManagement.aspx" target="desktopFrame"><asp:Label ID="lblProjectManagement" runat="server"></asp:Label></a></li>
        </ul>
        <h2 id="h2WF" runat="server"><asp:Label ID="lblWorkflow" runat="server"></asp:Label></h2>
        <ul id="ulWF" runat="server">
            <li id="li301" runat="server"><a href="WorkFlow/FormGroup.aspx" target="desktopFrame"><asp:Label ID="lblWorkflowSettings" runat="server"></asp:Label></a></li>
            <li><a href="WorkFlow/NewWork.aspx" target="desktopFrame"><asp:Label ID="lblNewWork" runat="server"></asp:Label></a></li>
            <li id="li302" runat="server"><a href="WorkFlow/MyWork.aspx" target="desktopFrame"><asp:Label ID="lblWorkManagement" runat="server"></asp:Label></a></li>
        </ul>
        <h2 id="h2AV" runat="server"><asp:Label ID="lblAdministrativeMatter" runat="server"></asp:Label></h2>
        <ul id="ulAV" runat="server">
            <li id="li401" runat="server"><a href="Administrative/OfficeSuppliesManagement.aspx" target="desktopFrame"><asp:Label ID="lblOfficeSupplies" runat="server"></asp:Label></a></li>
            <li id="li402" runat="server"><a href="Administrative/FixedAssetManagement.aspx" target="desktopFrame"><asp:Label ID="lblFixedAssets" runat="server"></asp:Label></a></li>
            <li id="li403" runat="server"><a href="Administrative/MeetingManagement.aspx" target="desktopFrame"><asp:Label ID="lblConferenceManagement" runat="server"></asp:Label></a></li>
            <li id="li404" runat="server"><a href="Administrative/VehicleManagement.aspx" target="desktopFrame"><asp:Label ID="lblVehicleManagement" runat="server"></asp:Label></a></li>
            <li id="li405" runat="server"><a href="Administrative/NoticeManagement.aspx" target="desktopFrame"><asp:Label ID="lblNoticeManagement" runat="server"></asp:Label></a></li>
        </ul>
        <h2 id="h2HR" runat="server"><asp:Label ID="lblHumanResources" runat="server"></asp:Label></h2>
        <ul id="ulHR" runat="server">
            <li id="li501" runat="server"><a href="HR/StaffList.aspx" target="desktopFrame"><asp:Label ID="lblPersonnelFile" runat="server"></asp:Label></a></li>
            <li id="li502" runat="server"><a href="HR/Payroll.aspx" target="desktopFrame"><asp:Label ID="lblSalariesBenefits" runat="server"></asp:Label></a></li>
            <li id="li503" runat="server"><a href="HR/ResumeManagement.aspx" target="desktopFrame"><asp:Label ID="lblTalentPool" runat="server"></asp:Label></a></li>
        </ul>
        <h2 id="h2CR" runat="server"><asp:Label ID="lblCustomerRelationship" runat="server"></asp:Label></h2>
        <ul id="ulCR" runat="server">
            <li id="li601" runat="server"><a href="CRM/CustomerManagement.aspx" target="desktopFrame"><asp:Label ID="lblCustomerManagement" runat="server"></asp:Label></a></li>
            <li id="li602" runat="server"><a href="CRM/ProductManagement.aspx" target="desktopFrame"><asp:Label ID="lblProductManagement" runat="server"></asp:Label></a></li>
            <li id="li603" runat="server"><a href="CRM/BusinessEventList.aspx" target="desktopFrame"><asp:Label ID="lblMarketingManagement" runat="server"></asp:Label></a></li>
            <li id="li604" runat="server"><a href="CRM/BankAccountManagement.aspx" target="desktopFrame"><asp:Label ID="lblFinancialManagement" runat="server"></asp:Label></a></li>
        </ul>
        <ul><li id="li701" runat="server"><h2><asp:Label ID="lblSystemConfiguration" runat="server"></asp:Label></h2><ul>
            <li><a href="Administration/DepartmentalManagement.aspx" target="desktopFrame"><asp:Label ID="lblOrganizationSet" runat="server"></asp:Label></a></li>
            <li><a href="Administration/PublicSettings.aspx" target="desktopFrame"><asp:Label ID="lblSetPublicAffairs" runat="server"></asp:Label></a></li>
            <li><a href="Administration/About.aspx" target="desktopFrame"><asp:Label ID="lblCommunicationSetting" runat="server"></asp:Label></a></li>
        </ul></li></ul>
    </div>
    <div id="divOrganization">
        <h1><asp:Label ID="lblOrganization" runat="server"></asp:Label></h1>
        <div id="divDep" runat="server"></div>
    </div>
    <div id="divSearch">
        <h1><asp:Label ID="lblSearch" runat="server"></asp:Label></h1>
        <asp:Label ID="lblKeyword" runat="server"></asp:Label><asp:TextBox ID="txtKeyword" runat="server"></asp:TextBox>
        <asp:Button ID="btnInquiry" runat="server" OnClick="btnInquiry_Click" />
        <asp:GridView ID="gridviewCommon" runat="server" AutoGenerateColumns="false" AllowPaging="true" ShowHeader="false"
            OnRowDataBound="gridviewCommon_RowDataBound" OnPageIndexChanging="gridviewCommon_PageIndexChanging">
            <PagerTemplate>
                <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>
                <asp:LinkButton ID="lbtnPrev" runat="server" CommandName="Page" CommandArgument="Prev">&lt;</asp:LinkButton>
                <asp:LinkButton ID="lbtnNext" runat="server" CommandName="Page" CommandArgument="Next">&gt;</asp:LinkButton>
            </PagerTemplate>
        </asp:GridView>
        <div id="divNodata" runat="server"><asp:Label ID="lblDataNotFound" runat="server"></asp:Label></div>
    </div>
    </form>
</body>
</html>
