<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BusinessEventList.aspx.cs" Inherits="CRM_BusinessEventList" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="asp" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/crm.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a href="BusinessEventManagement.aspx"><asp:Label ID="lblBusinessEvents" runat="server"></asp:Label></a></li>
                    <li id="tag2" runat="server"><a class="selectli1" href="BusinessEventList.aspx"><asp:Label ID="lblBusinessEventList" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag3" runat="server"><a href="SalesOrderCreate.aspx"><asp:Label ID="lblCreatingSalesOrder" runat="server"></asp:Label></a></li>
                    <li id="tag4" runat="server"><a href="SalesOrderList.aspx"><asp:Label ID="lblSalesOrderList" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <fieldset>
                <legend><asp:Label ID="lblQueryConditions" runat="server"></asp:Label></legend>
                <asp:Label ID="lblCustomer" runat="server"></asp:Label>
                <asp:TextBox ID="txtCustomer" runat="server"></asp:TextBox>
                <asp:Label ID="lblActivitiesBy" runat="server"></asp:Label>
                <asp:DropDownList ID="dropActivitiesBy" runat="server"></asp:DropDownList>
                <asp:Label ID="lblDate" runat="server"></asp:Label>
                <asp:TextBox ID="txtStartTime" runat="server" Width="90px"></asp:TextBox>
                <asp:CalendarExtender ID="CalendarExtenderStartTime" runat="server" TargetControlID="txtStartTime"></asp:CalendarExtender>
                &mdash;
                <asp:TextBox ID="txtEndTime" runat="server" Width="90px"></asp:TextBox>
                <asp:CalendarExtender ID="CalendarExtenderEndTime" runat="server" TargetControlID="txtEndTime"></asp:CalendarExtender>
                <asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" />
            </fieldset>
            <asp:GridView ID="gridviewCommon" runat="server" AutoGenerateColumns="false" AllowPaging="true" Width="100%"
                OnPageIndexChanging="gridviewCommon_PageIndexChanging" OnRowDataBound="gridviewCommon_RowDataBound"
                OnRowCommand="gridviewCommon_RowCommand">
                <PagerTemplate>
                    <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>&nbsp;&nbsp;
                    <asp:Label ID="lblPage" runat="server"></asp:Label>
                    <asp:LinkButton ID="lbtnFirst" runat="server" CommandName="Page" CommandArgument="First"></asp:LinkButton>
                    <asp:LinkButton ID="lbtnPrev" runat="server" CommandName="Page" CommandArgument="Prev"></asp:LinkButton>
                    <asp:LinkButton ID="lbtnNext" runat="server" CommandName="Page" CommandArgument="Next"></asp:LinkButton>
                    <asp:LinkButton ID="lbtnLast" runat="server" CommandName="Page" CommandArgument="Last"></asp:LinkButton>
                    &nbsp;<asp:Label ID="lblJump" runat="server"></asp:Label>
                    <asp:TextBox ID="inPageNum" runat="server" MaxLength="10"></asp:TextBox> <asp:Button ID="btnGo" runat="server" CommandName="go" Text="go" />
                </PagerTemplate>
            </asp:GridView>
            <div id="divNodata" runat="server" visible="false">
                <asp:Label ID="lblDataNotFound" runat="server"></asp:Label>
            </div>
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
