<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DepartmentAffair_ProjectManagement.aspx.cs" Inherits="DepartmentAffair_ProjectManagement" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/departmentaffair.js"></script>
</head>
<body onload="frmTabContainer_Load_Init();LoadProject()">
    <form id="form1" runat="server">
        <div id="container">
            <asp:TextBox ID="txtProjectID" runat="server"></asp:TextBox>
            <div id="title">
                <ul>
                    <li id="tag1"><a href="#" class="selectli1"><asp:Label ID="lblProjectManagement" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <cc1:TabContainer ID="TabContainer1" runat="server">
                        <cc1:TabPanel ID="tpProjectList" runat="server">
                            <ContentTemplate>
                                <fieldset class="fieldsetstyle" >
                                    <legend><asp:Label ID="lblQueryConditions" runat="server"></asp:Label></legend>
                                    <table>
                                        <tr>
                                            <td>
                                                <asp:Label ID="lblProjectTitle" runat="server"></asp:Label>
                                                <asp:TextBox ID="txtProjectTitle" runat="server" MaxLength="50"></asp:TextBox>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblProjectLeader" runat="server"></asp:Label>
                                                <asp:TextBox ID="txtProjectLeader" runat="server" MaxLength="50"></asp:TextBox>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblProjectStartDate" runat="server"></asp:Label>
                                                <asp:TextBox ID="txtStartDate" runat="server" CssClass="txtreadonly"></asp:TextBox>
                                                <cc1:CalendarExtender ID="CalendarExtenderStartTime" runat="server" TargetControlID="txtStartDate">
                                                </cc1:CalendarExtender>
                                                —
                                                <asp:TextBox ID="txtEndDate" runat="server" CssClass="txtreadonly"></asp:TextBox>
                                                <cc1:CalendarExtender ID="CalendarExtenderEndTime" runat="server" TargetControlID="txtEndDate">
                                                </cc1:CalendarExtender>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Button ID="btnOK" runat="server" CssClass="regular" OnClick="btnOK_Click" />
                                            </td>
                                        </tr>
                                    </table>
                                </fieldset>
                                <div>
                                    <asp:GridView ID="gridviewCommon" runat="server" AutoGenerateColumns="False" BorderWidth="0px"
                                        AllowPaging="True" AllowSorting="True" PageSize="1"
                                        OnRowCommand="gridviewCommon_RowCommand" OnRowDataBound="gridviewCommon_RowDataBound"
                                        OnPageIndexChanging="gridviewCommon_PageIndexChanging">
                                        <PagerTemplate>
                                            <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>&nbsp;&nbsp;
                                            <asp:Label ID="lblPage" runat="server"></asp:Label>
                                            <asp:LinkButton ID="lbtnFirst" runat="server" CommandName="Page" CommandArgument="First" Enabled="<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>"></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnPrev" runat="server" CommandName="Page" CommandArgument="Prev" Enabled="<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>"></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnNext" runat="server" CommandName="Page" CommandArgument="Next" Enabled="<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>"></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnLast" runat="server" CommandName="Page" CommandArgument="Last" Enabled="<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>"></asp:LinkButton>  
                                             &nbsp;<asp:Label ID="lblJump" runat="server"></asp:Label>
                                            <asp:TextBox ID="inPageNum" runat="server" MaxLength="10" CssClass="txtwxxs"></asp:TextBox> <asp:Button ID="btnGo" runat="server" CommandName="go" Text="go" /><br />                              
                                        </PagerTemplate>
                                    </asp:GridView>
                                </div>
                                <div id="divNodata" runat="server" class="gridview0">
                                    <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
                                </div>
                            </ContentTemplate>
                        </cc1:TabPanel>
                        <cc1:TabPanel ID="tpProjectInformation" runat="server">
                            <ContentTemplate>
                                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0"
                                    scrolling="auto" width="100%"></iframe>
                            </ContentTemplate>
                        </cc1:TabPanel>
                        <cc1:TabPanel ID="tpNewProject" runat="server">
                            <ContentTemplate>
                                <iframe src="ProjectEdit.aspx" name="frmTabContainer2" id="frmTabContainer2" frameborder="0"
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
