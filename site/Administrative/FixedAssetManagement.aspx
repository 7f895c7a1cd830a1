<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FixedAssetManagement.aspx.cs" Inherits="Administrative_FixedAssetManagement" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administrative.js"></script>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
</head>
<body onload="frmTabContainer_Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a href="#" class="selectli1"><asp:Label ID="lblFixedAssetManagement" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag2" runat="server"><a href="VehicleMaintenance.aspx"><asp:Label ID="lblVehicleMaintenance" runat="server"></asp:Label></a></li>
                    <li id="tag3" runat="server"><a href="VehicleManagement.aspx"><asp:Label ID="lblVehicleManagement" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <cc1:TabContainer ID="TabContainer1" runat="server">
                        <cc1:TabPanel ID="tpFixedAssetList" runat="server">
                            <ContentTemplate>
                                <fieldset class="fieldsetstyle" > 
                                    <legend><asp:Label ID="lblQueryConditions" runat="server"></asp:Label></legend>
                                    <table>
                                        <tr>                                            
                                            <td>
                                                <asp:Label ID="lblKeyword" runat="server"></asp:Label>
                                                <asp:TextBox ID="txtKeyword" runat="server"></asp:TextBox>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblFixedAssetClassification" runat="server"></asp:Label>
                                                <asp:DropDownList ID="dropFixedAssetClassification" runat="server" AutoPostBack="True" OnSelectedIndexChanged="dropFixedAssetClassification_SelectedIndexChanged"></asp:DropDownList>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblFixedAssetType" runat="server"></asp:Label>
                                                <asp:DropDownList ID="dropFixedAssetType" runat="server"></asp:DropDownList>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblDate" runat="server"></asp:Label>
                                                <asp:TextBox ID="txtStartTime" runat="server" Width="90px"></asp:TextBox>
                                                <cc1:CalendarExtender ID="CalendarExtenderStartTime" runat="server" TargetControlID="txtStartTime"></cc1:CalendarExtender>
                                                —
                                                <asp:TextBox ID="txtEndTime" runat="server" Width="90px"></asp:TextBox>
                                                <cc1:CalendarExtender ID="CalendarExtenderEndTime" runat="server" TargetControlID="txtEndTime"></cc1:CalendarExtender>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Button ID="btnOK" runat="server" CssClass="regular" OnClick="btnOK_Click" />
                                            </td>
                                        </tr>
                                    </table>
                                </fieldset>
                                <div>
                                    <asp:GridView ID="gridviewFixedAsset" runat="server" AutoGenerateColumns="False" BorderWidth="0px"
                                        AllowPaging="True" AllowSorting="True" PageSize="1"
                                        OnRowCommand="GridViewFixedAsset_RowCommand" OnRowDataBound="gridviewFixedAsset_RowDataBound"
                                        OnPageIndexChanging="gridviewFixedAsset_PageIndexChanging">
                                        <PagerTemplate>
                                            <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>&nbsp;&nbsp;
                                            <asp:Label ID="lblPage" runat="server"></asp:Label>
                                            <asp:LinkButton ID="lbtnFirst" runat="server" CommandName="Page" CommandArgument="First" Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnPrev" runat="server" CommandName="Page" CommandArgument="Prev" Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnNext" runat="server" CommandName="Page" CommandArgument="Next" Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnLast" runat="server" CommandName="Page" CommandArgument="Last" Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>'></asp:LinkButton>
                                            &nbsp;<asp:Label ID="lblJump" runat="server"></asp:Label>
                                            <asp:TextBox ID="inPageNum" runat="server" MaxLength="10" CssClass="txtwxxs"></asp:TextBox> <asp:Button ID="btnGo" runat="server" CommandName="go" Text="go" /><br />
                                        </PagerTemplate>
                                    </asp:GridView>
                                </div>
                                <div class="gridview0" id="divNodata" runat="server">
                                    <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
                                </div>
                            </ContentTemplate>
                        </cc1:TabPanel>
                        <cc1:TabPanel ID="tpFixedAssetInfo" runat="server">
                            <ContentTemplate>
                                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0"
                                    scrolling="auto" width="100%"></iframe>
                            </ContentTemplate>
                        </cc1:TabPanel>
                        <cc1:TabPanel ID="tpNewFixedAsset" runat="server">
                            <ContentTemplate>
                                <iframe src="FixedAssetEdit.aspx" name="frmTabContainer2" id="frmTabContainer2" frameborder="0"
                                    scrolling="auto" width="100%"></iframe>
                            </ContentTemplate>
                        </cc1:TabPanel>
                    </cc1:TabContainer>
                </div>
            </div>
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
    </form>
</body>
</html>
