<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomAttrList.aspx.cs" Inherits="Administration_CustomAttrList" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
    <style type="text/css">
        img { border:0px; width:16px; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <table class="noBorder" >
                <tr class="r2">
                    <td class="d1">
                        <h2><asp:Label ID="lblTitle" runat="server"></asp:Label></h2>                     
                    </td>
                </tr>
                <tr>
                    <td>
                        <div class="gridview3">
                            <asp:GridView ID="gridviewCustomAttr" runat="server" AutoGenerateColumns="False" BorderWidth="0px" AllowSorting="True" PageSize="1" OnRowDataBound="gridviewCustomAttr_RowDataBound"></asp:GridView>                            
                        </div>
                    </td>
                </tr>
            </table>    
        </div>
    </form>
</body>
</html>
