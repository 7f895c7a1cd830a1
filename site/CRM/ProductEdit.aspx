<%@ Page Language="C#" AutoEventWireup="true" Inherits="CRM_ProductEdit" CodeBehind="ProductEdit.aspx.cs" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/crm.js"></script>
    <style>
        #ctl00_SubLeftMenu_grdClue{
            width:640px;
        }
        
    </style>
</head>
<body>
    <form id="form1" runat="server">
        <div class="p10">
            <h2>
                <asp:Label ID="lblNewProducts" runat="server"></asp:Label>
                <asp:HiddenField ID="hidProductID" runat="server" />
                <asp:HiddenField ID="hidTitle" runat="server" />
                <asp:HiddenField ID="hidMessage" runat="server" />
                <asp:HiddenField ID="hidYes" runat="server" />
                <asp:HiddenField ID="hidNo" runat="server" />
            </h2>
            <br />
            <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
                <ajaxToolkit:TabPanel ID="tpBasicInfo" runat="server" HeaderText="">
                    <ContentTemplate>
                        <table>
                            <tr>
                                <td><asp:Label ID="lblProductCode" runat="server" ></asp:Label></td>
                                <td>
                                    <asp:TextBox ID="txtProductCode" runat="server" MaxLength="50" CssClass="txtstyle2"></asp:TextBox>
                                    <a ID="lnkTip" runat="server" href="javascript:EV_modeAlert('envon')"><asp:Label ID="lblAccountTip" runat="server"></asp:Label></a>
                                    <span class="redtext">*</span>
                                </td>
                                <td>&nbsp;&nbsp;&nbsp;</td>
                                <td><asp:Label ID="lblProductName" runat="server" ></asp:Label></td>
                                <td><asp:TextBox ID="txtProductName" runat="server" MaxLength="250" CssClass="txtstyle2"></asp:TextBox><span class="redtext">*</span></td>
                            </tr>
                            <tr>
                                <td />
                                <td>
                                    <asp:RequiredFieldValidator ID="valrProductCode" runat="server" ControlToValidate="txtProductCode"
                                        CssClass="redtext" Display="Dynamic">
                                    </asp:RequiredFieldValidator>
                                    <asp:CustomValidator ID="valxProductCode" runat="server" ControlToValidate="txtProductCode" CssClass="redtext" 
                                        OnServerValidate="isProductCodeExist" Display="Dynamic">
                                    </asp:CustomValidator>
                                </td>
                                <td /><td />
                                <td><asp:RequiredFieldValidator ID="valrProductName" runat="server" ControlToValidate="txtProductName"
                                                    CssClass="redtext" Display="Dynamic">
                                    </asp:RequiredFieldValidator></td>
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblProductCategory" runat="server"></asp:Label></td>
                                <td><asp:DropDownList ID="dropProductCategory" runat="server"></asp:DropDownList></td>
                                <td />
                                <td><asp:Label ID="lblSalesStatus" runat="server"></asp:Label></td>
                                <td><asp:DropDownList ID="dropSalesStatus" runat="server"></asp:DropDownList></td>
                            </tr>
                            
                            <tr>
                                <td><asp:Label ID="lblUnit" runat="server" ></asp:Label></td>
                                <td><cc1:ComboBox ID="comboUnit" runat="server"></cc1:ComboBox></td>
                                <td />
                                <td />
                                <td />
                            </tr>
                            <tr>
                                <td><asp:Label ID="lblSalesPrice" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtSalesPrice" runat="server" CssClass="txtstyle2" MaxLength="20"></asp:TextBox></td>
                                <td />
                                <td><asp:Label ID="lblCostPrice" runat="server"></asp:Label></td>
                                <td><asp:TextBox ID="txtCostPrice" runat="server" CssClass="txtstyle2"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td />
                                <td>
                                    <asp:CustomValidator ID="valxSalesPrice" runat="server" CssClass="redtext"
                                         OnServerValidate="isSalesPriceNumber" Display="Dynamic">
                                    </asp:CustomValidator>
                                </td>
                                <td /><td />
                                <td>
                                    <asp:CustomValidator ID="valxCostPrice" runat="server" CssClass="redtext"
                                        OnServerValidate="isCostPriceNumber" Display="Dynamic">
                                    </asp:CustomValidator> 
                                </td>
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
                                <td><asp:Label ID="lblModifyTime" runat="server"></asp:Label></td>
                                <td><asp:Label ID="lblModifyTimeValue" runat="server"></asp:Label></td>
                            </tr>
                        </table>
                    </ContentTemplate>
                </ajaxToolkit:TabPanel>
                <ajaxToolkit:TabPanel ID="tpIndustrySpecificAttributes" runat="server" HeaderText="">
                    <ContentTemplate>
                        <table>
                            <tr>
                                <td><asp:CheckBox ID="chkCommonProperties" runat="server" AutoPostBack="True" oncheckedchanged="chkCommonProperties_CheckedChanged" /></td>
                                <td>&nbsp;&nbsp;&nbsp;</td>
                                <td><asp:Label ID="lblSpecification" runat="server" Visible="False"></asp:Label></td>
                                <td><asp:TextBox ID="txtSpecification" runat="server" CssClass="txtstyle2" 
                                        MaxLength="250" Visible="False"></asp:TextBox></td>
                                <td>&nbsp;&nbsp;</td>
                                <td><asp:Label ID="lblModel" runat="server" Visible="False"></asp:Label></td>
                                <td><asp:TextBox ID="txtModel" runat="server" CssClass="txtstyle2" 
                                        MaxLength="250" Visible="False"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:CheckBox ID="chkClothingProperties" runat="server" 
                                        AutoPostBack="True" oncheckedchanged="chkClothingProperties_CheckedChanged" /></td>
                                <td />
                                <td><asp:Label ID="lblColor" runat="server" Visible="False"></asp:Label></td>
                                <td><asp:TextBox ID="txtColor" runat="server" CssClass="txtstyle2" 
                                        MaxLength="250" Visible="False"></asp:TextBox></td>
                                <td />
                                <td><asp:Label ID="lblProductSize" runat="server" 
                                        Visible="False"></asp:Label></td>
                                <td><cc1:ComboBox ID="comboProductSize" runat="server" CssClass="txtstyle2" 
                                        MaxLength="250" Visible="False">
                                        </cc1:ComboBox></td>
                            </tr>
                            <tr>
                                <td><asp:CheckBox ID="chkMedicalProperties" runat="server" 
                                        AutoPostBack="True" 
                                        oncheckedchanged="chkMedicalProperties_CheckedChanged" /></td>
                                <td />
                                <td><asp:Label ID="lblLotNumber" runat="server" Visible="False"></asp:Label></td>
                                <td><asp:TextBox ID="txtLotNumber" runat="server" CssClass="txtstyle2" 
                                        MaxLength="250" Visible="False"></asp:TextBox></td>
                                <td />
                                <td><asp:Label ID="lblValidityPeriod" runat="server" 
                                        Visible="False"></asp:Label></td>
                                <td><asp:TextBox ID="txtValidityPeriod" runat="server" CssClass="txtstyle2" 
                                        MaxLength="250" Visible="False"></asp:TextBox></td>
                            </tr>
                            <tr>
                                <td><asp:CheckBox ID="chkSupplierProperties" runat="server" 
                                        AutoPostBack="True" 
                                        oncheckedchanged="chkSupplierProperties_CheckedChanged" /></td>
                                <td />
                                <td><asp:Label ID="lblPlaceOfOrigin" runat="server" 
                                        Visible="False"></asp:Label></td>
                                <td><asp:TextBox ID="txtPlaceOfOrigin" runat="server" CssClass="txtstyle2" 
                                        MaxLength="250" Visible="False"></asp:TextBox></td>
                                <td />
                                <td><asp:Label ID="lblBrand" runat="server" Visible="False"></asp:Label></td>
                                <td><asp:TextBox ID="txtBrand" runat="server" CssClass="txtstyle2" 
                                        MaxLength="250" Visible="False"></asp:TextBox></td>
                            </tr>
                        </table>
                    </ContentTemplate>
                </ajaxToolkit:TabPanel>
                <ajaxToolkit:TabPanel ID="tpCustomAttribute" runat="server" HeaderText="">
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
                                <td><asp:Label ID="lblCustom4" runat="server" ></asp:Label></td>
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
                        </table>
                    </ContentTemplate>
                </ajaxToolkit:TabPanel>
            </ajaxToolkit:TabContainer>
            <br />                    
            <div class="buttons">
                <asp:Button ID="btnSave" CssClass="regular" runat="server" 
                    onclick="btnSave_Click" />
                <input type="button" ID="btnDelete" runat="server" class="delete regular" value="delete" />
                <asp:Button ID="btnDeleteTrue" CausesValidation="False" runat="server" 
                    onclick="btnDelete_Click" />
                <asp:Button ID="btnClose" runat="server" CssClass="regular" 
                    CausesValidation="False" onclick="btnClose_Click" />
            </div> 
            <div style="clear:both; padding:5px; background-color:#fef9cd;">
            <div class="clearfix mb20">
                <h2>
                <asp:Label ID="lblProductList" runat="server"></asp:Label>
                </h2>
                <div id="search" class="mt20 mb10">
                 <table>
                  <tr class="forbigtable"><td>
                </td>
                    <td>
                    </td>
                    <tr class="fortinytable">
                    <td>
                        <h2><asp:Label ID="lblRecentRegisteredProducts" runat="server"></asp:Label></a><img src="../Images/Main/shapeDown.gif" alt="" /></h2>
                            <div class="gridview" style="height:272px;overflow:auto;">
                                <asp:GridView ID="gridviewProduct" runat="server" AutoGenerateColumns="False" 
                                    BorderWidth="0px" onrowdatabound="gridviewProduct_RowDataBound">
                                </asp:GridView>
                                <asp:Label ID="lblProductNotFound" runat="server" Text=""></asp:Label>
                            </div>
                        </div>
                        <div style="clear:both; padding:5px; background-color:#FFF8DC">
                            <input type="button" ID="btnOK" runat="server" value="OK" onclick="javascript:EV_closeAlert()" />
             </div>
    </div>
    <asp:ScriptManager ID="ScriptManager1" runat="server">
    </asp:ScriptManager>
    </form>
</body>
</html>
