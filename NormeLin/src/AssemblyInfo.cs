/*
 * The program assembly's product name and version, which the main window's message boxes and the
 * About box read.
 */
using System.Reflection;

[assembly: AssemblyProduct("NormeLin")]
[assembly: AssemblyVersion("1.0.0.0")]
