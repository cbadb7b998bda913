namespace System.Runtime.Versioning {
    /// <summary>
    /// The platform mark the tool's classes carry; .NET Framework 4.8 has no public one.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    internal sealed class SupportedOSPlatformAttribute : Attribute {
        public SupportedOSPlatformAttribute(string platformName) { PlatformName = platformName; }
        public string PlatformName { get; }
    }
}
