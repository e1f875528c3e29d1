using System.Reflection;

[assembly: AssemblyTitle("HDX4VideoSites")]
[assembly: AssemblyVersion("1.0.0.0")]
