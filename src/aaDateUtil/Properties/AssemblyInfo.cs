using System.Reflection;
using AcmeBuildVersion;

// The version stamp of aaDateUtil.dll, taken from Versioning and ComponentVersioning.
[assembly: AssemblyTitle(ComponentVersioning.ComponentName)]
[assembly: AssemblyCompany(Versioning.Company)]
[assembly: AssemblyProduct(Versioning.Product)]
[assembly: AssemblyCopyright(Versioning.Copyright)]
[assembly: AssemblyTrademark(Versioning.Trademark)]
[assembly: AssemblyConfiguration(Versioning.Configuration)]

// major.minor.build.revision
[assembly: AssemblyVersion(ComponentVersioning.ComponentVersion + "." + Versioning.BuildMaintenanceNumber + "."
    + Versioning.BuildNumber + "." + ComponentVersioning.ComponentMaintenanceVersion)]
