<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WorkLogOpinionEdit.aspx.cs" Inherits="PersonalOffice_WorkLogOpinionEdit" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../css/small_msg.css" type="text/css" rel="Stylesheet" />
    <link href="../css/general.css" type="text/css" rel="Stylesheet" />

    <script language="javascript" type="text/javascript" src="../js/function.js"></script>

    <script type="text/javascript">

    function Init(){
        var xx = window.frmTabContainer.frmWorkLogOpinionModify.document; 
        var a=document.getElementById("commentFrame");   
        a.style.height=xx.body.scrollHeight+50; 
    }
    </script>

</head>
<body>
    <form id="form1" runat="server">
        <table cellpadding="5" cellspacing="5" border="0" width="100%">
                    <tr>
                        <td colspan="2" align="left" valign="top">
                            <div id="container">
                                <div id="title">
                                    <ul>
                                        <li id="tag1"><a class="selectli" href="#" onclick="SelectTag(1)">
                                            <asp:Label ID="lblEditComment" Text=""
                                                runat="server" CssClass="selectspan"></asp:Label></a></li>
                                    </ul>
                                </div>
                                <div class="mrc" id="mrc">
                                    <div id="mrc1">
                                        <table class="title-text" cellspacing="5" cellpadding="5" width="100%">
                                            <tr>
                                                <td width="5%">
                                                    <asp:Label ID="lblComment" runat="server" Text="Label"></asp:Label>
                                                </td>
                                                <td>
                                                    <asp:TextBox ID="txtComment" runat="server" TextMode="MultiLine" Rows="5" Width="400px"></asp:TextBox>
                                                    <asp:HtmlEditorExtender ID="HtmlEditorExtender1" runat="server" EnableSanitization="True"
                                                        TargetControlID="txtComment">
                                                    </asp:HtmlEditorExtender>
                                                </td>
                                            </tr>
                                            <tr>
                                                <td>                                                    
                                                </td>
                                                <td>
                                                    <asp:RequiredFieldValidator ID="valrComment" runat="server" ControlToValidate="txtComment"
                                                        Display="Dynamic" ErrorMessage="Content Need!"></asp:RequiredFieldValidator>
                                                </td>
                                            </tr>
                                            <tr>
                                                <td colspan="2">
                                                    <asp:HiddenField ID="hidWorkLogID" runat="server" />
                                                    <asp:Button ID="btnSave" runat="server" Text="Save" CssClass="button-style1" OnClick="btnSave_Click" />
                                                    <asp:Button ID="btnReturn" runat="server" Text="Return" 
                                                        CssClass="button-style1" onclick="btnReturn_Click" />
                                                </td>
                                            </tr>
                                        </table>
                                    </div>
                            </div>
                        </td>
                    </tr>
                </table>
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
    </form>
</body>
</html>
