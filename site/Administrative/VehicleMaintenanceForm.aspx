<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VehicleMaintenanceForm.aspx.cs" Inherits="Administrative_VehicleMaintenanceForm" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administrative.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h2>
        <asp:Label ID="lblVehicleMaintenanceFormTitle" runat="server"></asp:Label>
        </h2>
        <asp:HiddenField ID="hidVehicleMaintenanceID" runat="server" />
        <asp:HiddenField ID="hidTitle" runat="server" />
        <asp:HiddenField ID="hidMessage" runat="server" />
        <asp:HiddenField ID="hidYes" runat="server" />
        <asp:HiddenField ID="hidNo" runat="server" />
        <table>
        <tr><td><asp:Label ID="lblVehicle" runat="server"></asp:Label></td>
            <td><asp:DropDownList ID="dropVehicle" runat="server"></asp:DropDownList>
            <asp:CustomValidator ID="valxVehicle" runat="server" Display="Dynamic" OnServerValidate="isVehicleFind"></asp:CustomValidator></td></tr>
        <tr><td><asp:Label ID="lblStartTime" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtStartTime" runat="server"></asp:TextBox>
            <ajaxToolkit:CalendarExtender ID="CalendarExtenderStartTime" runat="server" TargetControlID="txtStartTime"></ajaxToolkit:CalendarExtender>
            <asp:DropDownList ID="dropHour" runat="server"></asp:DropDownList><asp:Label ID="lblHour" runat="server"></asp:Label>
            <asp:DropDownList ID="dropMinute" runat="server"></asp:DropDownList><asp:Label ID="lblMinute" runat="server"></asp:Label></td></tr>
        <tr><td><asp:Label ID="lblEndTime" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtEndTime" runat="server"></asp:TextBox>
            <ajaxToolkit:CalendarExtender ID="CalendarExtenderEndTime" runat="server" TargetControlID="txtEndTime"></ajaxToolkit:CalendarExtender>
            <asp:DropDownList ID="dropHour2" runat="server"></asp:DropDownList><asp:Label ID="lblHour2" runat="server"></asp:Label>
            <asp:DropDownList ID="dropMinute2" runat="server"></asp:DropDownList><asp:Label ID="lblMinute2" runat="server"></asp:Label></td></tr>
        <tr><td><asp:Label ID="lblMaintenanceType" runat="server"></asp:Label></td>
            <td><asp:DropDownList ID="dropMaintenanceType" runat="server"></asp:DropDownList></td></tr>
        <tr><td><asp:Label ID="lblReason" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtReason" runat="server" TextMode="MultiLine" Rows="3" Columns="45"></asp:TextBox>
            <asp:RegularExpressionValidator ID="valeReason" runat="server" ControlToValidate="txtReason" Display="Dynamic" ValidationExpression="^[\s\S]{0,500}$"></asp:RegularExpressionValidator></td></tr>
        <tr><td><asp:Label ID="lblResponsiblePerson" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtResponsiblePerson" runat="server" MaxLength="50"></asp:TextBox></td></tr>
        <tr><td><asp:Label ID="lblCost" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtCost" runat="server" MaxLength="50"></asp:TextBox></td></tr>
        <tr><td><asp:Label ID="lblRemark" runat="server"></asp:Label></td>
            <td><asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine" Rows="3" Columns="45"></asp:TextBox>
            <asp:RegularExpressionValidator ID="valeRemark" runat="server" ControlToValidate="txtRemark" Display="Dynamic" ValidationExpression="^[\s\S]{0,500}$"></asp:RegularExpressionValidator></td></tr>
        <tr><td><asp:Label ID="lblCreator" runat="server"></asp:Label></td>
            <td><asp:Label ID="lblCreatorValue" runat="server"></asp:Label></td></tr>
        <tr><td><asp:Label ID="lblModifier" runat="server"></asp:Label></td>
            <td><asp:Label ID="lblModifierValue" runat="server"></asp:Label></td></tr>
        </table>
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <input id="btnDelete" type="button" runat="server" class="delete" />
        <asp:Button ID="btnDeleteTrue" runat="server" CausesValidation="False" OnClick="btnDeleteTrue_Click" />
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
