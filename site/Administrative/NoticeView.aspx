<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NoticeView.aspx.cs" Inherits="Administrative_NoticeView" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <br />
            <h2 style="text-align:center">
                <asp:Label ID="lblNoticeViewTitle" runat="server"></asp:Label>
            </h2>
            <br />
            <div style="text-align:center">
                <asp:Label ID="lblPostedBy" runat="server" CssClass="boldtext"></asp:Label>
                <asp:Label ID="lblModifier" runat="server"></asp:Label>
            </div>   
            <br />
            <hr />
            <br />
            <asp:Label ID="lblNoticeContent" runat="server"></asp:Label>                
        </div>
    </form>
</body>
</html>
