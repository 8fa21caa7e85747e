<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <host:WebPartZone runat="server">
        <wp:NewsArchive ID="NewsArchive" runat="server" _SiteUrl="http://localhost:8080" _ListName="5a7e1c00-0000-4000-8000-000000000001" _DispNews="/NewsDetailsList.aspx?IsDisp=" _queryNews="<Where><IsNotNull><FieldRef Name='NewsPhoto' /></IsNotNull></Where>" />
    </host:WebPartZone>
</asp:Content>
