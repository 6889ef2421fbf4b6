<%-- Stand-in for the DNN page that loads a module's control: it places Handler1 and nothing more. --%>
<%@ Page Language="C#" %>
<%@ Register TagPrefix="dnn" TagName="Handler1" Src="~/Handler1.ascx" %>
<dnn:Handler1 runat="server" />
