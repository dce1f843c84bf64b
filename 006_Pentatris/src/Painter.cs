using System;
using System.Drawing;

namespace Pentatris
{
    /// <summary>
    /// Palette and drawing of grid cells. Cell (x, y) covers the pixels from (x, y) times the cell
    /// size, less a one-pixel gap on the right and bottom.
    /// </summary>
    public static class Painter
    {
        public static Color[] Colors = { Color.Red, Color.Orange, Color.Yellow, Color.Lime,
            Color.Cyan, Color.DodgerBlue, Color.Magenta };

        public static int GetColorIndex(Color color)
        {
            return Array.IndexOf(Colors, color);
        }

        public static void DrawFigure(Graphics g, Figure f, Size cell)
        {
            FillFigure(g, f, cell, f.BackColor);
        }

        public static void WipeOffFigure(Graphics g, Figure f, Size cell)
        {
            FillFigure(g, f, cell, f.Parent.BackColor);
        }

        public static void DrawCell(Graphics g, Color color, int x, int y, Size cell)
        {
            using (SolidBrush brush = new SolidBrush(color))
                g.FillRectangle(brush, x * cell.Width, y * cell.Height, cell.Width - 1, cell.Height - 1);
        }

        private static void FillFigure(Graphics g, Figure f, Size cell, Color color)
        {
            for (int i = 0; i < f.Matrix.GetLength(0); i++)
                for (int j = 0; j < f.Matrix.GetLength(1); j++)
                    if (f.Matrix[i, j])
                        DrawCell(g, color, f.Location.X + i, f.Location.Y + j, cell);
        }
    }
}
