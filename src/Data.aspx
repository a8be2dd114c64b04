<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Data.aspx.cs" Inherits="WebApplication20.Data" %>
<%@ Register Assembly="WebApplication20" Namespace="Syncfusion.JavaScript.Web" TagPrefix="ej" %>
<form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:DropDownList ID="DropDownList1" runat="server" />
    <ej:SymbolPalette ID="symbolpalette" runat="server" />
    <ej:Diagram ID="Diagram1" runat="server" />
</form>
