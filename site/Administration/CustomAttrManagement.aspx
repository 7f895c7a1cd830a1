<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomAttrManagement.aspx.cs" Inherits="Administration_CustomAttrManagement" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/administration.js"></script>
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
                    <li id="tag1" runat="server"><a href="BasicInfoManagement.aspx" ><asp:Label ID="lblBasicInfo" runat="server"></asp:Label></a></li>
                    <li id="tag2"><a class="selectli1" href="#"><asp:Label ID="lblCustomAttribute" CssClass="selectspan1" runat="server"></asp:Label></a></li>
                    <li id="tag3" runat="server"><a href="FileTypeManagement.aspx"><asp:Label ID="lblFileType" runat="server"></asp:Label></a></li>
                    <li id="tag4"><a href="PersonalSettings.aspx"><asp:Label ID="lblPersonalSettings" runat="server"></asp:Label></a></li>
                    <li id="tag5" runat="server"><a href="PublicSettings.aspx"><asp:Label ID="lblPublicSettings" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div id="div_contentFloat" class="divfloat">                
                <div class="divtitleout">
                                <fieldset class="fieldsettitle">
                                    <legend><asp:Label ID="lblItem" runat="server"></asp:Label></legend>
                                    <ul id="ulFormGroup">
                                        <li><a href="#" runat="server" id="aCustomer" target="frmCommon"><asp:Label ID="lblCustomer" runat="server"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aContact" target="frmCommon"><asp:Label ID="lblContact" runat="server"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aEvent" target="frmCommon"><asp:Label ID="lblEvent" runat="server"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aProduct" target="frmCommon"><asp:Label ID="lblProduct" runat="server"></asp:Label></a> </li>
                                        <li><a href="#" runat="server" id="aSalesOrder" target="frmCommon"><asp:Label ID="lblSalesOrder" runat="server"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aStaff" target="frmCommon"><asp:Label ID="lblStaff" runat="server"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aFixedAsset" target="frmCommon"><asp:Label ID="lblFixedAsset" runat="server"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aEvaluationItem" target="frmCommon"><asp:Label ID="lblEvaluationItem" runat="server"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aEvaluationItem11" target="frmCommon"><asp:Label ID="lblEvaluationItem11" runat="server"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aEvaluationItem12" target="frmCommon"><asp:Label ID="lblEvaluationItem12" runat="server"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aEvaluationItem13" target="frmCommon"><asp:Label ID="lblEvaluationItem13" runat="server"></asp:Label></a></li>
                                        <li><a href="#" runat="server" id="aWeights" target="frmCommon"><asp:Label ID="lblWeights" runat="server"></asp:Label></a></li>
                                    </ul>
                                </fieldset>
                </div>
                <iframe id="frmCommon" name="frmCommon" src="about:blank" frameborder="0" scrolling="auto" width="100%"></iframe>
            </div>
        </div>
    </form>
    <script language="javascript" type="text/javascript">
        frmCommon_Load_Init();
    </script>
</body>
</html>
