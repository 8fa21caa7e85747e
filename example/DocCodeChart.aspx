<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <host:WebPartZone runat="server">
        <wp:DocCodeChart ID="DocCodeChart" runat="server" _SiteUrl="http://localhost:8080" _ListName="5a7e1c00-0000-4000-8000-000000000004" _PersonalList="5a7e1c00-0000-4000-8000-000000000005" />
    </host:WebPartZone>
</asp:Content>
