<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HR_StaffSalary.aspx.cs" Inherits="HR_StaffSalary" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/hr.js"></script>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
</head>
<body onload="frmTabContainer_Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a href="Payroll.aspx"><asp:Label ID="lblPayroll" runat="server"></asp:Label></a></li>
                    <li id="tag2" runat="server"><a href="#" class="selectli1"><asp:Label ID="lblStaffSalaries" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag3" runat="server"><a href="SalaryScheme.aspx"><asp:Label ID="lblSalaryScheme" runat="server"></asp:Label></a></li>
                    <li id="tag4" runat="server"><a href="SalaryItems.aspx"><asp:Label ID="lblSalaryItems" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <cc1:TabContainer ID="TabContainer1" runat="server">
                        <cc1:TabPanel ID="tpStaffList" runat="server">
                            <ContentTemplate>
                                <fieldset class="fieldsetstyle">
                                    <legend><asp:Label ID="lblQueryConditions" runat="server"></asp:Label></legend>
                                    <asp:Label ID="lblStaff" runat="server"></asp:Label>
                                    <asp:TextBox ID="txtStaff" runat="server" MaxLength="50"></asp:TextBox>
                                    <asp:CheckBox ID="chkLeave" runat="server" />
                                    <asp:Button ID="btnOK" runat="server" CssClass="regular" OnClick="btnOK_Click" />
                                </fieldset>
                                <div class="gridview3">
                                    <asp:GridView ID="gridviewStaffSalary" runat="server" AutoGenerateColumns="False"
                                        BorderWidth="0px" AllowPaging="True" PageSize="1"
                                        OnRowCommand="GridViewStaffSalary_RowCommand" OnRowDataBound="gridviewStaffSalary_RowDataBound"
                                        OnPageIndexChanging="gridviewStaffSalary_PageIndexChanging">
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
                        </cc1:TabPanel>
                        <cc1:TabPanel ID="tpSalaryStandard" runat="server">
                            <ContentTemplate>
                                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0"
                                    scrolling="auto" width="100%"></iframe>
                            </ContentTemplate>
                        </cc1:TabPanel>
                    </cc1:TabContainer>
                </div>
            </div>
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
