<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomerManagement.aspx.cs" Inherits="CRM_CustomerManagement" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/crm.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div id="container">
        <div id="title">
            <ul>
                <li id="tag1" runat="server"><a href="CustomerManagement.aspx"><asp:Label ID="lblCustomerInfo" runat="server"></asp:Label></a></li>
                <li id="tag2" runat="server"><a href="SupplierManagement.aspx"><asp:Label ID="lblSupplierInfo" runat="server"></asp:Label></a></li>
                <li id="tag3" runat="server"><a href="CustomerSupplierAdd.aspx?type=1"><asp:Label ID="lblNewCustomersSuppliers" runat="server"></asp:Label></a></li>
            </ul>
        </div>
        <table width="100%">
            <tr>
                <td valign="top" width="200">
                    <h3><asp:Label ID="lblCustomerType" runat="server"></asp:Label></h3>
                    <asp:TreeView ID="tvwCustomerType" runat="server"></asp:TreeView>
                </td>
                <td valign="top">
                    <iframe src="CustomersList.aspx?id=0&amp;type=1" name="frmCommon" id="frmCommon" frameborder="0" scrolling="auto" width="100%" height="600"></iframe>
                </td>
            </tr>
        </table>
    </div>
    </form>
</body>
</html>
