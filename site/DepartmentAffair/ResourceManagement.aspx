<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ResourceManagement.aspx.cs" Inherits="DepartmentAffair_ResourceManagement" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/departmentaffair.js"></script>
    <script type="text/javascript">
        //Reload the TabPanel 'ResourceList' for saving and deleting event
        function frmTabContainer_Load_Init() { 
            if (document.getElementById('TabContainer1_tpResourceInfo_header').className == 'ajax__tab_active') 
            { document.getElementById('frmTabContainer').src = '../About.aspx';}
            if (document.getElementById('TabContainer1_tpNewResource_header').className == 'ajax__tab_active') 
            { document.getElementById('frmTabContainer2').src = 'ResourceEdit.aspx';}
            document.getElementById('TabContainer1_tpResourceList_btnOK').click(); 
        }
    </script>
</head>
<body onload="<%= IsPostBack ? "" : "frmTabContainer_Load_Init()" %>">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1"><a href="#" class="selectli1"><asp:Label id="lblResourceManagement" runat="Server" CssClass="selectspan1"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <cc1:TabContainer ID="TabContainer1" runat="server">
                        <cc1:TabPanel ID="tpResourceList" runat="server">
                            <ContentTemplate>
                                <fieldset class="fieldsetstyle" > 
                                    <legend><asp:Label ID="lblQueryConditions" runat="server"></asp:Label></legend>
                                    <table>
                                        <tr>                                            
                                            <td>
                                                <asp:Label ID="lblKeyword" runat="server"></asp:Label>
                                                <asp:TextBox ID="txtKeyword" runat="server" MaxLength="50"></asp:TextBox>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblResourceCategory" runat="server"></asp:Label>
                                                <asp:DropDownList ID="dropResourceCategory" runat="server" CssClass="dropdownstyle">
                                                </asp:DropDownList>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblDepartment" runat="server"></asp:Label>
                                                <asp:DropDownList ID="dropDepartment" runat="server" CssClass="dropdownstyle">
                                                </asp:DropDownList>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblUseSituation" runat="server"></asp:Label>
                                                <asp:DropDownList ID="dropUseSituation" runat="server" CssClass="dropdownstyle">
                                                </asp:DropDownList>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td><asp:CheckBox ID="chkBeLent" runat="server" /></td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <div class="buttons">
                                                    <asp:Button ID="btnOK" runat="server" class="regular" OnClick="btnOK_Click" />
                                                </div>
                                            </td>
                                        </tr>
                                    </table>
                                </fieldset>
                                <div>
                                                <asp:GridView ID="gridviewResource" runat="server" AutoGenerateColumns="False" 
                                                    BorderWidth="0px" onrowcommand="GridViewResource_RowCommand" 
                                                    onrowdatabound="gridviewResource_RowDataBound" AllowPaging="True" 
                                                    onpageindexchanging="gridviewResource_PageIndexChanging" AllowSorting="True" 
                                                    PageSize="1">
                                                    <PagerTemplate>
                                            <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>&nbsp;&nbsp;
                                            <asp:Label ID="lblPage" runat="server"></asp:Label>
                                            <asp:LinkButton ID="lbtnFirst" runat="server" CommandName="Page" CommandArgument="First"
                                                Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnPrev" runat="server" CommandName="Page" CommandArgument="Prev"
                                                Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnNext" runat="server" CommandName="Page" CommandArgument="Next"
                                                Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnLast" runat="server" CommandName="Page" CommandArgument="Last"
                                                Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>'></asp:LinkButton>
                                            &nbsp;<asp:Label ID="lblJump" runat="server"></asp:Label>
                                            <asp:TextBox ID="inPageNum" runat="server" MaxLength="10" CssClass="txtwxxs"></asp:TextBox> <asp:Button ID="btnGo" runat="server" CommandName="go" Text="go"/><br />
                                        </PagerTemplate>
                                                </asp:GridView>
                                </div>
                                <div class="gridview0" id="divNodata" runat="server">
                                    <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
                                </div>
                            </ContentTemplate>
                        </cc1:TabPanel>
                        <cc1:TabPanel ID="tpResourceInfo" runat="server">
                            <ContentTemplate>
                                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0"
                                    scrolling="auto" width="100%"></iframe>
                            </ContentTemplate>
                        </cc1:TabPanel>
                        <cc1:TabPanel ID="tpNewResource" runat="server">
                            <ContentTemplate>
                                <iframe src="ResourceEdit.aspx" name="frmTabContainer2" id="frmTabContainer2" frameborder="0"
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
