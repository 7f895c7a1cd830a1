<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CRM_MonthlySettlementEdit.aspx.cs" Inherits="CRM_MonthlySettlementEdit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="head">
    <title></title>
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/finance.js"></script>
    <style type="text/css">
        h1,h2 {margin:0;padding:0;font:16px Arial, Helvetica, sans-serif;}
        .datetitle {font:14px Arial, Helvetica, sans-serif;}
        .ctitle {text-align:right;background:#F5F5F5;}
	    .tcontent {background:#FFF;font:Arial, Helvetica, sans-serif;}		
	    .ltitle {font-weight:bold;width:8.5%;text-align:right;background:#F5F5F5;}
	    .rtitle {font-weight:bold;width:8.5%;text-align:right;background:#F5F5F5;}
	    .border {border-left:1px solid #999;border-right:1px solid #999;border-top:none;border-bottom:1px solid #999;background:#E8F0F7;}
	    .pleft {padding-left:5px;border-left:1px solid #999;border-top:none;border-bottom:1px solid #999;text-align:center;background:#999;}
	    .cright {text-align:right;border-right:1px solid #999;border-left:1px solid #999;border-bottom:1px solid #999;}
	    .cleft {text-align:left;border-left:1px solid #999;border-bottom:1px solid #999;}		
    </style>
</head>
<body>
    <form id="form1" runat="server">
        <div class="p10">
            <h2>
                <asp:Label ID="lblMonthlySettlementEditTitle" runat="server" Text=""></asp:Label>
                <asp:HiddenField ID="hidMonthlySettlementID" runat="server" />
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
                    <td colspan="2"><asp:Label ID="lblErrorMessage" runat="server" CssClass="redtext"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblMonth" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtMonth" runat="server" CssClass="txtreadonly txtws"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCreator" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCreatorValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCheckResult" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCheckResultValue" runat="server" CssClass="redtext"></asp:Label></td>
                </tr>
            </table>
            <br />
            <div class="buttons">
                <asp:Button ID="btnMonthlySettlement" runat="server" CssClass="regular" Text="" OnClick="btnMonthlySettlement_Click" />
                <input id="btnAntimonthlySettlement" type="button"  value="" class="delete regular" runat="server" />
                <asp:Button ID="btnAntimonthlySettlementTrue" runat="server" Text="" OnClick="btnAntimonthlySettlement_Click" />
            </div>
        </div>        
    </form>
</body>
</html>
