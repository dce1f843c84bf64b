using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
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

        /// <summary>Records as the image file holds them, to compare them whole.</summary>
        public static byte[] Bytes(object records)
        {
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, records);
            return stream.ToArray();
        }
    }
}
