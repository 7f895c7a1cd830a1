<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PublicSettings.aspx.cs" Inherits="Administration_PublicSettings" %>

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
                    <li id="tag1" runat="server">
                        <a href="BasicInfoManagement.aspx">
                            <asp:Label ID="lblBasicInfo" runat="server"></asp:Label>
                        </a>
                    </li>
                    <li id="tag2" runat="server">
                        <a href="CustomAttrManagement.aspx">
                            <asp:Label ID="lblCustomAttribute" runat="server" 
></asp:Label>
                        </a>
                    </li>
                    <li id="tag3" runat="server">
                        <a href="FileTypeManagement.aspx">
                            <asp:Label ID="lblFileType" runat="server"></asp:Label>
                        </a>
                    </li>
                    <li id="tag4"><a href="PersonalSettings.aspx" >
                        <asp:Label ID="lblPersonalSettings" runat="server" 
></asp:Label>
                        </a>
                    </li>
                    <li id="tag5"><a class="selectli1" href="#">
                        <asp:Label ID="lblPublicSettings" runat="server" 
 CssClass="selectspan1"></asp:Label>
                        </a>
                    </li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <iframe id="frmCommon" runat="server" name="frmCommon" src="Settings.aspx" frameborder="0"
                        scrolling="auto" width="100%"></iframe>
                </div>
            </div>    
        </div>
    </form>
</body>
</html>
