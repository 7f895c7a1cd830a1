<%@ Page Language="C#" AutoEventWireup="true" inherits="PersonalOffice_InternalMail" Codebehind="InternalMail.aspx.cs" %>

<%@ Import Namespace="System.Xml.XPath" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="head" runat="server">
    <title></title>
    <link href="../CSS/mail.css" type="text/css" rel="Stylesheet" />
    <script src="../Js/prototype.lite.js" type="text/javascript"></script>

    <script src="../Js/moo.fx.js" type="text/javascript"></script>

    <script src='../dwr/interface/ProcessRequest.js' type="text/javascript"></script>

    <script src="../Js/InternalMail.js" type="text/javascript"></script>

    <script src="../Scripts/personaloffice.js" type="text/javascript"></script>

</head>
<body onload="frmCommon_Load_Init()">
    <form id="form1" runat="server">
        <table width="905" border="0" align="left" cellpadding="0" cellspacing="0">
            <tr>
                <td>
                    <div class="mail_body">
                        <ul id="bar">
                            <li class="menu"><a>
                                <asp:Label ID="lblWriteMail" runat="server"></asp:Label></a></li>
                            <li id="li02"><a class="aT" href="MailList.aspx?type=1" target="frmCommon">
                                <asp:Label ID="lblGetMail" runat="server"></asp:Label></a></li>
                            <li id="li03"><a class="aT" href="MailCentre.aspx" target="frmCommon">
                                <asp:Label ID="lblMailCentre" runat="server"></asp:Label></a></li>
                        </ul>
                        <div class="sub">
                            <ul>
                                <li>
                                    <a class="aB" href="MailList.aspx?type=1" target="frmCommon">
                                        <asp:Label ID="lblInbox" runat="server"></asp:Label>
                                    </a>
                                </li>
                                <li>
                                    <a class="aB" href="MailList.aspx?type=2" target="frmCommon">
                                        <asp:Label ID="lblOutbox" runat="server"></asp:Label>
                                    </a>
                                </li>
                                <li>
                                    <a class="aB" href="MailList.aspx?type=3" target="frmCommon">
                                        <asp:Label ID="lblDraftBox" runat="server"></asp:Label>
                                    </a>
                                </li>
                                <li>
                                    <a class="aB" href="MailList.aspx?type=4" target="frmCommon">
                                        <asp:Label ID="lblRecycle" runat="server"></asp:Label>
                                    </a>
                                </li>
                                <li><a class="aB" href="Workgroup.aspx" target="frmCommon"><asp:Label ID="lblWorkGroup" runat="server"></asp:Label></a></li>
                            </ul>
                            <iframe src="MailList.aspx?type=1" name="frmCommon" id="frmCommon" runat="server" frameborder="0"
                                scrolling="auto" width="100%">
                        </iframe>
                    </div>
                    <b class="b4b d1"></b><b class="b3b d1"></b><b class="b2b d1"></b><b class="b1b"></b>
                </div>                
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
