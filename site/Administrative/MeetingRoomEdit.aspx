<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MeetingRoomManagementEdit.aspx.cs" Inherits="Administrative_MeetingRoomEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administrative.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h2>
        <asp:Label ID="lblMeetingRoomEditTitle" runat="server" ></asp:Label>
        </h2>
        <asp:HiddenField ID="hidMeetingRoomID" runat="server" ></asp:HiddenField>
        <asp:HiddenField ID="hidTitle" runat="server" ></asp:HiddenField>
        <asp:HiddenField ID="hidMessage" runat="server" ></asp:HiddenField>
        <asp:HiddenField ID="hidYes" runat="server" ></asp:HiddenField>
        <asp:HiddenField ID="hidNo" runat="server" ></asp:HiddenField>
        <table>
        <tr><td>
        <asp:Label ID="lblMeetingRoomName" runat="server" ></asp:Label>
        </td><td>
        <asp:TextBox ID="txtMeetingRoomName" runat="server" MaxLength="100"></asp:TextBox>
        <asp:RequiredFieldValidator ID="valrMeetingRoomName" runat="server" ControlToValidate="txtMeetingRoomName" Display="Dynamic"></asp:RequiredFieldValidator>
        </td></tr>
        <tr><td>
        <asp:Label ID="lblCapacity" runat="server" ></asp:Label>
        </td><td>
        <asp:TextBox ID="txtCapacity" runat="server" MaxLength="50"></asp:TextBox>
        </td></tr>
        <tr><td>
        <asp:Label ID="lblEquipmentCase" runat="server" ></asp:Label>
        </td><td>
        <asp:TextBox ID="txtEquipmentCase" runat="server" MaxLength="250"></asp:TextBox>
        </td></tr>
        <tr><td>
        <asp:Label ID="lblLocation" runat="server" ></asp:Label>
        </td><td>
        <asp:TextBox ID="txtLocation" runat="server" MaxLength="250"></asp:TextBox>
        </td></tr>
        <tr><td>
        <asp:Label ID="lblMeetingRoomManager" runat="server" ></asp:Label>
        </td><td>
        <asp:TextBox ID="txtMeetingRoomManager" runat="server" MaxLength="100"></asp:TextBox>
        </td></tr>
        <tr><td>
        <asp:Label ID="lblMeetingRoomStatus" runat="server" ></asp:Label>
        </td><td>
        <asp:DropDownList ID="dropMeetingRoomStatus" runat="server" ></asp:DropDownList>
        </td></tr>
        <tr><td>
        <asp:Label ID="lblRemark" runat="server" ></asp:Label>
        </td><td>
        <asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine" Rows="4" Columns="60"></asp:TextBox>
        <asp:RegularExpressionValidator ID="valeRemark" runat="server" ControlToValidate="txtRemark" Display="Dynamic" ValidationExpression="^[\s\S]{0,500}$"></asp:RegularExpressionValidator>
        </td></tr>
        <tr><td>
        <asp:Label ID="lblCreator" runat="server" ></asp:Label>
        </td><td>
        <asp:Label ID="lblCreatorValue" runat="server" ></asp:Label>
        </td></tr>
        <tr><td>
        <asp:Label ID="lblModifier" runat="server" ></asp:Label>
        </td><td>
        <asp:Label ID="lblModifierValue" runat="server" ></asp:Label>
        </td></tr>
        </table>
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click"></asp:Button>
        <input type="button" runat="server" id="btnDelete" value="" onclick="return AdmDelete('meetingroom', document.getElementById('hidMeetingRoomID').value)" />
    </form>
</body>
</html>
