<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CleanupLog.aspx.cs" Inherits="Administration_CleanupLog" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <script src="../Scripts/administration.js" type="text/javascript"></script>
</head>
<body onload="Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <asp:HiddenField ID="hidTitle" value="Confirm" runat="server" />
            <asp:HiddenField ID="hidMessage" value="Confirm" runat="server" />
            <asp:HiddenField ID="hidYes" runat="server" />
            <asp:HiddenField ID="hidNo" runat="server" />
            <div id="title">
                <ul>
                    <li id="tag1" runat="server">
                        <a href="SystemLog.aspx">
                            <asp:label id="lblSystemLog" runat="server" skinid="lblTitleSkin"></asp:label>
                        </a>
                    </li>
                    <li id="tag2" runat="server">
                        <a href="ErrorLog.aspx">
                            <asp:label id="lblErrorLog" runat="server" skinid="lblTitleSkin"></asp:label>
                        </a>
                    </li>
                    <li id="tag3" runat="server">
                        <a class="selectli1" href="#">
                            <asp:label id="lblCleanupLog" runat="server" skinid="lblTitleSkin" CssClass="selectspan1" ></asp:label>
                        </a>
                    </li>
                    <li id="tag4" runat="server">
                        <a href="CleanupSystem.aspx">
                            <asp:label id="lblCleanupSystem" runat="server" skinid="lblTitleSkin" ></asp:label>
                        </a>
                    </li>
                    <li id="tag6" runat="server">
                        <a href="Upgrade.aspx">
                            <asp:label id="lblUpgrade" runat="server" skinid="lblTitleSkin"></asp:label>
                        </a>
                    </li>
                    <li id="tag5" runat="server">
                        <a href="About.aspx">
                            <asp:label id="lblAbout" runat="server" skinid="lblTitleSkin"></asp:label>
                        </a>
                    </li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <fieldset class="fieldsetstyle" > 
                        <legend><asp:Label	ID="lblSystemLog1" runat="server" CssClass="fontsize" skinid="lblLabelSkin"></asp:Label></legend>
                        <table>
                            <tr>
                                <td><asp:Label	ID="lblSystemLogCount180" runat="server" CssClass="fontsize"	skinid="lblLabelSkin"></asp:Label></td>
                                <td>&nbsp;</td>
                                <td>
                                    <div class="buttons">
                                        <input id="btnDelete2" type="button" value="delete" class="delete2 regular" runat="server" />
                                    </div>
                                </td>
                            </tr>
                            <tr>
                                <td><asp:Label	ID="lblSystemLogCount30" runat="server" CssClass="fontsize"	skinid="lblLabelSkin"></asp:Label></td>
                                <td>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</td>
                                <td>
                                    <div class="buttons">
                                        <input id="btnDelete1" type="button" value="delete" class="delete regular" runat="server" />
                                    </div>
                                </td>
                            </tr>
                        </table>
                    </fieldset>
                </div>
                <div id="mrc2">
                    <fieldset class="fieldsetstyle" >
                        <legend><asp:Label	ID="lblErrorLog1" runat="server" CssClass="fontsize" skinid="lblLabelSkin"></asp:Label></legend>
                        <table>
                            <tr>
                                <td><asp:Label	ID="lblErrorLogCount180" runat="server" CssClass="fontsize"	skinid="lblLabelSkin"></asp:Label></td>
                                <td>&nbsp;</td>
                                <td>
                                    <div class="buttons">
                                        <input id="btnDelete4" type="button" value="delete" class="delete4 regular" runat="server" />
                                    </div>
                                </td>
                            </tr>
                            <tr>
                                <td><asp:Label	ID="lblErrorLogCount30" runat="server" CssClass="fontsize"	skinid="lblLabelSkin"></asp:Label></td>
                                <td>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</td>
                                <td>
                                    <div class="buttons">
                                        <input id="btnDelete3" type="button" value="delete" class="delete3 regular" runat="server" />
                                    </div>
                                </td>
                            </tr>
                        </table>
                    </fieldset>
                </div>
            </div>
        </div>
    </form>
</body>
</html>
