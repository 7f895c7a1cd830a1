<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReceiptEdit.aspx.cs" Inherits="CRM_ReceiptEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/finance.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div class="p10">
            <h2>
                <asp:Label ID="lblReceiptEditTitle" runat="server"></asp:Label>
                <asp:Label ID="lblReceiptStatus" runat="server"></asp:Label>
                <asp:HiddenField ID="hidReceiptID" runat="server" />
                <asp:HiddenField ID="hidBankStatementID" runat="server" />
                <asp:HiddenField ID="hidCustomerID" runat="server" />
                <asp:HiddenField ID="hidStaffID" runat="server" />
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
                    <td><asp:Label ID="lblReceiptNo" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtReceiptNo" runat="server" CssClass="txtstyle2 typecolor1" MaxLength="50"></asp:TextBox></td>
                    <td>&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblReceiptDate" runat="server"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtReceiptDate" runat="server"></asp:TextBox>
                        <asp:CustomValidator ID="valxReceiptDate" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="isMonthSettlement"></asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblAbstract" runat="server"></asp:Label></td>
                    <td><ajaxToolkit:ComboBox ID="comboAbstract" runat="server" MaxLength="250"></ajaxToolkit:ComboBox></td>
                    <td/>
                    <td><asp:Label ID="lblCustomerClassification" runat="server"></asp:Label></td>
                    <td><asp:DropDownList ID="dropCustomerClassification" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>  
                    
                </tr>
                <tr>
                    <td><asp:Label ID="lblAmount" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtAmount" runat="server" MaxLength="20" CssClass="typecolorred"></asp:TextBox><span class="redtext">*</span></td>
                    <td />
                    <td><asp:Label ID="lblPayer" runat="server"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtPayer" runat="server" CssClass="txtwl" MaxLength="250"></asp:TextBox><span class="redtext">*</span>
                        <a id="lnkSelect" runat="server" href="#"><asp:Label ID="lblSelect" runat="server"></asp:Label></a>
                        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="lnkSelect"
                            PopupControlID="pnlCustomerList" OkControlID="btnOK" OnOkScript="onOK()" DropShadow="true"
                            PopupDragHandleControlID="pnlCustomerList" Enabled="True" BackgroundCssClass="popbg" DynamicServicePath="">
                        </ajaxToolkit:ModalPopupExtender>
                    </td>                    
                </tr>
                <tr>
                    <td></td>
                    <td colspan="3">
                        <asp:RequiredFieldValidator ID="valrAmount" runat="server" ControlToValidate="txtAmount" Display="Dynamic" CssClass="redtext"></asp:RequiredFieldValidator>
                        <asp:CustomValidator ID="valxAmount" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="isNumber"></asp:CustomValidator> 
                    </td>
                    <td>
                        <asp:RequiredFieldValidator ID="valrPayer" runat="server" ControlToValidate="txtPayer" Display="Dynamic" CssClass="redtext"></asp:RequiredFieldValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblIncomeCategory" runat="server"></asp:Label></td>
                    <td><asp:DropDownList ID="dropIncomeCategory" runat="server" AutoPostBack="True" OnSelectedIndexChanged="dropIncomeCategory_SelectedIndexChanged"></asp:DropDownList></td>                  
                    <td />
                    <td><asp:Label ID="lblIncomeSubcategory" runat="server"></asp:Label></td>
                    <td><asp:DropDownList ID="dropIncomeSubcategory" runat="server"></asp:DropDownList></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblOtherBankAccount" runat="server"></asp:Label></td>
                    <td colspan="4">
                        <asp:DropDownList ID="dropOtherBankAccount" runat="server" CssClass="dropdownstyle"></asp:DropDownList><span class="redtext">*</span>
                        <asp:CustomValidator ID="valxOtherBankAccount" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="isOtherBankAccountFind"></asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblAccountReceivable" runat="server"></asp:Label></td>
                    <td colspan="4">
                        <asp:DropDownList ID="dropAccountReceivable" runat="server" CssClass="dropdownstyle"></asp:DropDownList><span class="redtext">*</span>
                        <asp:CustomValidator ID="valxAccountReceivable" runat="server" Display="Dynamic" CssClass="redtext" OnServerValidate="isAccountReceivableFind"></asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblOriginalDocument" runat="server"></asp:Label></td>
                    <td><asp:DropDownList ID="dropOriginalDocument" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td />
                    <td colspan="2" />
                </tr>
                <tr>
                    <td valign="top"><asp:Label ID="lblRemarks" runat="server"></asp:Label></td>
                    <td colspan="4"><asp:TextBox ID="txtRemarks" runat="server" TextMode="MultiLine" Rows="10" Columns="55"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCreator" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCreatorValue" runat="server"></asp:Label></td>
                    <td />
                    <td><asp:Label ID="lblAudit" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblAuditValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCashier" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCashierValue" runat="server"></asp:Label></td>
                </tr>
            </table>
            <br />
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click" />
                <asp:Button ID="btnSaveAsFinal" runat="server" CssClass="regular" OnClick="btnSaveAsFinal_Click" />
                <asp:Button ID="btnRestoreToDraft" runat="server" CssClass="regular" CausesValidation="False" OnClick="btnRestoreToDraft_Click" />
                <asp:Button ID="btnAudit" runat="server" CssClass="regular" OnClick="btnAudit_Click" />
                <asp:Button ID="btnAntiaudit" runat="server" CssClass="regular" OnClick="btnAntiaudit_Click" />
                <asp:Button ID="btnReceiving" runat="server" CssClass="regular" OnClick="btnReceiving_Click" />
                <asp:Button ID="btnAntireceiving" runat="server" CssClass="regular" OnClick="btnAntireceiving_Click" />
                <input id="btnDelete" runat="server" type="button" value="" class="delete regular" />
                <asp:Button ID="btnClose" runat="server" CssClass="regular" CausesValidation="False" OnClick="btnClose_Click" />
            </div>
        </div>
        <asp:Panel ID="pnlCustomerList" runat="server" BorderColor="Black" BorderStyle="None" Height="395px" Width="400px">
            <div class="box2 fl">
                <div class="clearfix_after tabletitle ">
                    <div class="h2Left fl" style="text-align:left"><asp:Label ID="lblSearch" runat="server"></asp:Label></div>
                </div>
                <div>
                            <h2><a href="#"><asp:Label ID="lblCustomerList" runat="server"></asp:Label></a><img src="../Images/Main/shapeDown.gif" alt="" /></h2>
                            <div>
                                <asp:Label ID="lblKeywords" runat="server" CssClass="boldtext"></asp:Label>
                                <asp:TextBox ID="txtKeywords" runat="server" MaxLength="250"></asp:TextBox>
                                <asp:Button ID="btnSearch" runat="server" ValidationGroup="v2" OnClick="btnSearch_Click" />
                                <asp:RequiredFieldValidator ID="valrKeywords" runat="server" ErrorMessage="" ValidationGroup="v2" ControlToValidate="txtKeywords"></asp:RequiredFieldValidator>
                                <div class="gridview" style="height:252px;overflow:auto;">                                
                                    <asp:GridView ID="gridviewCustomer" runat="server" AutoGenerateColumns="False" BorderWidth="0px" OnRowDataBound="gridviewCustomer_RowDataBound"></asp:GridView>
                                    <asp:Label ID="lblCustomerNotFound" runat="server" Text=""></asp:Label>
                                </div>
                            </div>
                            <h2 ><a href="#"><asp:Label ID="lblStaffList" runat="server"></asp:Label></a><img src="../Images/Main/shapeRight.gif" alt="" /></h2>
                            <div class="gridview" style="height:274px;overflow:auto;">
                                <asp:GridView ID="gridviewStaff" runat="server" AutoGenerateColumns="False" BorderWidth="0px" OnRowDataBound="gridviewStaff_RowDataBound"></asp:GridView>
                                <asp:Label ID="lblStaffNotFound" runat="server" Text=""></asp:Label>
                            </div>
                        </div>
                        <div style="clear:both; padding:5px; background-color:#FFF8DC">
                            <asp:Button ID="btnOK" runat="server" Text="" />
                        </div>
            </div>
        </asp:Panel>
        <ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtReceiptDate"></ajaxToolkit:CalendarExtender>
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    </form>
</body>
</html>
