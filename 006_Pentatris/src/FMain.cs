/*
 * Hosts the game in a fixed-size window. The constructor builds the designer controls and then a
 * Game that receives the form itself. The menu starts, restarts, pauses and resumes that game, and
 * arrow keys become moves while it is playing. Refresh copies score, lines and level from the game
 * into the labels before repainting. The two Paint handlers draw the field and current figure on
 * panel1 and the next figure on panel2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pentatris
{
    public partial class FMain : Form
    {
        // In grid cells: the spawn place on panel1 and the preview place on panel2. They must
        // differ, or a promoted figure gets no LocationChanged and is not drawn at once.
        public static Point StartFigLocation = new Point(8, 0);
        public static Point NextFigLocation = new Point(1, 1);

        private Game game;
        /// <summary>
        /// With 20-pixel cells, the 400 by 600 panel1 holds 20 by 30 cells and the 140 by 140
        /// panel2 holds 7 by 7.
        /// </summary>
        private Size _cellSize = new Size(20, 20);

        public Size CellSize
        {
            get { return _cellSize; }
        }

        public FMain()
        {
            // InitializeComponent runs first so that the controls exist before the game receives
            // this form.
            InitializeComponent();
            game = new Game(this);
        }

        public void ForsedStop(bool win)
        {
            lblState.Text = win ? "Победа!" : "Игра окончена";
            // Disabling Pause keeps Continue from being called on a finished game.
            miPause.Enabled = false;
            Refresh();
        }

        public override void Refresh()
        {
            lblScore.Text = "Счёт: " + game.Score;
            lblLines.Text = "Линии: " + game.Lines;
            lblLevel.Text = "Уровень: " + game.Level;
            base.Refresh();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Before Start there is no figure, so keys act only while a game is playing.
            if (game.State != GameState.Playing)
                return base.ProcessCmdKey(ref msg, keyData);
            switch (keyData)
            {
                case Keys.Left:
                    game.DoStep(Moving.Left);
                    break;
                case Keys.Right:
                    game.DoStep(Moving.Right);
                    break;
                case Keys.Down:
                    game.DoStep(Moving.Down);
                    break;
                case Keys.Up:
                case Keys.Space:
                    game.RotateFigure();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            // Returning true marks the key as handled, so arrows and space do not also move focus
            // or press the focused control.
            return true;
        }

        private void miNewGame_Click(object sender, EventArgs e)
        {
            // Stop disposes the figures, which exist only once a game has started.
            if (game.State != GameState.Stoped)
                game.Stop();
            game.Start();
            lblState.Text = "";
            miPause.Text = "Пауза";
            miPause.Enabled = true;
            Refresh();
        }

        private void miPause_Click(object sender, EventArgs e)
        {
            if (game.State == GameState.Playing)
            {
                game.Pause();
                miPause.Text = "Продолжить";
            }
            else
            {
                game.Continue();
                miPause.Text = "Пауза";
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Map cells are indexed [x, y]. A value of 0 is empty, and a value k from 1 to 7 is
            // drawn in Painter.Colors[k - 1].
            int[,] map = game.Field.LinesMap;
            for (int i = 0; i < Field.Size.Width; i++)
                for (int j = 0; j < Field.Size.Height; j++)
                    if (map[i, j] > 0)
                        Painter.DrawCell(e.Graphics, Painter.Colors[map[i, j] - 1], i, j, CellSize);
            // The figure is drawn only while it sits on panel1, not while it waits in the preview.
            if (game.CurrentFigure != null && game.CurrentFigure.Parent == panel1)
                Painter.DrawFigure(e.Graphics, game.CurrentFigure, CellSize);
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            if (game.NextFigure != null && game.NextFigure.Parent == panel2)
                Painter.DrawFigure(e.Graphics, game.NextFigure, CellSize);
        }
    }
}
