<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HR_Payroll.aspx.cs" Inherits="HR_Payroll" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />

    <script language="javascript" type="text/javascript">
        function frmTabContainer_Load_Init() {
            switchViewState();
            var type = document.getElementById('ctl00_ContentPlaceHolder1_hfType').value;

            if (type == 1) {
                document.getElementById("ctl00_ContentPlaceHolder1_TabContainer1_0").className = "ajax__tab_xp";
                var div = document.getElementById("ctl00_ContentPlaceHolder1_TabContainer1");



                document.getElementById("ctl00_ContentPlaceHolder1_TabContainer1_body").className = "ajax__tab_xp";
                document.getElementById("ctl00_ContentPlaceHolder1_TabContainer1_tpSalaryList").removeClass("ajax__tab_panel");
                document.getElementById("ctl00_ContentPlaceHolder1_TabContainer1_tpSalaryList").addClass("ajax__tab_hover");
            }
        }
    </script>

    <script type="text/javascript" src="../Scripts/hr.js"></script>
</head>
<body onload="frmTabContainer_Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a href="#" class="selectli1"><asp:Label ID="lblPayroll" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag2" runat="server"><a href="StaffSalary.aspx"><asp:Label ID="lblStaffSalaries" runat="server"></asp:Label></a></li>
                    <li id="tag3" runat="server"><a href="SalaryScheme.aspx"><asp:Label ID="lblSalaryScheme" runat="server"></asp:Label></a></li>
                    <li id="tag4" runat="server"><a href="SalaryItems.aspx"><asp:Label ID="lblSalaryItems" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <asp:TabContainer ID="TabContainer1" runat="server">
                        <asp:TabPanel ID="tpSalaryList" runat="server">
                            <ContentTemplate>
                                <fieldset class="fieldsetstyle" > 
                                    <legend><asp:Label ID="lblQueryConditions" runat="server"></asp:Label></legend>
                                    <table>
                                        <tr>
                                            <td>
                                                <asp:Label ID="lblStaff" runat="server"></asp:Label>
                                                <asp:TextBox ID="txtStaff" runat="server" MaxLength="50"></asp:TextBox>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblMonth" runat="server"></asp:Label>
                                                <asp:TextBox ID="txtMonth" runat="server"></asp:TextBox>
                                                <asp:CalendarExtender ID="CalendarExtender1" TargetControlID="txtMonth" runat="server" />
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" CssClass="regular" />
                                                    <asp:Button ID="btnExport" Text="Export" runat="server" OnClick="btnExport_Click"
                                                    CssClass="regular" />
                                            </td>
                                        </tr>
                                    </table>
                                </fieldset>
                                <div>
                                <asp:GridView ID="gridviewStaffSalaryies" runat="server" AutoGenerateColumns="false"
                                    BorderWidth="0px" AllowPaging="true" AllowSorting="true" PageSize="1" OnRowCommand="GridViewStaffSalaryies_RowCommand"
                                    OnRowDataBound="gridviewStaffSalaryies_RowDataBound" OnPageIndexChanging="gridviewStaffSalaryies_PageIndexChanging">
                                    <PagerTemplate>
                                            <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>&nbsp;&nbsp;
                                            <asp:Label ID="lblPage" runat="server"></asp:Label>
                                            <asp:LinkButton ID="lbtnFirst" runat="server" CommandName="Page" CommandArgument="First"
                                                Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnPrev" runat="server" CommandName="Page" CommandArgument="Prev"
                                                Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnNext" runat="server" CommandName="Page" CommandArgument="Next"
                                                Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnLast" runat="server" CommandName="Page" CommandArgument="Last"
                                                Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>'></asp:LinkButton>
                                            &nbsp;<asp:Label ID="lblJump" runat="server"></asp:Label>
                                            <asp:TextBox ID="inPageNum" runat="server" MaxLength="10" CssClass="txtwxxs"></asp:TextBox> <asp:Button ID="btnGo" runat="server" CommandName="go" Text="go"></asp:Button><br />
                                        </PagerTemplate>
                                </asp:GridView>
                                </div>
                                <div ID ="divNodata" class="gridview0" runat="server">
                                    <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
                                </div>
                            </ContentTemplate>
                        </asp:TabPanel>
                        <asp:TabPanel ID="tpSalaryInfo" runat="server">
                            <ContentTemplate>
                                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0"
                                    scrolling="auto" width="100%"></iframe>
                            </ContentTemplate>
                        </asp:TabPanel>
                    </asp:TabContainer>
                </div>
            </div>
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
    </form>
</body>
</html>
