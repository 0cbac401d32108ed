using System;
using System.IO;

/// <summary>A new, empty folder under the temporary folder, one for each test.</summary>
static class Folders
{
    public static string New()
    {
        return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "RepositoryFactoryTests", Guid.NewGuid().ToString("N"))).FullName;
    }
}
