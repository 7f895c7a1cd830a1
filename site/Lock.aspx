<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Lock.aspx.cs" Inherits="Lock" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript" src="Scripts/functions.js"></script>
</head>
<body style="table-layout:fixed;">
    <form id="form1" runat="server" style="height:100%">
        <table width="100%" align="center"  style="height:100%;" border="0">
            <tr valign="middle" align="center">
                <td>
                    <asp:HiddenField ID="hidPassword" runat="server" />
                    <asp:HiddenField ID="hidWrongPassword" runat="server" />
                    <asp:Label ID="lblTitle" runat="server"></asp:Label>
                    <asp:Label ID="lblLockMessage" runat="server"></asp:Label></p>
                                <ul>
                                    <li><asp:Label ID="lblCurrentUser" runat="server"></asp:Label></li>
                                    <li>
                                        <asp:Label ID="lblPassword" runat="server"></asp:Label>
                                        <asp:TextBox ID="txtPassword" runat="server" TextMode="Password"></asp:TextBox>
                                    </li>                                    
                                </ul>
                                <input id="btnOK" type="button" runat="server" onserverclick="btnOK_ServerClick" />
                                <div style="text-align:right">
                                    <br />
                                    <asp:Label ID="lblCopyright" runat="server"></asp:Label>
    </form>
</body>
</html>
