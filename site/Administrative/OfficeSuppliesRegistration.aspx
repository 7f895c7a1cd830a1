<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OfficeSuppliesRegistration.aspx.cs" Inherits="Administrative_OfficeSuppliesRegistration" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administrative.js"></script>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />

    <script src="../JS/Public/DateTime/PublicDate.js" type="text/javascript">
    </script>

    <script src="../JS/Public/DateTime/My97DatePicker/WdatePicker.js" type="text/javascript">
    </script>

    <script src="../JS/Administrative/OfficeSuppliesRegistration.js" type="text/javascript">
    </script>

</head>
<body onload="frmTabContainer_Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a href="OfficeSuppliesManagement.aspx"><asp:Label ID="lblOfficeSuppliesInfoManagement" runat="server"></asp:Label></a></li>
                    <li id="tag2" runat="server"><a href="OfficeSuppliesStorage.aspx" ><asp:Label ID="lblOfficeSuppliesStorage" runat="server"></asp:Label></a></li>
                    <li id="tag3" runat="server"><a href="#" class="selectli1"><asp:Label ID="lblOfficeSuppliesRegistration" runat="server" CssClass="selectspan1">
                        </asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <cc1:TabContainer ID="TabContainer1" runat="server">
                        <cc1:TabPanel ID="tpRegistrationRecords" runat="server">
                            <ContentTemplate>
                                <fieldset class="fieldsetstyle" > 
                                    <legend><asp:Label ID="lblQueryConditions" runat="server"></asp:Label></legend>
                                    <table>
                                        <tr>
                                            <td>
                                                <asp:Label ID="lblOfficeSupplies" runat="server"></asp:Label>
                                                <asp:TextBox ID="txtOfficeSupplies" runat="server" MaxLength="20"></asp:TextBox>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblApplicant" runat="server"></asp:Label>
                                                <asp:TextBox ID="txtApplicant" runat="server" MaxLength="20"></asp:TextBox>
                                            </td>
                                            <td>
                                                <asp:Label ID="lblRegistrationType" runat="server"></asp:Label>
                                                <asp:DropDownList ID="dropRegistrationType" runat="server" CssClass="dropdownstyle">
                                                </asp:DropDownList>
                                            </td>
                                            <td>&nbsp;&nbsp;<asp:Button ID="btnOK" runat="server" CssClass="regular" OnClick="btnOK_Click" /></td>
                                        </tr>
                                    </table>
                                </fieldset>
                                <br />
                                <div>
                                    <asp:GridView ID="gridviewOfficeSuppliesRegistration" runat="server" AutoGenerateColumns="False"
                                        BorderWidth="0px" AllowPaging="True" AllowSorting="True" OnRowCommand="GridViewOfficeSuppliesRegistration_RowCommand"
                                        OnRowDataBound="gridviewOfficeSuppliesRegistration_RowDataBound" OnPageIndexChanging="gridviewOfficeSuppliesRegistration_PageIndexChanging" PageSize="1">
                                        <PagerTemplate>
                                            <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>&nbsp;&nbsp;
                                            <asp:Label ID="lblPage" runat="server"></asp:Label>
                                            <asp:LinkButton ID="lbtnFirst" CommandName="Page" CommandArgument="First" runat="server" Enabled='<%# !(((GridView)(((GridViewRow)(Container)).NamingContainer)).PageIndex == 0) %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnPrev" CommandName="Page" CommandArgument="Prev" runat="server" Enabled='<%# !(((GridView)(((GridViewRow)(Container)).NamingContainer)).PageIndex == 0) %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnNext" CommandName="Page" CommandArgument="Next" runat="server" Enabled='<%# !(((GridView)(((GridViewRow)(Container)).NamingContainer)).PageIndex == ((GridView)(((GridViewRow)(Container)).NamingContainer)).PageCount - 1) %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnLast" CommandName="Page" CommandArgument="Last" runat="server" Enabled='<%# !(((GridView)(((GridViewRow)(Container)).NamingContainer)).PageIndex == ((GridView)(((GridViewRow)(Container)).NamingContainer)).PageCount - 1) %>'></asp:LinkButton>
                                            &nbsp;<asp:Label ID="lblJump" runat="server"></asp:Label>
                                            <asp:TextBox ID="inPageNum" runat="server" MaxLength="10" CssClass="txtwxxs"></asp:TextBox> <asp:Button ID="btnGo" CommandName="go" runat="server" Text="go" /><br />
                                        </PagerTemplate>
                                    </asp:GridView>
                                </div>
                                <div id="divNodata" runat="server" class="gridview0">
                                    <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
                                </div>
                            </ContentTemplate>
                        </cc1:TabPanel>
                        <cc1:TabPanel ID="tpRegistrationInfo" runat="server">
                            <ContentTemplate>
                                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0"
                                    scrolling="auto" width="100%"></iframe>
                            </ContentTemplate>
                        </cc1:TabPanel>
                        <cc1:TabPanel ID="tpOfficeSuppliesRegistration" runat="server">
                            <ContentTemplate>
                                <iframe src="OfficeSuppliesRegistrationEdit.aspx" name="frmTabContainer2" id="frmTabContainer2" frameborder="0"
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
