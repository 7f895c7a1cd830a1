<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="QueryResult.aspx.cs" Inherits="Administration_QueryResult" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/administration.js"></script>
</head>
<body onload="frmCommon_Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a class="selectli1" href="#"><asp:Label ID="lblQueryResult" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <iframe id="frmCommon" runat="server" name="frmCommon" frameborder="0" scrolling="auto" width="100%"></iframe>
                </div>
            </div>
        </div>
    </form>
</body>
</html>
