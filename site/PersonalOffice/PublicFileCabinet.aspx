<%@ Page Language="C#" AutoEventWireup="true" Inherits="PersonalOffice_PublicFileCabinet" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <style type="text/css">.hidden { display: none; }</style>
    <script type="text/javascript" src="../Scripts/personaloffice.js"></script>
</head>
<body onload="Load_Init()">
    <form id="form1" runat="server">
    <ul>
        <li><a href="PersonalFileCabinet.aspx"><asp:Label ID="lblPersonalFileCabinet" runat="server"></asp:Label></a></li>
        <li><a href="#"><asp:Label ID="lblPublicFileCabinet" runat="server"></asp:Label></a></li>
    </ul>
    <asp:HiddenField ID="hidTitle" runat="server" />
    <asp:HiddenField ID="hidMessage" runat="server" />
    <asp:HiddenField ID="hidYes" runat="server" />
    <asp:HiddenField ID="hidNo" runat="server" />
    <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
        <ajaxToolkit:TabPanel ID="tpFileList" runat="server">
            <ContentTemplate>
                <h3><asp:Label ID="lblFileList" runat="server"></asp:Label></h3>
                <asp:GridView ID="gridviewFiles" runat="server" AutoGenerateColumns="false" OnRowDataBound="gridviewFiles_RowDataBound"></asp:GridView>
                <asp:Label ID="lblFileNotFound" runat="server"></asp:Label>
                <p><asp:Label ID="lblSpaceUsed" runat="server"></asp:Label> <asp:Label ID="lblSpaceUsedValue" runat="server"></asp:Label></p>
            </ContentTemplate>
        </ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="tpUploadFile" runat="server">
            <ContentTemplate>
                <asp:Label ID="lblPleaseSelect" runat="server"></asp:Label>
                <input type="text" id="textfield" readonly="readonly" />
                <input type="button" id="btnBrowse" runat="server" onclick="FileBrowse()" />
                <asp:FileUpload ID="fuFile" runat="server" />
                <asp:Label ID="Label1" runat="server"></asp:Label>
                <asp:Button ID="btnUpload" runat="server" OnClick="btnUpload_Click" />
            </ContentTemplate>
        </ajaxToolkit:TabPanel>
    </ajaxToolkit:TabContainer>
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
