<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Settings.aspx.cs" Inherits="Administration_Settings" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <h2>
                <asp:Label ID="lblSettingsTitle" runat="server"></asp:Label>
                <asp:HiddenField ID="hidSettingID" runat="server" />
                <asp:HiddenField ID="hidM" runat="server" />
            </h2>
            <br />
            <hr />
            <br />
            <table border="0">
                <tr>
                    <td>
                        <asp:Label ID="lblMailboxCapacity" runat="server"></asp:Label>
                        <asp:TextBox ID="txtMailboxCapacity" runat="server" MaxLength="5"></asp:TextBox>&nbsp;M&nbsp;
                        <asp:RequiredFieldValidator ID="valrMailboxCapacity" runat="server" Display="Dynamic" ControlToValidate="txtMailboxCapacity" CssClass="redtext"></asp:RequiredFieldValidator>
                        <asp:CustomValidator ID="valxMailboxCapacity" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="IsInt1"></asp:CustomValidator>                    
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Label ID="lblPersonalFileCabinetCapacity" runat="server"></asp:Label>
                        <asp:TextBox ID="txtPersonalFileCabinetCapacity" runat="server" MaxLength="5"></asp:TextBox>&nbsp;M&nbsp;
                        <asp:RequiredFieldValidator ID="valrPersonalFileCabinetCapacity" runat="server" Display="Dynamic" ControlToValidate="txtPersonalFileCabinetCapacity" CssClass="redtext"></asp:RequiredFieldValidator>
                        <asp:CustomValidator ID="valxPersonalFileCabinetCapacity" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="IsInt2"></asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Label ID="lblMailNumberPerPage" runat="server"></asp:Label>
                        <asp:TextBox ID="txtMailNumberPerPage" runat="server" MaxLength="4"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="valrMailNumberPerPage" runat="server" Display="Dynamic" ControlToValidate="txtMailNumberPerPage" CssClass="redtext"></asp:RequiredFieldValidator>
                        <asp:CustomValidator ID="valxMailNumberPerPage" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="IsInt3"></asp:CustomValidator>
                        <asp:CustomValidator ID="valxMailNumberPerPageCheckMax" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="CheckMax1"></asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Label ID="lblMaxMailNumberPerPage" runat="server"></asp:Label>
                        <asp:TextBox ID="txtMaxMailNumberPerPage" runat="server" MaxLength="4"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="valrMaxMailNumberPerPage" runat="server" Display="Dynamic" ControlToValidate="txtMaxMailNumberPerPage" CssClass="redtext"></asp:RequiredFieldValidator>
                        <asp:CustomValidator ID="valxMaxMailNumberPerPage" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="IsInt4"></asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Label ID="lblRecordNumberPerPage" runat="server"></asp:Label>
                        <asp:TextBox ID="txtRecordNumberPerPage" runat="server" MaxLength="4"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="valrRecordNumberPerPage" runat="server" Display="Dynamic" ControlToValidate="txtRecordNumberPerPage" CssClass="redtext"></asp:RequiredFieldValidator>
                        <asp:CustomValidator ID="valxRecordNumberPerPage" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="IsInt5"></asp:CustomValidator>
                        <asp:CustomValidator ID="valxRecordNumberPrePageCheckMax" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="CheckMax2"></asp:CustomValidator>
                    </td>                    
                </tr>
                <tr>
                    <td>
                        <asp:Label ID="lblMaxRecordNumberPerPage" runat="server"></asp:Label>
                        <asp:TextBox ID="txtMaxRecordNumberPerPage" runat="server" MaxLength="4"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="valrMaxRecordNumberPerPage" runat="server" Display="Dynamic" ControlToValidate="txtMaxRecordNumberPerPage" CssClass="redtext"></asp:RequiredFieldValidator>
                        <asp:CustomValidator ID="valxMaxRecordNumberPerPage" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="IsInt6"></asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Label ID="lblDefaultSearchDateRange" runat="server"></asp:Label>
                        <asp:TextBox ID="txtDefaultSearchDateRange" runat="server" MaxLength="4"></asp:TextBox>&nbsp;<asp:Label ID="lblDay" runat="server"></asp:Label>&nbsp;
                        <asp:RequiredFieldValidator ID="valrDefaultSearchDateRange" runat="server" Display="Dynamic" ControlToValidate="txtDefaultSearchDateRange" CssClass="redtext"></asp:RequiredFieldValidator>
                        <asp:CustomValidator ID="valxDefaultSearchDateRange" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="IsInt7"></asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:CheckBox ID="chkEnablePrivateBankAccount" runat="server" />
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:CheckBox ID="chkNameMode" runat="server" />
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Label ID="lblWeatherLink" runat="server"></asp:Label>
                        <asp:TextBox ID="txtWeatherLink" runat="server" MaxLength="500" CssClass="txtwxl"></asp:TextBox>
                     </td>
                </tr>
                <tr>
                    <td>
                        <asp:Label ID="lblMailAttachmentSizeLimit" runat="server"></asp:Label>
                        <asp:TextBox ID="txtMailAttachmentSizeLimit" runat="server" MaxLength="4"></asp:TextBox>&nbsp;M&nbsp;
                        <asp:RequiredFieldValidator ID="valrMailAttachmentSizeLimit" runat="server" Display="Dynamic" ControlToValidate="txtMailAttachmentSizeLimit" CssClass="redtext"></asp:RequiredFieldValidator>
                        <asp:CustomValidator ID="valxMailAttachmentSizeLimit" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="IsInt8"></asp:CustomValidator>
                        <asp:CustomValidator ID="valxMailAttachmentSizeLimitUp" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="CheckUpLimit"></asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:HyperLink ID="lnkWCF" runat="server" NavigateUrl="WCF.aspx"></asp:HyperLink>
                    </td>
                </tr>
            </table>
            <br />
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click" />
                <asp:Button ID="btnReturn" runat="server" CssClass="regular" OnClick="btnReturn_Click" />
            </div>
        </div>
    </form>
</body>
</html>
