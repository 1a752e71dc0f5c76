using System.Reflection;

// The attributes -ver prints (Program.PrintVersion).
[assembly: AssemblyTitle("OBLAVIK.Console")]
[assembly: AssemblyProduct("OBLAVIK Console")]
[assembly: AssemblyDescription("Command-line model checker for CSP models (deadlock, reachability, refinement, LTL).")]
[assembly: AssemblyVersion("1.0.0.0")]
