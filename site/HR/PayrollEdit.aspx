<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PayrollEdit.aspx.cs" Inherits="HR_PayrollEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/hr.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div class="p10">
            <br />
            <h2>
                <asp:Label ID="lblSalaryEditTitle" runat="server"></asp:Label>
                <asp:Label ID="lblAuditTitle" runat="server"></asp:Label>
                <asp:HiddenField ID="hidSalaryID" runat="server" />
                <asp:HiddenField ID="hidRealWages" runat="server" />
                <asp:HiddenField ID="hidBankStatementID" runat="server" />
                <asp:HiddenField ID="hidTitle" runat="server" />
                <asp:HiddenField ID="hidMessage" runat="server" />
                <asp:HiddenField ID="hidYes" runat="server" />
                <asp:HiddenField ID="hidNo" runat="server" />
            </h2>
            <br />
            <hr />
            <br />
            <table>
                <tr>
                    <td><asp:Label ID="lblStaffName" runat="server"></asp:Label></td>
                    <td>
                        <asp:Label ID="lblStaffNameValue" runat="server"></asp:Label>
                        <asp:HiddenField ID="hidStaffID" runat="server" />
                        <asp:HiddenField ID="hidSalarySchemeID" runat="server" />
                    </td>
                    <td>&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblMonth" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblMonthValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblRealWages" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblRealWagesValue" runat="server"></asp:Label></td>
                    <td />
                </tr>
                <tr>
                    <td></td>
                    <td><asp:Label ID="lblSalaryItems" runat="server"></asp:Label></td>
                    <td />
                    <td></td>
                    <td><asp:Label ID="lblChargebackItems" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI01" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI01" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI01" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI01" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI02" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI02" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI02" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI02" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI03" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI03" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI03" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI03" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI04" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI04" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI04" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI04" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI05" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI05" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI05" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI05" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI06" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI06" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI06" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI06" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI07" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI07" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI07" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI07" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI08" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI08" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI08" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI08" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI09" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI09" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI09" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI09" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI10" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI10" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI10" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI10" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>

                <tr>
                    <td><asp:Label ID="lblSI11" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI11" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI11" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI11" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI12" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI12" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI12" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI12" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI13" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI13" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI13" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI13" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI14" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI14" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI14" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI14" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI15" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI15" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI15" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI15" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI16" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI16" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI16" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI16" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI17" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI17" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI17" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI17" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI18" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI18" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI18" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI18" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI19" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI19" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI19" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI19" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI20" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI20" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI20" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI20" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>

                <tr>
                    <td><asp:Label ID="lblSI21" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI21" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI21" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI21" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI22" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI22" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI22" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI22" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI23" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI23" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI23" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI23" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI24" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI24" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI24" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI24" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSI25" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSI25" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblCI25" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtCI25" runat="server" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr>
                    <td valign="top"><asp:Label ID="lblRemark" runat="server"></asp:Label></td>
                    <td colspan="4">
                        <asp:TextBox ID="txtRemarks" runat="server" MaxLength="500" TextMode="MultiLine" Rows="3" Columns="45"></asp:TextBox>
                        <asp:RegularExpressionValidator ID="valeRemark" runat="server" ControlToValidate="txtRemarks" CssClass="redtext" ValidationExpression="^[\s\S]{0,500}$"></asp:RegularExpressionValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCreator" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCreatorValue" runat="server"></asp:Label></td>
                    <td />
                    <td><asp:Label ID="lblAudit" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblAuditValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td></td>
                    <td colspan="4">
                        <asp:CustomValidator ID="valxSalary1" runat="server" Display="Dynamic" CssClass="redtext" ValidationGroup="va1" OnServerValidate="isEmpty"></asp:CustomValidator>
                        <asp:CustomValidator ID="valxSalary2" runat="server" Display="Dynamic" CssClass="redtext" ValidationGroup="va1" OnServerValidate="isNumber"></asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td colspan="4"><asp:Label ID="lblCheckMessage" runat="server" CssClass="redtext"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblPaymentAccount" runat="server"></asp:Label></td>
                    <td colspan="4">
                        <asp:DropDownList ID="dropPaymentAccount" runat="server" CssClass="dropdownstyle"></asp:DropDownList><asp:Label ID="lblStar" runat="server" Text="*" CssClass="redtext"></asp:Label>
                        <asp:CustomValidator ID="valxPaymentAccount" runat="server" Display="Dynamic" CssClass="redtext" ValidationGroup="va2" OnServerValidate="isPaymentAccountFound"></asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblPaymentDate" runat="server"></asp:Label></td>
                    <td colspan="4">
                        <asp:TextBox ID="txtPaymentDate" runat="server"></asp:TextBox>
                        <asp:CustomValidator ID="valxPaymentDate" runat="server" Display="Dynamic" CssClass="redtext" ValidationGroup="va1" OnServerValidate="isMonthSettlement"></asp:CustomValidator>
                        <cc1:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtPaymentDate"></cc1:CalendarExtender>
                    </td>
                </tr>
            </table>
            <br />
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" CssClass="regular" ValidationGroup="va1" OnClick="btnSave_Click" />
                <asp:Button ID="btnAudit" runat="server" CssClass="regular" OnClick="btnAudit_Click" />
                <asp:Button ID="btnAntiaudit" runat="server" CssClass="regular" OnClick="btnAntiaudit_Click" />
                <input type="button" value="delete" id="btnDelete" runat="server" class="delete regular" onclick="PayrollDelete()" />
                <asp:Button ID="btnPay" runat="server" CssClass="regular" ValidationGroup="va2" OnClick="btnPay_Click" />
                <asp:Button ID="btnRevocationPayment" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnRevocationPayment_Click" />
            </div>
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
