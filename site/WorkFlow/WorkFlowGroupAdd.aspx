<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WorkFlowGroupAdd.aspx.cs" Inherits="WorkFlow_WorkFlowGroupAdd" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div id="container">
            <h2><asp:Label ID="lblAddWorkFlowGroup" runat="server"></asp:Label></h2>
            <br />
            <hr />
            <br />
            <table>
                <tr>
                    <td><asp:Label ID="lblWorkFlowGroupName" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtWorkFlowGroupName" runat="server" MaxLength="100" CssClass="txtstyle1"></asp:TextBox><span class="redtext">*</span>
                        <asp:RequiredFieldValidator ID="valrWorkFlowGroupName" runat="server" ControlToValidate="txtWorkFlowGroupName" ErrorMessage="" CssClass="redtext boldtext" Display="Dynamic"></asp:RequiredFieldValidator>
                    </td>
                </tr>
            </table>
            <br />
            <br />                    
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" Text="" CssClass="regular" OnClick="btnSave_Click" />
            </div>    
        </div>
    </form>
</body>
</html>
