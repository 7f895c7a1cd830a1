<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PaymentList.aspx.cs" Inherits="CRM_PaymentList" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/finance.js"></script>
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
</head>
<body onload="Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a href="BankAccountManagement.aspx"><asp:Label ID="lblBankAccount" runat="server"></asp:Label></a></li>
                    <li id="tag2" runat="server"><a href="BankStatementsManagement.aspx"><asp:Label ID="lblBankStatements" runat="server"></asp:Label></a></li>
                    <li id="tag3" runat="server"><a href="ReceiptCreate.aspx"><asp:Label ID="lblReceiptCreate" runat="server"></asp:Label></a></li>
                    <li id="tag4" runat="server"><a href="ReceiptList.aspx"><asp:Label ID="lblReceipList" runat="server"></asp:Label></a></li>
                    <li id="tag5" runat="server"><a href="PaymentCreate.aspx"><asp:Label ID="lblPaymentCreate" runat="server"></asp:Label></a></li>
                    <li id="tag6" runat="server"><a class="selectli1" href="#"><asp:Label ID="lblPaymentList" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag7" runat="server"><a href="MonthlySettlement.aspx"><asp:Label ID="lblMonthlySettlement" runat="server"></asp:Label></a></li>
                    <li id="tag8" runat="server"><a href="FinancialStatement.aspx"><asp:Label ID="lblReport" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <fieldset class="fieldsetstyle" > 
                        <legend><asp:Label ID="lblQueryConditions" runat="server"></asp:Label></legend>
                        <table>
                            <tr>
                                <td>
                                    <asp:Label ID="lblExpenditureCategory" runat="server"></asp:Label>
                                    <asp:DropDownList ID="dropExpenditureCategory" runat="server"></asp:DropDownList>
                                </td>
                                <td>&nbsp;&nbsp;</td>
                                <td>
                                    <asp:Label ID="lblOrderStatus" runat="server"></asp:Label>
                                    <asp:DropDownList ID="dropOrderStatus" runat="server"></asp:DropDownList>
                                </td>
                                <td>&nbsp;&nbsp;</td>
                                <td>
                                    <asp:Label ID="lblDate" runat="server"></asp:Label>
                                    <asp:TextBox ID="txtStartTime" runat="server" Width="90px"></asp:TextBox>
                                    <asp:CalendarExtender ID="CalendarExtenderStartTime" runat="server" TargetControlID="txtStartTime">
                                    </asp:CalendarExtender>
                                    —
                                    <asp:TextBox ID="txtEndTime" runat="server" Width="90px"></asp:TextBox>
                                    <asp:CalendarExtender ID="CalendarExtenderEndTime" runat="server" TargetControlID="txtEndTime">
                                    </asp:CalendarExtender>
                                </td>
                                <td>&nbsp;&nbsp;</td>
                                <td>
                                    <div class="buttons">
                                        <asp:Button ID="btnOK" runat="server" CssClass="regular" OnClick="btnOK_Click" />
                                    </div>
                                </td>
                            </tr>
                        </table>
                    </fieldset>
                    <asp:GridView ID="gridviewCommon" runat="server" AutoGenerateColumns="False"
                        BorderWidth="0px" AllowPaging="True" AllowSorting="True" PageSize="1" OnRowCommand="gridviewCommon_RowCommand"
                        OnRowDataBound="gridviewCommon_RowDataBound" OnPageIndexChanging="gridviewCommon_PageIndexChanging">
                        <PagerTemplate>
                                <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>&nbsp;&nbsp;
                                <asp:Label ID="lblPage" runat="server"></asp:Label>
                                <asp:LinkButton ID="lbtnFirst" runat="server" CommandArgument="First" CommandName="Page"
                                    Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>'></asp:LinkButton>
                                <asp:LinkButton ID="lbtnPrev" runat="server" CommandArgument="Prev" CommandName="Page"
                                    Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>'></asp:LinkButton>
                                <asp:LinkButton ID="lbtnNext" runat="server" CommandArgument="Next" CommandName="Page"
                                    Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>'></asp:LinkButton>
                                <asp:LinkButton ID="lbtnLast" runat="server" CommandArgument="Last" CommandName="Page"
                                    Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>'></asp:LinkButton>
                                &nbsp;<asp:Label ID="lblJump" runat="server"></asp:Label>
                                <asp:TextBox ID="inPageNum" runat="server" MaxLength="10" CssClass="txtwxxs"
                                ></asp:TextBox> <asp:Button ID="btnGo" runat="server" CommandName="go" Text="go" /><br />
                            </PagerTemplate>
                    </asp:GridView>
                    </div>
                    <div id="divNodata" runat="server" class="gridview0">
                        <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
                    </div>
            </div>
        </div>
        <asp:ScriptManager ID ="ScriptManager1" runat ="server"  >
        </asp:ScriptManager>
    </form>
</body>
</html>
