<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ApprovalWork.aspx.cs" Inherits="WorkFlow_ApprovalWork" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/workflow.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
        <div class="worklinks">
            <a href="MyWork.aspx"><asp:Label ID="lblWorkInitiatedByMe" runat="server"></asp:Label></a> |
            <a href="ApprovalWork.aspx"><asp:Label ID="lblApprovalWork" runat="server"></asp:Label></a> |
            <a href="ApprovedWork.aspx"><asp:Label ID="lblApprovedWork" runat="server"></asp:Label></a>
        </div>
        <cc1:TabContainer ID="TabContainer1" runat="server">
            <cc1:TabPanel ID="tpWorkList" runat="server">
                <ContentTemplate>

                    <asp:GridView ID="gridviewWork" runat="server" AutoGenerateColumns="false" OnRowDataBound="gridviewWork_RowDataBound"></asp:GridView>
                    <div id="divNodata" runat="server"><asp:Label ID="lblDataNotFound" runat="server"></asp:Label></div>
                </ContentTemplate>
            </cc1:TabPanel>
            <cc1:TabPanel ID="tpWorkInfo" runat="server">
                <ContentTemplate>
                    <iframe id="frmWork" name="frmWork" src="about:blank" width="100%" height="600" frameborder="0"></iframe>
                </ContentTemplate>
            </cc1:TabPanel>
        </cc1:TabContainer>
        <asp:TextBox ID="txtWorkID" runat="server"></asp:TextBox>
        <asp:TextBox ID="txtWorkFlowID" runat="server"></asp:TextBox>
        <asp:TextBox ID="txtStepID" runat="server"></asp:TextBox>
    </form>
</body>
</html>
