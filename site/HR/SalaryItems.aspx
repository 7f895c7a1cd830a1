<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SalaryItems.aspx.cs" Inherits="HR_SalaryItems" %>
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
                    <li id="tag2" runat="server"><a href="StaffSalary.aspx"><asp:Label ID="lblStaffSalaries" runat="server"></asp:Label></a></li>
                    <li id="tag3" runat="server"><a href="SalaryScheme.aspx"><asp:Label ID="lblSalaryScheme" runat="server"></asp:Label></a></li>
                    <li id="tag4" runat="server"><a href="#" class="selectli1"><asp:Label ID="lblSalaryItems" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <cc1:TabContainer ID="TabContainer1" runat="server">
                        <cc1:TabPanel ID="tpSalaryItemList" runat="server">
                            <ContentTemplate>
                                <div class="gridview3">
                                    <asp:GridView ID="gridviewSalaryItem" runat="server" AutoGenerateColumns="False"
                                        BorderWidth="0px" AllowSorting="True" PageSize="1"
                                        OnRowDataBound="gridviewSalaryItem_RowDataBound">
                                    </asp:GridView>
                                </div>
                                <div id="divNodata" runat="server" class="gridview0">
                                    <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
                                </div>
                            </ContentTemplate>
                        </cc1:TabPanel>
                        <cc1:TabPanel ID="tpSalaryItemEdit" runat="server">
                            <ContentTemplate>
                                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0"
                                    scrolling="auto" width="100%"></iframe>
                            </ContentTemplate>
                        </cc1:TabPanel>
                    </cc1:TabContainer>
                    <br />
                </div>
            </div>
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
    </form>    
</body>
</html>
