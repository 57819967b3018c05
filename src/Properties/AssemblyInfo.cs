using System.Reflection;

[assembly: AssemblyTitle("DebugMonitorNET")]
[assembly: AssemblyProduct("DebugMonitorNET")]
[assembly: AssemblyVersion("1.0.0.0")]
