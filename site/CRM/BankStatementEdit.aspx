<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BankStatementEdit.aspx.cs" Inherits="CRM_BankStatementEdit"
%>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div class="p10">
            <h2>
                <asp:Label ID="lblBankStatementEditTitle" runat="server" ForeColor="#0066cc"></asp:Label>
                <asp:HiddenField ID="hidBankStatementID" runat="server" />
                <asp:HiddenField ID="hidTitle" runat="server" />
                <asp:HiddenField ID="hidMessage" runat="server" />
                <asp:HiddenField ID="hidYes" runat="server" />
                <asp:HiddenField ID="hidNo" runat="server" />
            </h2>
            <br />
            <hr />
            <br />
            <table>
                <tr>
                    <td><asp:Label ID="lblBankAccount" runat="server"></asp:Label></td>
                    <td colspan="4"><asp:Label ID="lblBankAccountValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblOtherSide" runat="server"></asp:Label></td>
                    <td colspan="4"><asp:Label ID="lblOtherSideValue" runat="server"></asp:Label></td>
                </tr>
                <tr>                    
                    <td><asp:Label ID="lblBusinessTime" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblBusinessTimeValue" runat="server"></asp:Label></td>
                    <td>&nbsp;&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblBusinessType" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblBusinessTypeValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblDocumentNo" runat="server"></asp:Label></td>
                    <td><asp:HyperLink ID="aDocumentNo" runat="server"></asp:HyperLink></td>
                    <td />
                    <td><asp:Label ID="lblAccountAmount" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblAccountAmountValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblRevenueAmount" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblRevenueAmountValue" runat="server"></asp:Label></td>
                    <td />
                    <td><asp:Label ID="lblExpenditureAmount" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblExpenditureAmountValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCurrency" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCurrencyValue" runat="server"></asp:Label></td>
                    <td />
                    <td><asp:Label ID="lblBankStatementStatus" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblBankStatementStatusValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCreator" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCreatorValue" runat="server"></asp:Label></td>
                    <td />
                    <td><asp:Label ID="lblRevoker" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblRevokerValue" runat="server"></asp:Label></td>
                </tr>
            </table>  
        </div>
    </form>
</body>
</html>
