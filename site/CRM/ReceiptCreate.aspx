<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReceiptCreate.aspx.cs" Inherits="CRM_ReceiptCreate" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/finance.js"></script>
</head>
<body onload="frmCommon_Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a href="BankAccountManagement.aspx"><asp:Label ID="lblBankAccount" runat="server"></asp:Label></a></li>
                    <li id="tag2" runat="server"><a href="BankStatementsManagement.aspx"><asp:Label ID="lblBankStatements" runat="server"></asp:Label></a></li>
                    <li id="tag3" runat="server"><a class="selectli1" href="#"><asp:Label ID="lblReceiptCreate" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag4" runat="server"><a href="ReceiptList.aspx"><asp:Label ID="lblReceipList" runat="server"></asp:Label></a></li>
                    <li id="tag5" runat="server"><a href="PaymentCreate.aspx"><asp:Label ID="lblPaymentCreate" runat="server"></asp:Label></a></li>
                    <li id="tag6" runat="server"><a href="PaymentList.aspx"><asp:Label ID="lblPaymentList" runat="server"></asp:Label></a></li>
                    <li id="tag7" runat="server"><a href="MonthlySettlement.aspx"><asp:Label ID="lblMonthlySettlement" runat="server"></asp:Label></a></li>
                    <li id="tag8" runat="server"><a href="FinancialStatement.aspx"><asp:Label ID="lblReport" runat="server"></asp:Label></a></li>
                </ul>
            </div>
        </div>
    </form>
</body>
</html>
