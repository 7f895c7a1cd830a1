<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MailList.aspx.cs" Inherits="PersonalOffice_MailList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    <h3><asp:Label ID="lblTitle" runat="server"></asp:Label></h3>
    <asp:GridView ID="gridviewMail" runat="server" AutoGenerateColumns="false" OnRowDataBound="gridviewMail_RowDataBound">
        <Columns>
            <asp:HyperLinkField DataTextField="MailTitle" DataNavigateUrlFields="Url" DataNavigateUrlFormatString="{0}" />
            <asp:BoundField DataField="CreatorName" />
            <asp:BoundField DataField="CreateTime" />
            <asp:BoundField DataField="Size" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblNoData" runat="server"></asp:Label>
    </form>
</body>
</html>
