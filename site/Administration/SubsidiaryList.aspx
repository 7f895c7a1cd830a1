<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SubsidiaryList.aspx.cs" Inherits="Administration_SubsidiaryList" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <h2><asp:Label ID="lblTitle" runat="server"></asp:Label></h2>
            <asp:GridView ID="gridviewSubsidiary" runat="server" AutoGenerateColumns="false" Width="100%"></asp:GridView>
            <div id="divNodata" runat="server"><asp:Label ID="lblDataNotFound" runat="server"></asp:Label></div>
            <asp:Button ID="btnAdd" runat="server" CssClass="regular" OnClick="btnAdd_Click" CausesValidation="false" />
        </div>
    </form>
</body>
</html>
