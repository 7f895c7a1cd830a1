<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VehicleMaintenance.aspx.cs" Inherits="Administrative_VehicleMaintenance" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administrative.js"></script>
</head>
<body onload="frmTabContainer_Load_Init()">
    <form id="form1" runat="server">
    <ul>
        <li id="tag1" runat="server"><a href="VehicleManagement.aspx"><asp:Label ID="lblVehicleManagement" runat="server"></asp:Label></a></li>
        <li id="tag2" runat="server"><a href="VehicleApplication.aspx"><asp:Label ID="lblVehicleApplication" runat="server"></asp:Label></a></li>
        <li id="tag3" runat="server"><a href="VehicleMaintenance.aspx"><asp:Label ID="lblVehicleMaintenance" runat="server"></asp:Label></a></li>
    </ul>
        <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
        <ajaxToolkit:TabPanel ID="tpMaintenanceRecordList" runat="server"><ContentTemplate>
            <asp:Label ID="lblQueryConditions" runat="server"></asp:Label>
            <asp:Label ID="lblVehicleStatus" runat="server"></asp:Label>
            <asp:DropDownList ID="dropVehicleStatus" runat="server"></asp:DropDownList>
            <asp:Label ID="lblKeywords" runat="server"></asp:Label>
            <asp:TextBox ID="txtKeywords" runat="server"></asp:TextBox>
            <asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" />
            <asp:GridView ID="gridviewVehicleMaintenance" runat="server" AutoGenerateColumns="False" AllowPaging="True" OnRowDataBound="gridviewVehicleMaintenance_RowDataBound" OnPageIndexChanging="gridviewVehicleMaintenance_PageIndexChanging" OnRowCommand="GridViewVehicleMaintenance_RowCommand">
            <PagerTemplate>
                <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>
                <asp:Label ID="lblPage" runat="server"></asp:Label>
                <asp:LinkButton ID="lbtnFirst" runat="server" CommandName="Page" CommandArgument="First"></asp:LinkButton>
                <asp:LinkButton ID="lbtnPrev" runat="server" CommandName="Page" CommandArgument="Prev"></asp:LinkButton>
                <asp:LinkButton ID="lbtnNext" runat="server" CommandName="Page" CommandArgument="Next"></asp:LinkButton>
                <asp:LinkButton ID="lbtnLast" runat="server" CommandName="Page" CommandArgument="Last"></asp:LinkButton>
                <asp:Label ID="lblJump" runat="server"></asp:Label>
                <asp:TextBox ID="inPageNum" runat="server" MaxLength="10"></asp:TextBox>
                <asp:Button ID="btnGo" runat="server" CommandName="go" Text="go" />
            </PagerTemplate>
            </asp:GridView>
            <div id="divNodata" runat="server">
                <asp:Label ID="lblDataNotFound" runat="server"></asp:Label>
            </div>
        </ContentTemplate></ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="tpMaintenanceRecordInfo" runat="server"><ContentTemplate>
            <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0" scrolling="auto" width="100%" height="600"></iframe>
        </ContentTemplate></ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="tpNewMaintenanceRecord" runat="server"><ContentTemplate>
            <iframe src="VehicleMaintenanceForm.aspx" name="frmTabContainer2" id="frmTabContainer2" frameborder="0" scrolling="auto" width="100%" height="600"></iframe>
        </ContentTemplate></ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
