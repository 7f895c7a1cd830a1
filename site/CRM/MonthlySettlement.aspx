<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MonthlySettlement.aspx.cs" Inherits="CRM_MonthlySettlement" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/finance.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <div id="container">
        <div id="title">
            <ul>
                <li id="tag1"><a href="BankAccountManagement.aspx"><asp:Label ID="lblBankAccount" runat="server"></asp:Label></a></li>
                <li id="tag2" runat="server"><a href="BankStatementsManagement.aspx"><asp:Label ID="lblBankStatements" runat="server"></asp:Label></a></li>
                <li id="tag3" runat="server"><a href="ReceiptCreate.aspx"><asp:Label ID="lblReceiptCreate" runat="server"></asp:Label></a></li>
                <li id="tag4" runat="server"><a href="ReceiptList.aspx"><asp:Label ID="lblReceipList" runat="server"></asp:Label></a></li>
                <li id="tag5" runat="server"><a href="PaymentCreate.aspx"><asp:Label ID="lblPaymentCreate" runat="server"></asp:Label></a></li>
                <li id="tag6" runat="server"><a href="PaymentList.aspx"><asp:Label ID="lblPaymentList" runat="server"></asp:Label></a></li>
                <li id="tag7"><a class="selectli1" href="#"><asp:Label ID="lblMonthlySettlement" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                <li id="tag8" runat="server"><a href="FinancialStatement.aspx"><asp:Label ID="lblReport" runat="server"></asp:Label></a></li>
            </ul>
        </div>
        <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
            <ajaxToolkit:TabPanel ID="tpMonthlySettlementRecord" runat="server">
                <ContentTemplate>
                    <asp:GridView ID="gridviewCommon" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="1"
                        OnRowCommand="gridviewCommon_RowCommand" OnRowDataBound="gridviewCommon_RowDataBound"
                        OnPageIndexChanging="gridviewCommon_PageIndexChanging">
                        <PagerTemplate>
                            <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>&nbsp;&nbsp;
                            <asp:Label ID="lblPage" runat="server"></asp:Label>
                            <asp:LinkButton ID="lbtnFirst" runat="server" CommandArgument="First" CommandName="Page"></asp:LinkButton>
                            <asp:LinkButton ID="lbtnPrev" runat="server" CommandArgument="Prev" CommandName="Page"></asp:LinkButton>
                            <asp:LinkButton ID="lbtnNext" runat="server" CommandArgument="Next" CommandName="Page"></asp:LinkButton>
                            <asp:LinkButton ID="lbtnLast" runat="server" CommandArgument="Last" CommandName="Page"></asp:LinkButton>
                            &nbsp;<asp:Label ID="lblJump" runat="server"></asp:Label>
                            <asp:TextBox ID="inPageNum" runat="server" MaxLength="10"></asp:TextBox>
                            <asp:Button ID="btnGo" runat="server" CommandName="go" Text="go" />
                        </PagerTemplate>
                    </asp:GridView>
                    <div id="divNodata" runat="server"><asp:Label ID="lblDataNotFound" runat="server"></asp:Label></div>
                </ContentTemplate>
            </ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpMonthlySettlementInfo" runat="server">
                <ContentTemplate>
                    <iframe id="frmMonthlySettlementInfo" name="frmMonthlySettlementInfo" src="../About.aspx" width="100%" height="500" frameborder="0"></iframe>
                </ContentTemplate>
            </ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpConductMonthlySettlement" runat="server">
                <ContentTemplate>
                    <iframe id="frmConductMonthlySettlement" name="frmConductMonthlySettlement" src="MonthlySettlementEdit.aspx" width="100%" height="500" frameborder="0"></iframe>
                </ContentTemplate>
            </ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpMonthlySettlementList" runat="server">
                <ContentTemplate>
                    <iframe id="frmMonthlySettlementList" name="frmMonthlySettlementList" src="MonthlySettlementList.aspx" width="100%" height="500" frameborder="0"></iframe>
                </ContentTemplate>
            </ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
    </div>
    </form>
</body>
</html>
