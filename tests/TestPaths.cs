using System.IO;
using Xunit;

// WinForms under Mono: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class TestPaths
    {
        /// <summary>The folder of Tests.dll (tests/bin/Debug/net48), not its shadow copy.</summary>
        public static readonly string Bin = Path.GetDirectoryName(new System.Uri(typeof(TestPaths).Assembly.CodeBase).LocalPath);

        /// <summary>The checkout's root.</summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(Bin, "../../../.."));
    }
}
