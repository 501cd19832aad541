using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Falcon")]
[assembly: AssemblyDescription("Configures a Beam satellite terminal over its USB serial link")]
[assembly: AssemblyCompany("Devicemaker Ltd")]
[assembly: AssemblyProduct("Falcon")]
[assembly: AssemblyCopyright("Copyright 2011 Devicemaker Ltd")]
[assembly: ComVisible(false)]
[assembly: Guid("6f1c2a3e-8d4b-4c7a-9e21-5b3d7f0a9c14")]
[assembly: AssemblyVersion("1.1.0.0")]
[assembly: AssemblyFileVersion("1.1.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Falcon_Profiler.Tests")]
