<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProductManagement.aspx.cs" Inherits="CRM_ProductManagement" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/crm.js"></script>
</head>
<body onload="frmCommon_Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a class="selectli1" href="#">
                        <asp:Label ID="lblProductInfo" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag2" runat="server"><a href="ProductAdd.aspx">
                        <asp:Label ID="lblNewProducts" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div id="search">
                <fieldset id="searchids">
                    <legend>
                        <asp:Label ID="lblProductCategory" runat="server"></asp:Label>
                    </legend>
                    <p>
                        <asp:TreeView ID="tvwProductCategory" runat="server" ImageSet="Arrows" ShowCheckBoxes="None">
                            <ParentNodeStyle Font-Bold="False" />
                            <HoverNodeStyle Font-Underline="True" ForeColor="#5555DD" />
                            <SelectedNodeStyle Font-Underline="True" ForeColor="#5555DD" HorizontalPadding="0px"
                                VerticalPadding="0px" />
                            <NodeStyle ForeColor="Black" HorizontalPadding="5px" NodeSpacing="0px" VerticalPadding="0px" />
                        </asp:TreeView>
                    </p>
                </fieldset>
            </div>
        </div>   
    </form>
</body>
</html>
