<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectEndUser.aspx.cs" Inherits="DepartmentAffair_ProjectEndUser" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/departmentaffair.js"></script>
    <script type="text/javascript" src="../Scripts/usertree.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <br />
            <h2>
                <asp:Label ID="lblProjectEndUserTitle" runat="server"></asp:Label>
                <asp:HiddenField ID="hidProjectID" runat="server" />
            </h2>
            <br />
            <hr />
            <br />
            <table>
                <tr>
                    <td><asp:Label ID="lblProjectTitle" runat="server"></asp:Label></td>
                    <td colspan="4"><asp:Label ID="lblProjectTitleValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblDepartment" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblDepartmentValue" runat="server"></asp:Label></td>
                    <td>&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblProjectLeader" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblProjectLeaderValue" runat="server"></asp:Label></td>
                </tr>
            </table>
            <br />
            <div id="divRoleMember" runat="server">
                <fieldset class="fieldsetstyle">
                    <legend><asp:Label ID="lblRoleMember" runat="server"></asp:Label></legend>                                
                    <table>
                        <tr>
                            <td>
                                <asp:HiddenField ID="hidRoleMember" runat="server" />
                                <asp:ListBox ID="lstRoleMember" runat="server" Width="400px" Height="300px"></asp:ListBox>                                
                                <asp:ListBox ID="lstUserDepartment" runat="server" CssClass="divhidden"></asp:ListBox>
                            </td>
                            <td valign="bottom">
                                <div class="buttons">
                                    <input type="button" id="btnSelectStaff" runat="server" class="regular" onclick="EV_modeAlert('envon')" /><br /><br />
                                    <input type="button" id="btnRemoveStaff" runat="server" class="regular" onclick="removenode()" />
                                </div>
                            </td>
                        </tr>
                    </table>
                </fieldset>
            </div>
            <br />
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click" />
                <asp:Button ID="btnReturn" runat="server" CssClass="regular" OnClick="btnReturn_Click" />
            </div>
        </div>
        <div id="envon">
            <div>
                <h2><asp:Label ID="lblSelectStaff" runat="server"></asp:Label></h2>
                <div>
                    <h2><a><asp:Label ID="lblSelectByDepartment" runat="server"></asp:Label></a><img src="../Images/Main/shapeDown.gif" alt="" /></h2>
                    <div style="height:212px; overflow:auto;">
                        <asp:TreeView ID="tvwDepartment" runat="server" CssClass="usertree" ImageSet="Arrows" ShowCheckBoxes="None">
                            <ParentNodeStyle Font-Bold="False" />
                            <HoverNodeStyle Font-Underline="True" ForeColor="#5555DD" />
                            <SelectedNodeStyle Font-Underline="True" ForeColor="#5555DD" HorizontalPadding="0px" VerticalPadding="0px" />
                            <NodeStyle ForeColor="Black" HorizontalPadding="5px" NodeSpacing="0px" VerticalPadding="0px" />
                        </asp:TreeView>
                    </div>
                </div>
                <div style="padding:5px;">
                    <input id="btnOK" runat="server" type="button" onclick="javascript:EV_closeAlert()" />
                </div>
            </div>
        </div>
    </form>
</body>
</html>
