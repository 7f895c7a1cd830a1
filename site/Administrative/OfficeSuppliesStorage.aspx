<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OfficeSuppliesStorage.aspx.cs" Inherits="Administrative_OfficeSuppliesStorage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administrative.js"></script>
</head>
<body onload="frmTabContainer_Load_Init()">
    <form id="form1" runat="server">
    <ul>
        <li id="tag1" runat="server"><a href="OfficeSuppliesManagement.aspx"><asp:Label ID="lblOfficeSuppliesInfoManagement" runat="server"></asp:Label></a></li>
        <li id="tag2" runat="server"><a href="OfficeSuppliesStorage.aspx"><asp:Label ID="lblOfficeSuppliesStorage" runat="server"></asp:Label></a></li>
        <li id="tag3" runat="server"><a href="OfficeSuppliesRegistration.aspx"><asp:Label ID="lblOfficeSuppliesRegistration" runat="server"></asp:Label></a></li>
    </ul>
        <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
        <ajaxToolkit:TabPanel ID="tpStorageRecords" runat="server"><ContentTemplate>
            <asp:Label ID="lblOfficeSupplies" runat="server"></asp:Label>
            <asp:DropDownList ID="dropOfficeSupplies" runat="server"></asp:DropDownList>
            <asp:Label ID="lblVendor" runat="server"></asp:Label>
            <asp:DropDownList ID="dropVendor" runat="server"></asp:DropDownList>
            <asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" />
            <asp:GridView ID="gridviewOfficeSuppliesStorage" runat="server" AutoGenerateColumns="False" AllowPaging="True" OnRowDataBound="gridviewOfficeSuppliesStorage_RowDataBound" OnPageIndexChanging="gridviewOfficeSuppliesStorage_PageIndexChanging" OnRowCommand="GridViewOfficeSuppliesStorage_RowCommand">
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
        <ajaxToolkit:TabPanel ID="tpStorageInfo" runat="server"><ContentTemplate>
            <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0" scrolling="auto" width="100%" height="600"></iframe>
        </ContentTemplate></ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="tpOfficeSuppliesStorage" runat="server"><ContentTemplate>
            <iframe src="OfficeSuppliesStorageEdit.aspx" name="frmTabContainer2" id="frmTabContainer2" frameborder="0" scrolling="auto" width="100%" height="600"></iframe>
        </ContentTemplate></ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
