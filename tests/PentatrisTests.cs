/*
 * Tests of the Pentatris main window. Private fields and ProcessCmdKey are reached by reflection,
 * menu items are clicked to start or pause a game, and the Game held in the window's game field is
 * stepped directly with DoStep. Rows of the field are filled by writing to LinesMap, so that a
 * falling figure completes them or has no room to appear. The labels are then checked for score,
 * lines, level and state.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Pentatris;
using Xunit;

namespace Tests
{
    // FMain as the player meets it: the menu starts and pauses a game, keys go through ProcessCmdKey.
    public class PentatrisTests : IDisposable
    {
        // The game's timer outlives its window; it is stopped so that it ticks in no later test.
        Game game;

        public void Dispose()
        {
            if (game != null)
                game.Timer.Stop();
        }

        static object Get(FMain f, string name)
        {
            // GetField returns null for an unknown name, and GetValue on that null then throws.
            return typeof(FMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static string Text(FMain f, string label)
        {
            return ((Label)Get(f, label)).Text;
        }

        Game Click(FMain f, string item)
        {
            ((ToolStripMenuItem)Get(f, item)).PerformClick();
            // The Game is kept in the field so that Dispose can stop its timer.
            return game = (Game)Get(f, "game");
        }

        static void Key(FMain f, Keys key)
        {
            // ProcessCmdKey is protected; an empty Message is passed along with the key.
            typeof(FMain).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { new Message(), key });
        }

        static void FillRows(Game g, int fromRow, int toRow, int width)
        {
            // LinesMap is indexed [column, row]. Rows fromRow to toRow are filled in columns 0 to
            // width-1.
            for (int j = fromRow; j <= toRow; j++)
                for (int i = 0; i < width; i++)
                    g.Field.LinesMap[i, j] = 1;
        }

        [Fact]
        public void FullRowClearsAndScores()
        {
            using (FMain f = new FMain())
            {
                Game g = Click(f, "miNewGame");
                // Row 29 is filled across all 20 columns. Up to 30 downward steps then run until
                // one line counts, and that single line scores 100.
                FillRows(g, 29, 29, 20);
                for (int i = 0; i < 30 && g.Lines == 0; i++)
                    g.DoStep(Moving.Down);
                Assert.Equal(100, g.Score);
                Assert.Equal("Счёт: 100", Text(f, "lblScore"));
                Assert.Equal("Линии: 1", Text(f, "lblLines"));
            }
        }

        [Fact]
        public void BlockedSpawnLosesAndKeepsScore()
        {
            using (FMain f = new FMain())
            {
                Game g = Click(f, "miNewGame");
                g.Score = 500;
                // Rows 1 to 9 get only 19 columns, so none of them clears. The next step then ends
                // the game and the 500 points stay.
                FillRows(g, 1, 9, 19);
                g.DoStep(Moving.Down);
                Assert.Equal(GameState.Stoped, g.State);
                Assert.Equal("Игра окончена", Text(f, "lblState"));
                Assert.Equal("Счёт: 500", Text(f, "lblScore"));
            }
        }

        [Fact]
        public void WinAtLevel11ThenNextGameAt1000ms()
        {
            using (FMain f = new FMain())
            {
                Game g = Click(f, "miNewGame");
                // Starting at level 10 with 10000 points and a 1 ms timer, clearing one row brings
                // level 11 and the win text. A new game then resets the interval to 1000 ms and
                // the score to 0.
                g.Level = 10;
                g.Score = 10000;
                g.Timer.Interval = 1;
                FillRows(g, 29, 29, 20);
                for (int i = 0; i < 30 && g.State == GameState.Playing; i++)
                    g.DoStep(Moving.Down);
                Assert.Equal("Победа!", Text(f, "lblState"));
                Assert.Equal("Уровень: 11", Text(f, "lblLevel"));
                Click(f, "miNewGame");
                Assert.Equal(1000, g.Timer.Interval);
                Assert.Equal("Счёт: 0", Text(f, "lblScore"));
            }
        }

        [Fact]
        public void KeysActOnlyWhilePlaying()
        {
            using (FMain f = new FMain())
            {
                // Space before any game exists must not throw.
                Key(f, Keys.Space);
                Game g = Click(f, "miNewGame");
                Point p = g.CurrentFigure.Location;
                // While paused, Left and Down leave the figure where it is. After a second pause
                // click, Left moves it one column left.
                Click(f, "miPause");
                Key(f, Keys.Left);
                Key(f, Keys.Down);
                Assert.Equal(p, g.CurrentFigure.Location);
                Click(f, "miPause");
                Key(f, Keys.Left);
                Assert.Equal(new Point(p.X - 1, p.Y), g.CurrentFigure.Location);
            }
        }
    }
}
