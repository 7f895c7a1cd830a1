<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomerSupplierEdit.aspx.cs" Inherits="CRM_CustomerSupplierEdit" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/crm.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <h2>
                <asp:Label ID="lblNewCustomersSuppliers" runat="server"></asp:Label>
                <asp:HiddenField ID="hidCustomerID" runat="server" />
                <asp:HiddenField ID="hidType" runat="server" />
                <asp:HiddenField ID="hidTitle" runat="server" />
                <asp:HiddenField ID="hidMessage" runat="server" />
                <asp:HiddenField ID="hidYes" runat="server" />
                <asp:HiddenField ID="hidNo" runat="server" />
            </h2>
            <br />
            <cc1:TabContainer ID="TabContainer1" runat="server" ActiveTabIndex="0" Width="95%">
                <cc1:TabPanel ID="tpBasicInfo" runat="server" HeaderText="">
                    <ContentTemplate>
                        <table>
                            <tr>
                                <td><asp:Label ID="lblCustomerCode" runat="server"></asp:Label></td>
                                <td>
                                    <asp:TextBox ID="txtCustomerCode" runat="server" MaxLength="50" CssClass="txtstyle2"></asp:TextBox>
                                    <a href="#" id="lnkTip" runat="server"><asp:Label ID="lblAccountTip" runat="server"></asp:Label></a> 
                                    <span class="redtext">*</span>
                                    <asp:TextBox ID="txtCustomerID" runat="server" Visible="false"></asp:TextBox>                                    
                                    
                                    <cc1:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="lnkTip"
                                        PopupControlID="pnlCustomerList" OkControlID="btnOK" OnOkScript="onOK()" DropShadow="true"
                                        PopupDragHandleControlID="pnlCustomerList" Enabled="True" BackgroundCssClass="popbg"
                                        DynamicServicePath="">
                                    </cc1:ModalPopupExtender>
                                </td>
                                <td>&nbsp;&nbsp;&nbsp;</td>
                                <td><asp:Label ID="lblCustomerName" runat="server"></asp:Label></td>
                                <td>
                                    <asp:TextBox ID="txtCustomerName" runat="server" MaxLength="250" CssClass="txtstyle2"></asp:TextBox>
                                </td>
                            </tr>
                            <tr>
                                <td />
                                <td>
                                    <asp:RequiredFieldValidator ID="valrCustomerCode" runat="server" ControlToValidate="txtCustomerCode"
                                        CssClass="redtext" Display="Dynamic"></asp:RequiredFieldValidator>
                                    <asp:CustomValidator ID="valxCustomerCode" runat="server" ControlToValidate="txtCustomerCode"
                                        CssClass="redtext" Display="Dynamic" OnServerValidate="isCustomerCodeExist"></asp:CustomValidator>
                                </td>
                                <td />
                                <td/>
                                <td>
                                    <asp:RequiredFieldValidator ID="valrCustomerName" runat="server" ControlToValidate="txtCustomerName"
                                        CssClass="redtext" Display="Dynamic"></asp:RequiredFieldValidator>
                                </td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblIdentity" runat="server"></asp:Label></td>
                                <td>
                                    <asp:CheckBox ID="chkCustomer" runat="server" />&nbsp;<asp:CheckBox ID="chkSupplier" runat="server" />
                                    <asp:CustomValidator ID="valxIdentity" runat="server" CssClass="redtext" ErrorMessage="afasfdsafdsadfsdf"
                                        Display="Dynamic" OnServerValidate="isIdentitySelected"></asp:CustomValidator>
                                </td>
                                <td />
                                <td><asp:Label ID="lblNameAbbreviation" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtNameAbbreviation" runat="server" MaxLength="10" CssClass="txtstyle2"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblCustomerType" runat="server"></asp:Label></td>
                                <td><asp:DropDownList ID="dropCustomerType" runat="server"></asp:DropDownList></td>
                                <td></td>
                                <td><asp:Label ID="lblCustomerClass" runat="server"></asp:Label></td>
                                <td><asp:DropDownList ID="dropCustomerClass" runat="server"></asp:DropDownList></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblSupplierType" runat="server"></asp:Label></td>
                                <td><asp:DropDownList ID="dropSupplierType" runat="server"></asp:DropDownList></td>
                                <td />
                                <td><asp:Label ID="lblCustomerNature" runat="server"></asp:Label></td>
                                <td><asp:DropDownList ID="dropCustomerNature" runat="server"></asp:DropDownList></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblIndustry" runat="server"></asp:Label></td>
                                <td><asp:DropDownList ID="dropIndustry" runat="server"></asp:DropDownList></td>
                                <td />
                                <td><asp:Label ID="lblPrimaryContact" runat="server"></asp:Label></td>
                                <td><asp:DropDownList ID="dropPrimaryContact" runat="server"></asp:DropDownList></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblPhone" runat="server"></asp:Label></td>
                                <td>
                                    <asp:TextBox ID="txtPhone" runat="server" MaxLength="50" CssClass="txtstyle2"></asp:TextBox>
                                    <asp:HiddenField ID="hidContactInfoID" runat="server" />
                                </td>
                                <td />
                                <td><asp:Label ID="lblMobileTelephone" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtMobileTelephone" runat="server" MaxLength="50" CssClass="txtstyle2"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblFax" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtFax" runat="server" CssClass="txtstyle2" MaxLength="50"></asp:TextBox></td>
                                <td />
                                <td><asp:Label ID="lblEmail" runat="server"></asp:Label></td>
                                <td>
                                    <asp:TextBox ID="txtEmail" runat="server" CssClass="txtstyle2" MaxLength="50"></asp:TextBox>
                                    <asp:RegularExpressionValidator ID="valeEMail" runat="server" ControlToValidate="txtEmail"
                                        CssClass="redtext" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator>
                                </td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblIM" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtIM" runat="server" CssClass="txtstyle2" MaxLength="50"></asp:TextBox></td>
                                <td />
                                <td><asp:Label ID="lblMicroblog" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtMicroblog" runat="server" CssClass="txtstyle2" MaxLength="250"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblWebsite" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtWebsite" runat="server" MaxLength="100" CssClass="txtstyle2"></asp:TextBox></td>
                                <td />
                                <td><asp:Label ID="lblCustomerSource" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtCustomerSource" runat="server" MaxLength="250" CssClass="txtstyle2"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblCity" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtCity" runat="server" MaxLength="250" CssClass="txtstyle2"></asp:TextBox></td>
                                <td />
                                <td><asp:Label ID="lblState" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtState" runat="server" MaxLength="250" CssClass="txtstyle2"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblCountry" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtCountry" runat="server" MaxLength="250" CssClass="txtstyle2"></asp:TextBox></td>
                                <td />
                                <td><asp:Label ID="lblPostalCode" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtPostalCode" runat="server" MaxLength="100" CssClass="txtstyle2"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblAddressLine" runat="server"></asp:Label></td>
                                <td colspan="4">
                                    <asp:TextBox ID="txtAddressLine" runat="server" CssClass="txtstyle3" MaxLength="250"></asp:TextBox>
                                    <asp:HiddenField ID="hidAddressID" runat="server" />
                                </td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblForeignAddressLine" runat="server"></asp:Label></td>
                                <td colspan="4"><asp:TextBox ID="txtForeignAddressLine" runat="server" MaxLength="250" CssClass="txtstyle3"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td valign="top"><asp:Label ID="lblRemark" runat="server"></asp:Label></td>
                                <td colspan="4"><asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine" Rows="5" Columns="65"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblCreator" runat="server"></asp:Label></td>
                                <td><asp:Label ID="lblCreatorValue" runat="server"></asp:Label></td>
                                <td />
                                <td><asp:Label ID="lblCreateTime" runat="server"></asp:Label></td>
                                <td><asp:Label ID="lblCreateTimeValue" runat="server"></asp:Label></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblModifier" runat="server"></asp:Label></td>
                                <td><asp:Label ID="lblModifierValue" runat="server"></asp:Label></td>
                                <td />
                                <td><asp:Label ID="lblModifierTime" runat="server"></asp:Label></td>
                                <td><asp:Label ID="lblModifierTimeValue" runat="server"></asp:Label></td>
                            </tr>
                        </table>
                    </ContentTemplate>
                </cc1:TabPanel>
                <cc1:TabPanel ID="tpRegistrationInfo" runat="server" HeaderText="">
                    <ContentTemplate>
                        <table>
                            <tr>
                                <td><asp:Label ID="lblPayerName" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtPayerName" runat="server" CssClass="txtstyle2"></asp:TextBox></td>
                                <td>&nbsp;&nbsp;&nbsp;</td>
                                <td><asp:Label ID="lblTaxpayerID" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtTaxpayerID" runat="server" MaxLength="50" CssClass="txtstyle2"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblBusinesslicense" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtBusinesslicense" runat="server" MaxLength="100" CssClass="txtstyle2"></asp:TextBox></td>
                                <td />
                                <td><asp:Label ID="lblInvoiceType" runat="server"></asp:Label></td>
                                <td><asp:DropDownList ID="dropInvoiceType" runat="server"></asp:DropDownList></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblDepositBank" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtDepositBank" runat="server" MaxLength="100" CssClass="txtstyle2"></asp:TextBox></td>
                                <td />
                                <td><asp:Label ID="lblAccountNumber" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtAccountNumber" runat="server" MaxLength="50" CssClass="txtstyle2"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblRegisteredCapital" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtRegisteredCapital" runat="server" Width="100px"></asp:TextBox>&nbsp;<asp:Label ID="lblTenThousand" runat="server"></asp:Label></td>
                                <td />
                                <td><asp:Label ID="lblLegalRepresentative" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtLegalRepresentative" runat="server" CssClass="txtstyle2"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblCompanyType" runat="server"></asp:Label></td>
                                <td><asp:DropDownList ID="dropCompanyType" runat="server"></asp:DropDownList></td>
                                <td></td>
                                <td><asp:Label ID="lblBusiness" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtBusiness" runat="server" CssClass="txtstyle2"></asp:TextBox></td>
                            </tr>
                        </table>
                    </ContentTemplate>
                </cc1:TabPanel> 
                <cc1:TabPanel ID="tpCustomAttribute" runat="server" HeaderText="">
                    <ContentTemplate>
                        <table>
                            <tr>
                                <td><asp:Label ID="lblCustom1" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtCustom1" runat="server" CssClass="txtstyle2" MaxLength="250"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblCustom2" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtCustom2" runat="server" CssClass="txtstyle2" MaxLength="250"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblCustom3" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtCustom3" runat="server" CssClass="txtstyle2" MaxLength="250"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblCustom4" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtCustom4" runat="server" CssClass="txtstyle2" MaxLength="250"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblCustom5" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtCustom5" runat="server" CssClass="txtstyle2" MaxLength="250"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblCustom6" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtCustom6" runat="server" CssClass="txtstyle2" MaxLength="250"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblCustom7" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtCustom7" runat="server" CssClass="txtstyle2" MaxLength="250"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblCustom8" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtCustom8" runat="server" CssClass="txtstyle2" MaxLength="250"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblCustom9" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtCustom9" runat="server" CssClass="txtstyle2" MaxLength="250"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblCustom10" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtCustom10" runat="server" CssClass="txtstyle2" MaxLength="250"></asp:TextBox></td>
                            </tr>
                        </table>
                    </ContentTemplate>
                </cc1:TabPanel>
                <cc1:TabPanel ID="tpContact" runat="server" HeaderText="">
                    <ContentTemplate>
                        <table id="tiptable">
                            <tr>
                                <td>
                                    <div id="divContact" runat="server">
                                    </div>
                                </td>
                            </tr>
                        </table>
                    </ContentTemplate>
                </cc1:TabPanel>
                <cc1:TabPanel ID="tpBankAccount" runat="server">
                    <ContentTemplate>
                        <iframe src="BankAccountList.aspx" name="frmTabContainer" id="frmTabContainer" runat="server"
                            frameborder="0" height="300" scrolling="auto" width="100%"></iframe>
                    </ContentTemplate>
                </cc1:TabPanel>
            </cc1:TabContainer>
            <br />                    
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click" />
                <asp:Button ID="btnAddContacts" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnAddContacts_Click" />
                <input type="button" value="" id="btnDelete" runat="server" class="delete regular" />
                <asp:Button ID="btnDeleteTrue" runat="server" CausesValidation="false" OnClick="btnDelete_Click" />
                <asp:Button ID="btnReturn" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnReturn_Click" />
                <asp:Button ID="btnRepeatCustomerMerger" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnRepeatCustomerMerger_Click" />
            </div>    
        </div>
        <asp:Panel ID="pnlCustomerList" runat="server" BorderColor="Black" BorderStyle="None" Height="365px" Width="400px">
            <div class="box2 fl">
                <div class="clearfix_after tabletitle ">
                    <div class="h2Left fl" style="text-align:left"><asp:Label ID="lblCustomerList" runat="server"></asp:Label></div>
                </div>
                <div>
                    <h2><a><asp:Label ID="lblRecentRegisteredCustomers" runat="server"></asp:Label></a><img src="../Images/Main/shapeDown.gif" alt="" /></h2>
                            <div class="gridview" style="height:272px;overflow:auto;">
                                <asp:GridView ID="gridviewCustomer" runat="server" AutoGenerateColumns="False" BorderWidth="0px"
                                    OnRowDataBound="gridviewCustomer_RowDataBound">
                                </asp:GridView>
                                <asp:Label ID="lblCustomerNotFound" runat="server" Text=""></asp:Label>
                            </div>
                        </div>
                        <div style="clear:both; padding:5px; background-color:#FFF8DC">
                            <asp:Button ID="btnOK" runat="server" Text="" />
                        </div>
            </div>
        </asp:Panel>        
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>        
    </form>
</body>
</html>
