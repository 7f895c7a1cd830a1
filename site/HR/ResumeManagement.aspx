<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ResumeManagement.aspx.cs" Inherits="HR_ResumeManagement" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/hr.js"></script>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
</head>
<body onload="frmTabContainer_Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1"><a href="#" class="selectli1"><asp:Label ID="lblResumeManagement" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag2" runat="server"><a href="InterviewRecord.aspx"><asp:Label ID="lblInterviewRecord" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
                        <ajaxToolkit:TabPanel ID="tpResumeList" runat="server">
                            <ContentTemplate>
                                <fieldset class="fieldsetstyle">
                                    <legend><asp:Label ID="lblQueryConditions" runat="server"></asp:Label></legend>
                                    <table>
                                        <tr>
                                            <td><asp:Label ID="lblFullName" runat="server"></asp:Label></td>
                                            <td><asp:TextBox ID="txtFullName" runat="server" MaxLength="50"></asp:TextBox></td>
                                            <td><asp:Label ID="lblGender" runat="server"></asp:Label></td>
                                            <td><asp:DropDownList ID="dropGender" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                                            <td><asp:Label ID="lblPersonnelStatus" runat="server"></asp:Label></td>
                                            <td><asp:DropDownList ID="dropPersonnelStatus" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                                            <td><asp:Label ID="lblPersonnelLevel" runat="server"></asp:Label></td>
                                            <td><asp:DropDownList ID="dropPersonnelLevel" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                                            <td><asp:Label ID="lblMaritalStatus" runat="server"></asp:Label></td>
                                            <td><asp:DropDownList ID="dropMaritalStatus" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                                        </tr>
                                        <tr>
                                            <td><asp:Label ID="lblEducation" runat="server"></asp:Label></td>
                                            <td><asp:DropDownList ID="dropEducation" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                                            <td><asp:Label ID="lblIndustriesInWhich" runat="server"></asp:Label></td>
                                            <td><asp:DropDownList ID="dropIndustriesInWhich" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                                            <td><asp:Label ID="lblTechnicalTitle" runat="server"></asp:Label></td>
                                            <td><asp:DropDownList ID="dropTechnicalTitle" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                                            <td><asp:Label ID="lblExpectedSalary" runat="server"></asp:Label></td>
                                            <td><asp:DropDownList ID="dropExpectedSalary" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                                            <td><asp:Label ID="lblKeyword" runat="server"></asp:Label></td>
                                            <td><asp:TextBox ID="txtKeyword" runat="server" MaxLength="50"></asp:TextBox>
                                                <asp:Button ID="btnOK" runat="server" CssClass="regular" OnClick="btnOK_Click" /></td>
                                        </tr>
                                    </table>
                                </fieldset>
                                <div class="gridview">
                                    <asp:GridView ID="gridviewCommon" runat="server" AutoGenerateColumns="False" BorderWidth="0px"
                                        AllowPaging="True" PageSize="1"
                                        OnRowCommand="gridviewCommon_RowCommand" OnRowDataBound="gridviewCommon_RowDataBound"
                                        OnPageIndexChanging="gridviewCommon_PageIndexChanging">
                                        <PagerTemplate>
                                            <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>&nbsp;&nbsp;
                                            <asp:Label ID="lblPage" runat="server"></asp:Label>
                                            <asp:LinkButton ID="lbtnFirst" runat="server" CommandName="Page" CommandArgument="First"
                                                Enabled="<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>"></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnPrev" runat="server" CommandName="Page" CommandArgument="Prev"
                                                Enabled="<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>"></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnNext" runat="server" CommandName="Page" CommandArgument="Next"
                                                Enabled="<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>"></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnLast" runat="server" CommandName="Page" CommandArgument="Last"
                                                Enabled="<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>"></asp:LinkButton>
                                            &nbsp;<asp:Label ID="lblJump" runat="server"></asp:Label>
                                            <asp:TextBox ID="inPageNum" runat="server" MaxLength="10" CssClass="txtwxxs"></asp:TextBox> <asp:Button ID="btnGo" runat="server" CommandName="go" Text="go" /><br />
                                        </PagerTemplate>
                                    </asp:GridView>
                                </div>
                                <div id="divNodata" runat="server" class="gridview0">
                                    <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
                                </div>
                            </ContentTemplate>
                        </ajaxToolkit:TabPanel>
                        <ajaxToolkit:TabPanel ID="tpResumeContent" runat="server">
                            <ContentTemplate>
                                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0"
                                    scrolling="auto" width="100%"></iframe>
                            </ContentTemplate>
                        </ajaxToolkit:TabPanel>
                        <ajaxToolkit:TabPanel ID="tpNewResume" runat="server">
                            <ContentTemplate>
                                <iframe src="ResumeEdit.aspx" name="frmNewResume" id="frmNewResume" frameborder="0"
                                    scrolling="auto" width="100%" height="600"></iframe>
                            </ContentTemplate>
                        </ajaxToolkit:TabPanel>
                    </ajaxToolkit:TabContainer>
                </div>
            </div>
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
