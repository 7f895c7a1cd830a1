<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SalarySchemeEdit.aspx.cs" Inherits="HR_SalarySchemeEdit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/hr.js"></script>
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <br />
            <h2><asp:Label ID="lblSalarySchemeTitle" runat="server"></asp:Label></h2>
            <br />
            <hr />
            <br />
            <table>
                <tr>
                    <td colspan="2">
                        <asp:Label ID="lblSalarySchemeName" runat="server"></asp:Label>
                        <asp:HiddenField ID="hidSalarySchemeID" runat="server" />
                        <asp:HiddenField ID="hidTitle" runat="server" />
                        <asp:HiddenField ID="hidMessage" runat="server" />
                        <asp:HiddenField ID="hidYes" runat="server" />
                        <asp:HiddenField ID="hidNo" runat="server" />
                        <asp:TextBox ID="txtSalarySchemeName" runat="server" MaxLength="100"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="valrSalarySchemaName" runat="server" Display="Dynamic" ControlToValidate="txtSalarySchemeName" CssClass="redtext"></asp:RequiredFieldValidator>
                    </td>
                </tr>
                <tr>
                    <td>
                        <fieldset class="fieldsetstyle" > 
                            <legend><asp:Label ID="lblSalaryItems" runat="server"></asp:Label></legend>
                            <asp:CheckBox ID="chkSI01" runat="server" /><br />
                            <asp:CheckBox ID="chkSI02" runat="server" /><br />
                            <asp:CheckBox ID="chkSI03" runat="server" /><br />
                            <asp:CheckBox ID="chkSI04" runat="server" /><br />
                            <asp:CheckBox ID="chkSI05" runat="server" /><br />
                            <asp:CheckBox ID="chkSI06" runat="server" /><br />
                            <asp:CheckBox ID="chkSI07" runat="server" /><br />
                            <asp:CheckBox ID="chkSI08" runat="server" /><br />
                            <asp:CheckBox ID="chkSI09" runat="server" /><br />
                            <asp:CheckBox ID="chkSI10" runat="server" /><br />
                            <asp:CheckBox ID="chkSI11" runat="server" /><br />
                            <asp:CheckBox ID="chkSI12" runat="server" /><br />
                            <asp:CheckBox ID="chkSI13" runat="server" /><br />
                            <asp:CheckBox ID="chkSI14" runat="server" /><br />
                            <asp:CheckBox ID="chkSI15" runat="server" /><br />
                            <asp:CheckBox ID="chkSI16" runat="server" /><br />
                            <asp:CheckBox ID="chkSI17" runat="server" /><br />
                            <asp:CheckBox ID="chkSI18" runat="server" /><br />
                            <asp:CheckBox ID="chkSI19" runat="server" /><br />
                            <asp:CheckBox ID="chkSI20" runat="server" /><br />
                            <asp:CheckBox ID="chkSI21" runat="server" /><br />
                            <asp:CheckBox ID="chkSI22" runat="server" /><br />
                            <asp:CheckBox ID="chkSI23" runat="server" /><br />
                            <asp:CheckBox ID="chkSI24" runat="server" /><br />
                            <asp:CheckBox ID="chkSI25" runat="server" /><br />
                        </fieldset>
                    </td>
                    <td>
                        <fieldset class="fieldsetstyle">
                            <legend><asp:Label ID="lblChargebackItems" runat="server"></asp:Label></legend>
                            <asp:CheckBox ID="chkCI01" runat="server" /><br />
                            <asp:CheckBox ID="chkCI02" runat="server" /><br />
                            <asp:CheckBox ID="chkCI03" runat="server" /><br />
                            <asp:CheckBox ID="chkCI04" runat="server" /><br />
                            <asp:CheckBox ID="chkCI05" runat="server" /><br />
                            <asp:CheckBox ID="chkCI06" runat="server" /><br />
                            <asp:CheckBox ID="chkCI07" runat="server" /><br />
                            <asp:CheckBox ID="chkCI08" runat="server" /><br />
                            <asp:CheckBox ID="chkCI09" runat="server" /><br />
                            <asp:CheckBox ID="chkCI10" runat="server" /><br />
                            <asp:CheckBox ID="chkCI11" runat="server" /><br />
                            <asp:CheckBox ID="chkCI12" runat="server" /><br />
                            <asp:CheckBox ID="chkCI13" runat="server" /><br />
                            <asp:CheckBox ID="chkCI14" runat="server" /><br />
                            <asp:CheckBox ID="chkCI15" runat="server" /><br />
                            <asp:CheckBox ID="chkCI16" runat="server" /><br />
                            <asp:CheckBox ID="chkCI17" runat="server" /><br />
                            <asp:CheckBox ID="chkCI18" runat="server" /><br />
                            <asp:CheckBox ID="chkCI19" runat="server" /><br />
                            <asp:CheckBox ID="chkCI20" runat="server" /><br />
                            <asp:CheckBox ID="chkCI21" runat="server" /><br />
                            <asp:CheckBox ID="chkCI22" runat="server" /><br />
                            <asp:CheckBox ID="chkCI23" runat="server" /><br />
                            <asp:CheckBox ID="chkCI24" runat="server" /><br />
                            <asp:CheckBox ID="chkCI25" runat="server" /><br />
                        </fieldset>
                    </td>
                </tr>
                <tr>
                    <td colspan="2"><asp:Label ID="lblCreator" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td colspan="2"><asp:Label ID="lblModifier" runat="server"></asp:Label></td>
                </tr>
            </table>
            <br />
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click" />
                <input type="button" value="delete" id="btnDelete" runat="server" class="delete regular" onclick="SalarySchemeDelete()" />
            </div>    
        </div>
    </form>
</body>
</html>
