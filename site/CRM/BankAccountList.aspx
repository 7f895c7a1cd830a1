<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BankAccountList.aspx.cs" Inherits="CRM_BankAccountList" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title></title>
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" language="javascript" src="Js/FrmBankAccountList.js"></script>
    <script type="text/javascript" src="../Scripts/finance.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <asp:HiddenField ID="hidParentID" runat="server" />
            <div class="gridview3">
                <asp:GridView ID="gridviewBankAccount" runat="server"  AutoGenerateColumns="False"
                    BorderWidth="0px"  AllowSorting="True" PageSize="1" OnRowDataBound="gridviewBankAccount_RowDataBound">
                </asp:GridView>
            </div>
            <div id="divNodata" class="gridview0" runat="server">
                <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
            </div>
            <br />
            <div class="buttons">
                <asp:Button ID="btnNewBankAccount" runat="server" OnClick="btnNewBankAccount_Click"
                     CssClass="regular" />
            </div> 
        </div>
    </form>
</body>
</html>
