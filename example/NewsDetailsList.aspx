<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <host:WebPartZone runat="server">
        <wp:NewsDetailsList ID="NewsDetailsList" runat="server" _SiteUrl="http://localhost:8080" _ListName="5a7e1c00-0000-4000-8000-000000000001" _PListName="5a7e1c00-0000-4000-8000-000000000002" _DnispUrl="/NewsDetailsList.aspx?IsDisp=" _AttachLink="/Lists/News/Attachments/" />
    </host:WebPartZone>
</asp:Content>
