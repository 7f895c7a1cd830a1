<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WorkEdit.aspx.cs" Inherits="WorkFlow_WorkEdit" EnableEventValidation="false" ValidateRequest="false" %>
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
        <asp:HiddenField ID="hidWorkID" runat="server" />
        <asp:HiddenField ID="hidWorkNo" runat="server" />
        <asp:HiddenField ID="hidWorkFlowID" runat="server" />
        <asp:HiddenField ID="hidFormID" runat="server" />
        <asp:HiddenField ID="hidFormVersion" runat="server" />
        <asp:HiddenField ID="hidControlList" runat="server" />
        <asp:HiddenField ID="hidCountersignStart" runat="server" Value="false" />
        <asp:HiddenField ID="hidCountersignEnd" runat="server" Value="false" />
        <asp:HiddenField ID="hidTitle" runat="server" />
        <asp:HiddenField ID="hidMessage" runat="server" />
        <asp:HiddenField ID="hidYes" runat="server" />
        <asp:HiddenField ID="hidNo" runat="server" />
        <asp:TextBox ID="txtWorkFLowType" runat="server" style="display:none"></asp:TextBox>
        <p>
            <asp:Label ID="lblDocumentNo" runat="server"></asp:Label> <asp:Label ID="lblDocumentNoValue" runat="server"></asp:Label>
            <asp:Label ID="lblSponsor" runat="server"></asp:Label> <asp:Label ID="lblSponsorValue" runat="server"></asp:Label>
        </p>
        <asp:Label ID="lblTitle" runat="server"></asp:Label>
        <asp:Label ID="lblErrorMessage" runat="server"></asp:Label>
        <div id="divControls" runat="server"></div>
        <p>
            <asp:Label ID="lblStep" runat="server"></asp:Label>
            <asp:DropDownList ID="dropStep" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropStep_SelectedIndexChanged"></asp:DropDownList>
            <asp:Label ID="lblResponsible" runat="server"></asp:Label>
            <asp:DropDownList ID="dropResponsible" runat="server"></asp:DropDownList>
            <asp:CustomValidator ID="valxNext" runat="server" OnServerValidate="checkNext" ValidationGroup="next" Display="Dynamic"></asp:CustomValidator>
            <asp:Button ID="btnSubmitNextStep" runat="server" OnClick="btnSubmitNextStep_Click" ValidationGroup="next" />
        </p>
        <p>
            <asp:Label ID="lblStep0" runat="server"></asp:Label>
            <asp:DropDownList ID="dropStep0" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropStep0_SelectedIndexChanged"></asp:DropDownList>
            <asp:Button ID="btnReturnPreviousStep" runat="server" OnClick="btnReturnPreviousStep_Click" />
        </p>
        <p>
            <asp:Label ID="lblDepartment" runat="server"></asp:Label>
            <asp:DropDownList ID="dropDepartment" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropDepartment_SelectedIndexChanged"></asp:DropDownList>
            <asp:Label ID="lblResponsible2" runat="server"></asp:Label>
            <asp:DropDownList ID="dropResponsible2" runat="server"></asp:DropDownList>
            <asp:CustomValidator ID="valxSubmit" runat="server" OnServerValidate="checkSubmit" ValidationGroup="submit" Display="Dynamic"></asp:CustomValidator>
            <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" ValidationGroup="submit" />
        </p>
        <asp:Label ID="lblCountersignMessage" runat="server"></asp:Label>
        <div class="buttons">
            <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
            <asp:Button ID="btnCloseWork" runat="server" OnClick="btnCloseWork_Click" />
            <input type="button" value="" id="btnDelete" runat="server" onclick="DeleteConfirm()" />
            <asp:Button ID="btnDeleteTrue" runat="server" OnClick="btnDelete_Click" CausesValidation="false" />
        </div>
        <h4><asp:Label ID="lblWorkflowProgress" runat="server"></asp:Label></h4>
        <asp:GridView ID="gridviewWorkStep" runat="server" AutoGenerateColumns="false" OnRowDataBound="gridviewWorkStep_RowDataBound"></asp:GridView>
        <div id="divNodata" runat="server"><asp:Label ID="lblDataNotFound" runat="server"></asp:Label></div>
    </form>
</body>
</html>
