<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WorkFlowAdd.aspx.cs" Inherits="WorkFlow_WorkFlowAdd" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/workflow.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h2><asp:Label ID="lblAddWorkFlow" runat="server"></asp:Label></h2>
        <table>
            <tr><td><asp:Label ID="lblWorkFlowName" runat="server"></asp:Label></td>
                <td><asp:TextBox ID="txtWorkFlowName" runat="server" MaxLength="250"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="valrWorkFlowName" runat="server" ControlToValidate="txtWorkFlowName" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
            <tr><td><asp:Label ID="lblWorkFlowGroup" runat="server"></asp:Label></td>
                <td><asp:DropDownList ID="dropWorkFlowGroup" runat="server"></asp:DropDownList></td></tr>
            <tr><td><asp:Label ID="lblFlowType" runat="server"></asp:Label></td>
                <td><asp:DropDownList ID="dropFlowType" runat="server"></asp:DropDownList></td></tr>
            <tr><td><asp:Label ID="lblFormGroup" runat="server"></asp:Label></td>
                <td><asp:DropDownList ID="dropFormGroup" runat="server"></asp:DropDownList></td></tr>
            <tr><td><asp:Label ID="lblFormName" runat="server"></asp:Label></td>
                <td><asp:DropDownList ID="dropFormName" runat="server"></asp:DropDownList>
                    <asp:DropDownList ID="dropFormNameHid" runat="server" style="display:none"></asp:DropDownList>
                    <asp:HiddenField ID="hidFormName" runat="server" />
                    <asp:CompareValidator ID="valcFormName" runat="server" Type="String" ControlToValidate="dropFormName" Operator="NotEqual" ValueToCompare="0"></asp:CompareValidator></td></tr>
        </table>
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
    </form>
    <script type="text/javascript">initDropFormName();</script>
</body>
</html>
