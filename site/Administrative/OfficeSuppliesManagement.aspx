<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OfficeSuppliesManagement.aspx.cs" Inherits="Administrative_OfficeSuppliesManagement" %>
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
        <ajaxToolkit:TabPanel ID="tpOfficeSuppliesList" runat="server"><ContentTemplate>
            <asp:Label ID="lblQueryConditions" runat="server"></asp:Label>
            <asp:Label ID="lblKeyword" runat="server"></asp:Label>
            <asp:TextBox ID="txtKeyword" runat="server"></asp:TextBox>
            <asp:Label ID="lblOfficeSuppliesCategory" runat="server"></asp:Label>
            <asp:DropDownList ID="dropOfficeSuppliesCategory" runat="server" AutoPostBack="True" OnSelectedIndexChanged="dropOfficeSuppliesCategory_SelectedIndexChanged"></asp:DropDownList>
            <asp:Label ID="lblSubclass" runat="server"></asp:Label>
            <asp:DropDownList ID="dropSubclass" runat="server"></asp:DropDownList>
            <asp:Label ID="lblUseSituation" runat="server"></asp:Label>
            <asp:DropDownList ID="dropUseSituation" runat="server"></asp:DropDownList>
            <asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" />
            <asp:GridView ID="gridviewOfficeSupplies" runat="server" AutoGenerateColumns="False" AllowPaging="True" OnRowDataBound="gridviewOfficeSupplies_RowDataBound" OnPageIndexChanging="gridviewOfficeSupplies_PageIndexChanging" OnRowCommand="GridViewOfficeSupplies_RowCommand">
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
        <ajaxToolkit:TabPanel ID="tpOfficeSuppliesInfo" runat="server"><ContentTemplate>
            <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0" scrolling="auto" width="100%" height="600"></iframe>
        </ContentTemplate></ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="tpNewOfficeSupplies" runat="server"><ContentTemplate>
            <iframe src="OfficeSuppliesEdit.aspx" name="frmTabContainer2" id="frmTabContainer2" frameborder="0" scrolling="auto" width="100%" height="600"></iframe>
        </ContentTemplate></ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
