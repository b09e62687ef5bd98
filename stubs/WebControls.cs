// Stand-in for System.Web.UI.WebControls (ASP.NET Web Forms, which has no build for .NET 10).
// AdvClass.cs names this namespace and calls nothing from it: the namespace alone is declared here.
namespace System.Web.UI.WebControls
{
}
