using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Types;
using Xunit;

// WinForms under Mono: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    using WinConf500_CSharp;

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

        /// <summary>The control named name anywhere in f.</summary>
        public static T Get<T>(Control f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

        /// <summary>A new image of the boards in plates, filled with factory data, made atsList's current image.</summary>
        public static TATSData NewImage(TATSList atsList, PlateType[,] plates)
        {
            TATSData image = new TATSData(TypeImage.newImage);
            image.Initialize(new HiLevelIO.CHiLevelIO(), "", atsList.options);
            image.atsStructure.CreateATSStructure(plates, PlateType.Empty, PlateType.Empty);
            image.FillATSImageByDefaultData();
            atsList.currentATSData = image;
            return image;
        }
    }
}
