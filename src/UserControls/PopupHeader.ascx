<%@ Control Language="C#" Inherits="UserControls_PopupHeader" %>
<div class="PopupHeader"><%= Page.Title %> <a href="javascript:window.close();">Close</a></div>
