<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BasicInfoList.aspx.cs" Inherits="Administration_BasicInfoList" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1"><a href="BasicInfoManagement.aspx"><asp:Label ID="lblBasicInfo" runat="server"></asp:Label></a></li>
                    <li id="tag2"><a class="selectli1" href="#"><asp:Label ID="lblTitle" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <asp:GridView ID="gridviewBasicInfo" runat="server" AutoGenerateColumns="false" Width="100%"></asp:GridView>
                <div id="divNodata" runat="server"><asp:Label ID="lblDataNotFound" runat="server"></asp:Label></div>
                <asp:Button ID="btnAdd" runat="server" CssClass="regular" OnClick="btnAdd_Click" CausesValidation="false" />
                <asp:Button ID="btnReturn" runat="server" CssClass="regular" OnClick="btnReturn_Click" CausesValidation="false" />
            </div>
        </div>
    </form>
</body>
</html>
