using System.Reflection;

[assembly: AssemblyTitle("Movie Saver 2.0")]
[assembly: AssemblyProduct("Movie Saver 2.0")]
[assembly: AssemblyCompany("Ralbevel Media")]
[assembly: AssemblyVersion("2.0.0.0")]
