<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="StaffList.aspx.cs" Inherits="HR_StaffList" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/hr.js"></script>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
</head>
<body onload="frmTabContainer_Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1"><a href="OrganizationalStructure.aspx" ><asp:Label ID="lblOrganizationalStructure" runat="server"></asp:Label></a></li>
                    <li id="tag2"><a href="#" class="selectli1"><asp:Label ID="lblStaffList" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
                        <ajaxToolkit:TabPanel ID="tpStaffList" runat="server">
                            <ContentTemplate>
                                <fieldset class="fieldsetstyle" >
                                    <legend><asp:Label ID="lblQueryConditions" runat="server"></asp:Label></legend>
                                    <table>
                                        <tr>
                                            <td>
                                                <asp:Label ID="lblKeywords" runat="server"></asp:Label>
                                                <asp:TextBox ID="txtKeywords" runat="server" MaxLength="50"></asp:TextBox>
                                                <asp:Label ID="lblGender" runat="server"></asp:Label>
                                                <asp:DropDownList ID="dropGender" runat="server" CssClass="dropdownstyle"></asp:DropDownList>
                                                <asp:Label ID="lblPoliticalAffiliation" runat="server"></asp:Label>
                                                <asp:DropDownList ID="dropPoliticalAffiliation" runat="server" CssClass="dropdownstyle"></asp:DropDownList>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblDate" runat="server"></asp:Label>
                                                <asp:TextBox ID="txtStartTime" runat="server" Width="90px"></asp:TextBox>
                                                <ajaxToolkit:CalendarExtender ID="CalendarExtenderStartTime" runat="server" TargetControlID="txtStartTime"></ajaxToolkit:CalendarExtender>
                                                —
                                                <asp:TextBox ID="txtEndTime" runat="server" Width="90px"></asp:TextBox>
                                                <ajaxToolkit:CalendarExtender ID="CalendarExtenderEndTime" runat="server" TargetControlID="txtEndTime"></ajaxToolkit:CalendarExtender>
                                                <asp:Button ID="btnOK" runat="server" CssClass="regular" OnClick="btnOK_Click" />
                                                <asp:Label ID="lblDepartment" runat="server"></asp:Label>
                                                <asp:DropDownList ID="dropDepartment" runat="server" CssClass="dropdownstyle"></asp:DropDownList>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblEducation" runat="server"></asp:Label>
                                                <asp:DropDownList ID="dropEductation" runat="server" CssClass="dropdownstyle"></asp:DropDownList>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td colspan="4"><asp:CheckBox ID="chkLeave" runat="server" />
                                    <asp:GridView ID="gridviewStaff" runat="server" AutoGenerateColumns="False" BorderWidth="0px"
                                        AllowPaging="True" AllowSorting="True" PageSize="1"
                                        OnRowCommand="GridViewStaff_RowCommand" OnRowDataBound="gridviewStaff_RowDataBound"
                                        OnPageIndexChanging="gridviewStaff_PageIndexChanging">
                                        <PagerTemplate>
                                            <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>&nbsp;&nbsp;
                                            <asp:Label ID="lblPage" runat="server"></asp:Label>
                                            <asp:LinkButton ID="lbtnFirst" runat="server" CommandName="Page" CommandArgument="First"
                                                Enabled="<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>"></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnPrev" runat="server" CommandName="Page" CommandArgument="Prev"
                                                Enabled="<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>"></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnNext" runat="server" CommandName="Page" CommandArgument="Next"
                                                Enabled="<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>"></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnLast" runat="server" CommandName="Page" CommandArgument="Last"
                                                Enabled="<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>"></asp:LinkButton>
                                            &nbsp;<asp:Label ID="lblJump" runat="server"></asp:Label>
                                            <asp:TextBox ID="inPageNum" runat="server" MaxLength="10" CssClass="txtwxxs"></asp:TextBox> <asp:Button ID="btnGo" runat="server" CommandName="go" Text="go" /><br />
                                        </PagerTemplate>
                                    </asp:GridView>                            
                                </div>
                                <div id="divNodata" runat="server" class="gridview0">
                                    <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
                                </div>
                            </ContentTemplate>
                        </ajaxToolkit:TabPanel>
                        <ajaxToolkit:TabPanel ID="tpSatffInfo" runat="server">
                            <ContentTemplate>
                                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0"
                                    scrolling="auto" width="100%"></iframe>
                            </ContentTemplate>
                        </ajaxToolkit:TabPanel>
                    </ajaxToolkit:TabContainer>                    
                </div>
            </div>
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
