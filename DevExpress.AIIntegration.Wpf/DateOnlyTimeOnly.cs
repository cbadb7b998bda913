// Build support (not the part's own code): .NET Framework 4.8 lacks System.DateOnly and System.TimeOnly, which
// src/Internal/ViewSmartPasteBehaviorSource.cs uses; the NuGet package FrameworkExtensions.Backports provides them,
// referenced under the alias Backports (see the project file). These aliases give the two types to the whole part.
extern alias Backports;
global using DateOnly = Backports::System.DateOnly;
global using TimeOnly = Backports::System.TimeOnly;
