using System.Reflection;
using System.Resources;
using System.Windows;

// You can find a description for each assembly attribute at the following link:
// https://docs.microsoft.com/en-us/dotnet/framework/app-domains/assembly-info-global


// Set the culture in which the assembly resources are localized (optional)
[assembly: NeutralResourcesLanguage("en")]

// Specify the location where theme specific resource dictionaries can be found (optional)
//      1st parameter: location of theme specific resource dictionaries
//      2nd parameter: location of generic resource dictionary (if not found in theme-specific dictionaries)
[assembly: ThemeInfo(
    ResourceDictionaryLocation.None,
    ResourceDictionaryLocation.SourceAssembly)]

// Version information for an assembly consists of the following four values:

//      Major Version
//      Minor Version 
//      Build Number
//      Revision
[assembly: AssemblyVersion("1.0.0.0")]
