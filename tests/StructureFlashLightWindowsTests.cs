/*
 * Checks the structure, flash and light-scheme windows on images that NewImage builds in memory.
 * The structure window must list the boards and port ranges without changing the image. The flash
 * window must store its edit and raise the flags only on OK. The light-scheme window hides instead
 * of closing, and Reinit reloads it from whichever image atsList currently holds. The last test
 * opens that window from the main window's tree through non-public handlers, over four
 * open-and-close cycles.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BmpAnimation;
using HiLevelIO;
using Types;
using Xunit;
using static Tests.TestPaths;

namespace Tests
{
    using WinConf500_CSharp;

    /// <summary>The structure, flash and STA light-scheme windows on images the model built.</summary>
    public class StructureFlashLightWindowsTests
    {
        readonly TATSList atsList = new TATSList();

        TATSData NewImage()
        {
            // Creates a new image with a fresh CHiLevelIO and an empty path, places SA55 at row 0,
            // slot 0 and AP62 at row 1, slot 2, then fills default table data.
            TATSData image = new TATSData(TypeImage.newImage);
            image.Initialize(new CHiLevelIO(), "", atsList.options);
            PlateType[,] plates = new PlateType[3, 16];
            plates[0, 0] = PlateType.SA55;
            plates[1, 2] = PlateType.AP62;
            image.atsStructure.CreateATSStructure(plates, PlateType.E1_S5, PlateType.Empty);
            image.FillATSImageByDefaultData();
            return image;
        }

        [Fact]
        public void StructureWindowShowsTheBoardsAndTheirPorts()
        {
            atsList.currentATSData = NewImage();
            TATSStructureForm form = new TATSStructureForm();
            form.atsList = atsList;
            form.Show();
            ListView list = Get<ListView>(form, "structureListView");
            // The list has 48 slot rows for the 3 by 16 layout, followed by two more rows starting
            // with D1 at index 48.
            Assert.Equal(50, list.Items.Count);
            string[] Row(int i) => new[] { list.Items[i].Text, list.Items[i].SubItems[1].Text, list.Items[i].SubItems[2].Text, list.Items[i].SubItems[3].Text };
            Assert.Equal(new[] { "0", "0", "SA55", "2000 - 2009" }, Row(0));
            Assert.Equal(new[] { "0", "1", "Empty", "" }, Row(1));
            // The item index is board row * 16 + slot, so row 1, slot 2 is item 18; its ports run
            // from 2220 to 2227.
            Assert.Equal(new[] { "1", "2", "AP62", "2220 - 2227" }, Row(18));
            Assert.Equal(new[] { "", "D1", "E1_S5", "" }, Row(48));
            Get<Button>(form, "closeButton").PerformClick();
            Assert.True(form.IsDisposed);
            // Closing the structure view leaves the image unchanged.
            Assert.False(atsList.currentATSData.Changed);
        }

        [Fact]
        public void FlashWindowWritesItsEditOnOkOnly()
        {
            TATSData image = atsList.currentATSData = NewImage();
            // The same edit is made twice on one image, first cancelled and then confirmed, so the
            // checks after Cancel see the untouched defaults.
            foreach (string button in new[] { "cancelButton", "okButton" })
            {
                TFlashForm form = new TFlashForm();
                form.atsList = atsList;
                form.Show();
                Assert.Equal(80, Get<NumericUpDown>(form, "alMinUpDown").Value);
                Assert.Equal(600, Get<NumericUpDown>(form, "staDMaxUpDown").Value);
                Get<NumericUpDown>(form, "slMaxUpDown").Value = 900;
                Get<NumericUpDown>(form, "staMinUpDown").Value = 50;
                Get<Button>(form, button).PerformClick();
                Assert.True(form.IsDisposed);
                bool ok = button == "okButton";
                Assert.Equal(ok ? 900 : 600, image.flash.userArray[1].maxTime);
                Assert.Equal(ok ? 50 : 80, image.flash.userArray[2].minTime);
                // The SL minimum is never edited, so it stays at 80 either way.
                Assert.Equal(80, image.flash.userArray[1].minTime);
                Assert.Equal(ok, image.Changed);
                Assert.Equal(ok, image.flash.GetGlobalFlag());
            }
        }

        [Fact]
        public void LightSchemeWindowHidesOnCloseAndReloadsAnotherImage()
        {
            TATSData first = atsList.currentATSData = NewImage();
            TATSData second = NewImage();
            second.staLightSchemes.modes[3] = En_LightMode.Meanddr_1sec;
            second.staLightSchemes.colors[3] = En_LightColor.green;
            TSTALightSchemeForm form = new TSTALightSchemeForm();
            // A new form is not inited until Reinit is called.
            Assert.False(form.IsInited);
            STALightMode_List list = Get<STALightMode_List>(form, "lightModeList");
            // The list holds the items in reverse order, so item i is control 59 - i.
            STALightMode_Item Item(int i) => (STALightMode_Item)list.Controls[59 - i];

            form.atsList = atsList;
            form.Reinit();
            form.Show();
            Assert.True(form.IsInited);
            Assert.Equal(En_LightMode.Off, Item(3).LightModeNum);
            Item(3).LightModeNum = En_LightMode.On;
            // Cancel hides the form without disposing it, clears IsInited and leaves the first
            // image as it was.
            Get<Button>(form, "cancelButton").PerformClick();
            Assert.False(form.Visible);
            Assert.False(form.IsDisposed);
            Assert.False(form.IsInited);
            Assert.Equal(En_LightMode.Off, first.staLightSchemes.modes[3]);
            Assert.False(first.Changed);

            // After atsList is switched, Reinit shows the second image's mode and colour for item
            // 3.
            atsList.currentATSData = second;
            form.Reinit();
            form.Show();
            Assert.Equal(En_LightMode.Meanddr_1sec, Item(3).LightModeNum);
            Assert.Equal(En_LightColor.green, Item(3).LightModeColor);
            Item(0).LightModeColor = En_LightColor.green;
            Get<Button>(form, "okButton").PerformClick();
            Assert.False(form.Visible);
            Assert.Equal(En_LightColor.green, second.staLightSchemes.colors[0]);
            Assert.Equal(En_LightMode.Meanddr_1sec, second.staLightSchemes.modes[3]);
            Assert.True(second.Changed);
            Assert.True(second.staLightSchemes.GetGlobalFlag());
            // The first image stays unchanged, because the OK wrote only to the image loaded at
            // the last Reinit.
            Assert.False(first.Changed);
            form.Dispose();
        }

        [Fact]
        public void LightSchemeWindowFromTheTreeKeepsAModeChosenInItsListAndOpensAgain()
        {
            MainForm mf = new MainForm();
            mf.Show();
            TATSData image = mf.atsList.currentATSData = NewImage();
            mf.RefreshStatusInfo();
            TreeView tree = Get<TreeView>(mf, "treeView1");
            // The bounds of node 6 under top-level node 5 give a point inside the node for the
            // mouse event.
            Rectangle r = (tree.SelectedNode = tree.Nodes[5].Nodes[6]).Bounds;
            // Calls a non-public MainForm handler with a null sender and the given event args.
            void Call(string m, object e) => typeof(MainForm).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mf, new[] { null, e });
            // Four cycles: the first picks a mode from the combo and confirms it, the second sets
            // On and cancels, and every later cycle checks that the picked mode is still shown.
            for (int i = 0; i < 4; i++)
            {
                // The window is made by MainForm_Load's queued call; the lamps paint while it is open.
                Application.DoEvents();
                Call("treeView1_MouseDown", new MouseEventArgs(MouseButtons.Left, 2, r.X + 2, r.Y + 2, 0));
                Call("treeView1_DoubleClick", null);
                TSTALightSchemeForm form = (TSTALightSchemeForm)typeof(MainForm).GetField("staLightSchemeForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mf);
                Assert.True(form.Visible);
                STALightMode_Item row = (STALightMode_Item)Get<STALightMode_List>(form, "lightModeList").Controls[59 - 1];
                // Item 1 starts Off and shows the picked mode in each later cycle, so the
                // cancelled change to On is never kept.
                Assert.Equal(i == 0 ? En_LightMode.Off : En_LightMode.Meanddr_0p5sec, row.LightModeNum);
                if (i == 0)
                {
                    // The list's fifth mode is "Меандр с периодом 0.5 секунды".
                    AnimatedComboBox combo = Get<AnimatedComboBox>(row, "LightModeCombo");
                    // The combo's button opens its drop-down form, and the item's protected
                    // OnClick is raised by reflection to pick that item.
                    Get<Button>(combo, "m_button").PerformClick();
                    Assert.True(combo.Items[4].FindForm().Visible);
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo.Items[4], new object[] { EventArgs.Empty });
                }
                if (i == 1)
                    row.LightModeNum = En_LightMode.On;
                // The sleep and DoEvents let queued work, such as the lamps' painting, run while
                // the form is open.
                Thread.Sleep(300);
                Application.DoEvents();
                Get<Button>(form, i == 0 ? "okButton" : "cancelButton").PerformClick();
                Assert.False(form.Visible);
            }
            // The OK in the first cycle stored the mode at index 1 and marked the image as
            // changed.
            Assert.Equal(En_LightMode.Meanddr_0p5sec, image.staLightSchemes.modes[1]);
            Assert.True(image.Changed);
        }
    }
}
