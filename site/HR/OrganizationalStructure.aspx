<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OrganizationalStructure.aspx.cs" Inherits="HR_OrganizationalStructure" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/hr.js"></script>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
</head>
<body onload="Department_Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1"><a href="#" class="selectli1"><asp:Label ID="lblOrganizationalStructure" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag2"><a href="StaffList.aspx"><asp:Label ID="lblStaffList" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div id="content">
                <fieldset>
                    <legend><asp:Label ID="lblCompanyEmployees" runat="server"></asp:Label></legend>
                                    <p>
                                        <asp:TreeView ID="tvwDepartment" runat="server" ImageSet="Arrows" ShowCheckBoxes="None">
                                            <ParentNodeStyle Font-Bold="False" />
                                            <HoverNodeStyle Font-Underline="True" ForeColor="#5555DD" />
                                            <SelectedNodeStyle Font-Underline="True" ForeColor="#5555DD" HorizontalPadding="0px" VerticalPadding="0px" />
                                            <NodeStyle ForeColor="Black" HorizontalPadding="5px" NodeSpacing="0px" VerticalPadding="0px" />
                                        </asp:TreeView>
                                    </p>
                </fieldset>
                <iframe name="frmDepartment" id="frmDepartment" src="../About.aspx" frameborder="0" scrolling="auto" width="100%"></iframe>
            </div>
        </div>
    </form>
</body>
</html>
