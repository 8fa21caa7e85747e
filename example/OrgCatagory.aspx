<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <host:WebPartZone runat="server">
        <wp:OrgCatagory ID="OrgCatagory" runat="server" _SiteUrl="http://localhost:8080" _ListName="5a7e1c00-0000-4000-8000-000000000007" _PersonalList="/Lists/People/EditForm.aspx?ID=" _Page="/Lists/People/DispForm.aspx?ID="
            _DispLink="/Lists/Join/NewForm.aspx?Code=" _FieldName="JoinCode" _DispLink1="/Lists/Transfer/NewForm.aspx?Code=" _FieldName1="TransferCode"
            _DispLink2="/Lists/Exit/NewForm.aspx?Code=" _FieldName2="ExitCode" />
    </host:WebPartZone>
</asp:Content>
