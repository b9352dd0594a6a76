// Namespaces the first commit imports (Form1.6.cs "using trayicon;", Form1_formInit.cs "using Operations;")
// but takes no type from.
namespace trayicon { }
namespace Operations { }
