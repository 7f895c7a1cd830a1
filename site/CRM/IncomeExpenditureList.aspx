<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IncomeExpenditureList.aspx.cs" Inherits="CRM_IncomeExpenditureList" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <script src="../Scripts/jquery-1.4.2.min.js" type="text/javascript"></script>
    <script src="../Scripts/functions.js" type="text/javascript"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <div class="gridview3">
                <asp:GridView ID="gridviewIncomeExpenditure" runat="server" AutoGenerateColumns="False"
                    BorderWidth="0px" AllowSorting="True" PageSize="1"
                    OnRowDataBound="gridviewIncomeExpenditure_RowDataBound">
                </asp:GridView>
            </div>
            <div class="gridview0" id="divNodata" runat="server">
                <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
            </div>            
        </div>
    </form>
</body>
</html>
