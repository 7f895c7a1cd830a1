<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BankAccountManagement.aspx.cs" Inherits="CRM_BankAccountManagement" %>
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
                <li id="tag1"><a class="selectli1" href="#"><asp:Label ID="lblBankAccount" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                <li id="tag2" runat="server"><a href="BankStatementsManagement.aspx"><asp:Label ID="lblBankStatements" runat="server"></asp:Label></a></li>
                <li id="tag3" runat="server"><a href="ReceiptCreate.aspx"><asp:Label ID="lblReceiptCreate" runat="server"></asp:Label></a></li>
                <li id="tag4" runat="server"><a href="ReceiptList.aspx"><asp:Label ID="lblReceipList" runat="server"></asp:Label></a></li>
                <li id="tag5" runat="server"><a href="PaymentCreate.aspx"><asp:Label ID="lblPaymentCreate" runat="server"></asp:Label></a></li>
                <li id="tag6" runat="server"><a href="PaymentList.aspx"><asp:Label ID="lblPaymentList" runat="server"></asp:Label></a></li>
                <li id="tag7" runat="server"><a href="MonthlySettlement.aspx"><asp:Label ID="lblMonthlySettlement" runat="server"></asp:Label></a></li>
                <li id="tag8" runat="server"><a href="FinancialStatement.aspx"><asp:Label ID="lblReport" runat="server"></asp:Label></a></li>
            </ul>
        </div>
        <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
            <ajaxToolkit:TabPanel ID="tpBankAccountList" runat="server">
                <ContentTemplate>
                    <asp:GridView ID="gridviewBankAccount" runat="server" AutoGenerateColumns="false"
                        OnRowDataBound="gridviewBankAccount_RowDataBound"></asp:GridView>
                    <div id="divNodata" runat="server"><asp:Label ID="lblDataNotFound" runat="server"></asp:Label></div>
                </ContentTemplate>
            </ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpBankAccountInfo" runat="server">
                <ContentTemplate>
                    <iframe id="frmBankAccountInfo" name="frmBankAccountInfo" src="../About.aspx" width="100%" height="500" frameborder="0"></iframe>
                </ContentTemplate>
            </ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpNewBankAccount" runat="server">
                <ContentTemplate>
                    <iframe id="frmNewBankAccount" name="frmNewBankAccount" src="BankAccountEdit.aspx" width="100%" height="500" frameborder="0"></iframe>
                </ContentTemplate>
            </ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
    </div>
    </form>
</body>
</html>
