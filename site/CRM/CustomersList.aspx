<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CRM_CustomersList.aspx.cs" Inherits="CRM_CustomersList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/crm.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <h2><asp:Label ID="lblTitle" runat="server"></asp:Label></h2>
        <fieldset>
            <legend><asp:Label ID="lblQueryConditions" runat="server"></asp:Label></legend>
            <asp:Label ID="lblKeywords" runat="server"></asp:Label>
            <asp:TextBox ID="txtKeywords" runat="server" MaxLength="50"></asp:TextBox>
            <asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" />
        </fieldset>
        <asp:GridView ID="gridviewCustomer" runat="server" AutoGenerateColumns="false" AllowPaging="true" Width="100%"
            OnPageIndexChanging="gridviewCustomer_PageIndexChanging" OnRowDataBound="gridviewCustomer_RowDataBound"
            OnRowCommand="GridViewCustomer_RowCommand">
            <PagerTemplate>
                <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>&nbsp;&nbsp;
                <asp:Label ID="lblPage" runat="server"></asp:Label>
                <asp:LinkButton ID="lbtnFirst" runat="server" CommandName="Page" CommandArgument="First"></asp:LinkButton>
                <asp:LinkButton ID="lbtnPrev" runat="server" CommandName="Page" CommandArgument="Prev"></asp:LinkButton>
                <asp:LinkButton ID="lbtnNext" runat="server" CommandName="Page" CommandArgument="Next"></asp:LinkButton>
                <asp:LinkButton ID="lbtnLast" runat="server" CommandName="Page" CommandArgument="Last"></asp:LinkButton>
                &nbsp;<asp:Label ID="lblJump" runat="server"></asp:Label>
                <asp:TextBox ID="inPageNum" runat="server" MaxLength="10"></asp:TextBox> <asp:Button ID="btnGo" runat="server" CommandName="go" Text="go" />
            </PagerTemplate>
        </asp:GridView>
        <div id="divNodata" runat="server">
            <asp:Label ID="lblDataNotFound" runat="server"></asp:Label>
        </div>
    </div>
    </form>
</body>
</html>
