<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="StaffEdit.aspx.cs" Inherits="HR_StaffEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/hr.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <h3><asp:Label ID="lblStaffEditTitle" runat="server"></asp:Label></h3>
    <asp:HiddenField ID="hidStaffID" runat="server" />
    <asp:HiddenField ID="hidTitle" runat="server" />
    <asp:HiddenField ID="hidMessage" runat="server" />
    <asp:HiddenField ID="hidYes" runat="server" />
    <asp:HiddenField ID="hidNo" runat="server" />
    <asp:HiddenField ID="hidNw" runat="server" />
    <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
        <ajaxToolkit:TabPanel ID="tpBasicInfo" runat="server">
            <ContentTemplate>
                <table>
                    <tr><td><asp:Label ID="lblStaffCode" runat="server"></asp:Label></td><td><asp:TextBox ID="txtStaffCode" runat="server" MaxLength="50"></asp:TextBox></td>
                        <td><asp:Label ID="lblEmployeeName" runat="server"></asp:Label></td><td><asp:TextBox ID="txtEmployeeName" runat="server" MaxLength="50"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="valrEmployeeName" runat="server" ControlToValidate="txtEmployeeName" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
                    <tr><td><asp:Label ID="lblGender" runat="server"></asp:Label></td><td><asp:DropDownList ID="dropGender" runat="server"></asp:DropDownList></td>
                        <td><asp:Label ID="lblForeignName" runat="server"></asp:Label></td><td><asp:TextBox ID="txtForeignName" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                    <tr><td><asp:Label ID="lblBirthday" runat="server"></asp:Label></td><td><asp:TextBox ID="txtBirthday" runat="server"></asp:TextBox>
                        <ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtBirthday"></ajaxToolkit:CalendarExtender></td>
                        <td><asp:Label ID="lblEducation" runat="server"></asp:Label></td><td><asp:DropDownList ID="dropEducation" runat="server"></asp:DropDownList></td></tr>
                    <tr><td><asp:Label ID="lblMaritalStatus" runat="server"></asp:Label></td><td><asp:DropDownList ID="dropMaritalStatus" runat="server"></asp:DropDownList></td>
                        <td><asp:Label ID="lblPoliticalAffiliation" runat="server"></asp:Label></td><td><asp:DropDownList ID="dropPoliticalAffiliation" runat="server"></asp:DropDownList></td></tr>
                    <tr><td><asp:Label ID="lblTitle" runat="server"></asp:Label></td><td><ajaxToolkit:ComboBox ID="comboTitle" runat="server"></ajaxToolkit:ComboBox></td>
                        <td><asp:Label ID="lblIDNumber" runat="server"></asp:Label></td><td><asp:TextBox ID="txtIDNumber" runat="server" MaxLength="50"></asp:TextBox></td></tr>
                    <tr><td><asp:Label ID="lblDepartment" runat="server"></asp:Label></td><td><asp:DropDownList ID="dropDepartment" runat="server"></asp:DropDownList></td>
                        <td><asp:Label ID="lblPosition" runat="server"></asp:Label></td><td><ajaxToolkit:ComboBox ID="comboPosition" runat="server"></ajaxToolkit:ComboBox></td></tr>
                    <tr><td><asp:Label ID="lblEntryDate" runat="server"></asp:Label></td><td><asp:TextBox ID="txtEntryDate" runat="server"></asp:TextBox>
                        <ajaxToolkit:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="txtEntryDate"></ajaxToolkit:CalendarExtender></td>
                        <td><asp:Label ID="lblRegularizedDate" runat="server"></asp:Label></td><td><asp:TextBox ID="txtRegularizedDate" runat="server"></asp:TextBox>
                        <ajaxToolkit:CalendarExtender ID="CalendarExtender3" runat="server" TargetControlID="txtRegularizedDate"></ajaxToolkit:CalendarExtender></td></tr>
                    <tr><td><asp:Label ID="lblEmployeeStatus" runat="server"></asp:Label></td><td><asp:DropDownList ID="dropEmployeeStatus" runat="server"></asp:DropDownList></td>
                        <td><asp:Label ID="lblDepartureDate" runat="server"></asp:Label></td><td><asp:TextBox ID="txtDepartureDate" runat="server"></asp:TextBox>
                        <ajaxToolkit:CalendarExtender ID="CalendarExtender4" runat="server" TargetControlID="txtDepartureDate" Format="yyyy/MM/dd"></ajaxToolkit:CalendarExtender></td></tr>
                    <tr><td><asp:Label ID="lblSalaryShceme" runat="server"></asp:Label></td><td><asp:DropDownList ID="dropSalaryScheme" runat="server"></asp:DropDownList></td>
                        <td><asp:Label ID="lblHometown" runat="server"></asp:Label></td><td><asp:TextBox ID="txtHometown" runat="server" MaxLength="100"></asp:TextBox></td></tr>
                    <tr><td><asp:Label ID="lblAccountAddress" runat="server"></asp:Label></td><td colspan="3"><asp:TextBox ID="txtAccountAddress" runat="server" MaxLength="200"></asp:TextBox></td></tr>
                    <tr><td><asp:Label ID="lblResidentialAddress" runat="server"></asp:Label></td><td colspan="3"><asp:TextBox ID="txtResidentialAddress" runat="server" MaxLength="200"></asp:TextBox></td></tr>
                    <tr><td><asp:Label ID="lblRemark" runat="server"></asp:Label></td><td colspan="3"><asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine" Rows="4"></asp:TextBox>
                        <asp:RegularExpressionValidator ID="valeRemark" runat="server" ControlToValidate="txtRemark" ValidationExpression="^[\s\S]{0,500}$" Display="Dynamic"></asp:RegularExpressionValidator></td></tr>
                    <tr><td><asp:Label ID="lblCreator" runat="server"></asp:Label></td><td><asp:Label ID="lblCreatorValue" runat="server"></asp:Label></td>
                        <td><asp:Label ID="lblModifier" runat="server"></asp:Label></td><td><asp:Label ID="lblModifierValue" runat="server"></asp:Label></td></tr>
                </table>
            </ContentTemplate>
        </ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="tpCustomAttribute" runat="server">
            <ContentTemplate>
                <table>
                    <tr><td><asp:Label ID="lblCustom1" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom1" runat="server" MaxLength="200"></asp:TextBox></td></tr>
                    <tr><td><asp:Label ID="lblCustom2" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom2" runat="server" MaxLength="200"></asp:TextBox></td></tr>
                    <tr><td><asp:Label ID="lblCustom3" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom3" runat="server" MaxLength="200"></asp:TextBox></td></tr>
                    <tr><td><asp:Label ID="lblCustom4" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom4" runat="server" MaxLength="200"></asp:TextBox></td></tr>
                    <tr><td><asp:Label ID="lblCustom5" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom5" runat="server" MaxLength="200"></asp:TextBox></td></tr>
                    <tr><td><asp:Label ID="lblCustom6" runat="server"></asp:Label></td><td><asp:TextBox ID="txtCustom6" runat="server" MaxLength="200"></asp:TextBox></td></tr>
                </table>
            </ContentTemplate>
        </ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="tpBankAccount" runat="server">
            <ContentTemplate>
                <iframe id="frmTabContainer" runat="server" frameborder="0" scrolling="auto" width="100%" height="400"></iframe>
            </ContentTemplate>
        </ajaxToolkit:TabPanel>
    </ajaxToolkit:TabContainer>
    <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
    <input type="button" id="btnDelete" runat="server" onclick="StaffDelete()" />
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
