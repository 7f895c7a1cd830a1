<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FileTypeManagement.aspx.cs" Inherits="Administration_FileTypeManagement" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/administration.js"></script>
</head>
<body onload="frmTabContainer_Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a href="BasicInfoManagement.aspx"><asp:Label ID="lblBasicInfo" runat="server"></asp:Label></a></li>
                    <li id="tag2" runat="server"><a href="CustomAttrManagement.aspx"><asp:Label ID="lblCustomAttribute" runat="server"></asp:Label></a></li>
                    <li id="tag3"><a class="selectli1" href="#"><asp:Label ID="lblFileType" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag4"><a href="PersonalSettings.aspx"><asp:Label ID="lblPersonalSettings" runat="server"></asp:Label></a></li>
                    <li id="tag5" runat="server"><a href="PublicSettings.aspx"><asp:Label ID="lblPublicSettings" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <cc1:TabContainer ID="TabContainer1" runat="server">
                        <cc1:TabPanel ID="tpFileTypeList" runat="server">
                            <ContentTemplate>
                                <div class="gridview3">
                                    <asp:GridView ID="gridviewFileType" runat="server" AutoGenerateColumns="False" BorderWidth="0px"
                                        AllowSorting="True" PageSize="1" OnRowDataBound="gridviewFileType_RowDataBound">
                                    </asp:GridView>
                                </div>
                                <div id="divNodata" runat="server" class="gridview0">
                                    <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
                                </div>
                            </ContentTemplate>
                        </cc1:TabPanel>
                        <cc1:TabPanel ID="tpFileTypeInfo" runat="server">
                            <ContentTemplate>
                                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0"
                                    scrolling="auto" width="100%"></iframe>
                            </ContentTemplate>
                        </cc1:TabPanel>
                        <cc1:TabPanel ID="tpNewFileType" runat="server">
                            <ContentTemplate>
                                <iframe src="FileTypeEdit.aspx" name="frmTabContainer2" id="frmTabContainer2" frameborder="0"
                                    scrolling="auto" width="100%"></iframe>
                            </ContentTemplate>
                        </cc1:TabPanel>
                    </cc1:TabContainer>
                </div>
            </div>    
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
    </form>
</body>
</html>
