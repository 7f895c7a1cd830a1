<%@ Page Language="C#" AutoEventWireup="true" CodeFile="CustomAttrManagement.aspx.cs" Inherits="Administration_CustomAttrManagement" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <style type="text/css">
        html
        {
            overflow: hidden;
        }
        .input
        {
            border: 1px solid #CCC;
            height: 18px;
            width:200px;
        }
    </style>
</head>
<body>
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a href="BasicInfoManagement.aspx" ><asp:Label ID="lblBasicInfo" runat="server" meta:resourcekey="lblBasicInfoResource1"></asp:Label></a></li>
                    <li id="tag2"><a class="selectli1" href="#"><asp:Label ID="lblCustomAttribute" CssClass="selectspan1" runat="server" meta:resourcekey="lblCustomAttributeResource1"></asp:Label></a></li>
                    <li id="tag3" runat="server"><a href="FileTypeManagement.aspx"><asp:Label ID="lblFileType" runat="server" meta:resourcekey="lblFileTypeResource1"></asp:Label></a></li>
                    <li id="tag4"><a href="PersonalSettings.aspx"><asp:Label ID="lblPersonalSettings" runat="server" meta:resourcekey="lblPersonalSettingsResource1"></asp:Label></a></li>
                    <li id="tag5" runat="server"><a href="PublicSettings.aspx"><asp:Label ID="lblPublicSettings" runat="server" meta:resourcekey="lblPublicSettingsResource1"></asp:Label></a></li>
                </ul>
            </div>
            <div id="div_contentFloat" class="divfloat">                
                <div class="divtitleout">
                                <fieldset class="fieldsettitle">
                                    <legend><asp:Label ID="lblItem" runat="server" meta:resourcekey="lblItemResource1"></asp:Label></legend>
                                    <ul id="ulFormGroup">
                                        <li><a href="#" runat="server" id="aCustomer" target="frmCommon"><asp:Label ID="lblCustomer" runat="server" meta:resourcekey="lblCustomerResource1"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aContact" target="frmCommon"><asp:Label ID="lblContact" runat="server" meta:resourcekey="lblContactResource1"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aEvent" target="frmCommon"><asp:Label ID="lblEvent" runat="server" meta:resourcekey="lblEventResource1"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aProduct" target="frmCommon"><asp:Label ID="lblProduct" runat="server" meta:resourcekey="lblProductResource1"></asp:Label></a> </li>
                                        <li><a href="#" runat="server" id="aSalesOrder" target="frmCommon"><asp:Label ID="lblSalesOrder" runat="server" meta:resourcekey="lblSalesOrderResource1"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aStaff" target="frmCommon"><asp:Label ID="lblStaff" runat="server" meta:resourcekey="lblStaffResource1"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aFixedAsset" target="frmCommon"><asp:Label ID="lblFixedAsset" runat="server" meta:resourcekey="lblFixedAssetResource1"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aEvaluationItem" target="frmCommon"><asp:Label ID="lblEvaluationItem" runat="server" meta:resourcekey="lblEvaluationItemResource1"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aEvaluationItem11" target="frmCommon"><asp:Label ID="lblEvaluationItem11" runat="server" meta:resourcekey="lblEvaluationItem11Resource1"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aEvaluationItem12" target="frmCommon"><asp:Label ID="lblEvaluationItem12" runat="server" meta:resourcekey="lblEvaluationItem12Resource1"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aEvaluationItem13" target="frmCommon"><asp:Label ID="lblEvaluationItem13" runat="server" meta:resourcekey="lblEvaluationItem13Resource1"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aWeights" target="frmCommon"><asp:Label ID="lblWeights" runat="server" meta:resourcekey="lblWeightsResource1"></asp:Label></a></li>
                                    </ul>
                                </fieldset>
                </div>
            </div>
        </div>
    </form>
    <script language="javascript" type="text/javascript">
        frmCommon_Load_Init();
    </script>
</body>
</html>
