using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;

//
// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
//

[assembly: AssemblyTitle("ObriRex Navigator")]
[assembly: AssemblyDescription("The Full Control Outlook-Style Navigator")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("ObriRex")]
[assembly: AssemblyProduct("ObriRex Ultimate Suite")]
[assembly: AssemblyCopyright("Copyright (c) 2004 ObriRex. All rights reserved.")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("2.1.1208.0")]
