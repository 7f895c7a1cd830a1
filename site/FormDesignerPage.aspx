<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FormDesignerPage.aspx.cs" Inherits="FormDesignerPage" ValidateRequest="false" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>FormDesigner</title>
</head>
<body>
    <form id="form1" runat="server" style="height:100%">
    <asp:HiddenField ID="xmlstr" runat="server" />
    <asp:HiddenField ID="hidstatus" runat="server" />
    <asp:Button ID="btnUpload" runat="server" Text="Upload" style="display:none" OnClick="btnUpload_Click" />
    <asp:Button ID="btnClose" runat="server" Text="Close" style="display:none" OnClick="btnClose_Click" />
    </form>
</body>
</html>
