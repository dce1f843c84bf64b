/*
 * Holds the well as a grid of cells indexed [column, row], with row 0 at the top. A 0 marks an
 * empty cell, and any other value is a color index plus one. Game asks CheckNewPlace before each
 * move, calls AddToLines and then DeleteLines when a figure comes to rest, and calls Clear when a
 * game stops.
 */
using System.Drawing;

namespace Pentatris
{
    /// <summary>
    /// True means every cell is free, Stop means blocked while X is unchanged, and False means
    /// blocked after X changed.
    /// </summary>
    public enum StepState { True = 0, False = 1, Stop = 2 }

    public class Field
    {
        /// <summary>
        /// Shared by every Field: Width is the column count (20) and Height the row count (30).
        /// </summary>
        private static Size _size = new Size(20, 30);
        private int[,] _linesMap;

        public static Size Size
        {
            get { return _size; }
        }

        public int[,] LinesMap
        {
            get { return _linesMap; }
            set { _linesMap = value; }
        }

        public Field()
        {
            _linesMap = new int[_size.Width, _size.Height];
        }

        /// <summary>
        /// Either an occupied cell or an index outside the grid, which throws, ends the check. The
        /// figure's current X compared with the target X picks the result, so a step down or a
        /// rotation in place gives Stop and a step to the side gives False.
        /// </summary>
        public StepState CheckNewPlace(Figure f, Point location)
        {
            int w = f.Matrix.GetLength(0);
            int h = f.Matrix.GetLength(1);
            for (int i = 0; i < w; i++)
                for (int j = 0; j < h; j++)
                    if (f.Matrix[i, j])
                        try
                        {
                            if (_linesMap[i + location.X, j + location.Y] != 0)
                                if (f.Location.X == location.X) return StepState.Stop;
                                else return StepState.False;
                        }
                        catch
                        {
                            if (f.Location.X == location.X) return StepState.Stop;
                            else return StepState.False;
                        }
            return StepState.True;
        }

        public void AddToLines(Figure f)
        {
            int fX = f.Location.X;
            int fY = f.Location.Y;
            int w = f.Matrix.GetLength(0);
            int h = f.Matrix.GetLength(1);
            int colorIndex = Painter.GetColorIndex(f.BackColor);
            // When GetColorIndex gives -1, no cell is stored at all.
            if (colorIndex != -1)
            {
                for (int i = 0; i < w; i++)
                    for (int j = 0; j < h; j++)
                        if (f.Matrix[i, j])
                            try
                            {
                                // Adding one keeps 0 free for empty cells; cells that fall outside
                                // the grid are dropped by the empty catch.
                                _linesMap[i + fX, j + fY] = colorIndex + 1;
                            }
                            catch { }
            }
        }

        public int DeleteLines()
        {
            int deletedRowsCount = 0;
            int rowWidth = _linesMap.GetLength(0);
            int rowsCount = _linesMap.GetLength(1);
            // Rows are scanned top down. After a removal, the row shifted into j was already found
            // not full, so moving on to j+1 misses nothing.
            for (int j = 0; j < rowsCount; j++)
            {
                for (int i = 0; i < rowWidth; i++)
                {
                    if (_linesMap[i, j] == 0)
                        break;
                    // Reaching the last column without a break means every cell of row j is
                    // filled.
                    if (i == rowWidth - 1)
                    {
                        DeleteLine(j);
                        deletedRowsCount++;
                    }
                }
            }
            return deletedRowsCount;
        }

        private void DeleteLine(int lineIdx)
        {
            int width = _linesMap.GetLength(0);
            for (int i = 0; i < width; i++)
                _linesMap[i, lineIdx] = 0;
            MoveLines(lineIdx);
        }


        /// <summary>
        /// Example: deleting row 5 copies row 4 into 5, row 3 into 4, and so on up to row 0 into 1,
        /// then empties row 0.
        /// </summary>
        private void MoveLines(int deletedLineIdx)
        {
            int width = _linesMap.GetLength(0);
            for (int j = deletedLineIdx; j >= 0; j--)
            {
                for (int i = 0; i < width; i++)
                {
                    if (j == 0)
                        _linesMap[i, j] = 0;
                    else
                        _linesMap[i, j] = _linesMap[i, j - 1];
                }
            }
        }

        public void Clear()
        {
            int width = _size.Width;
            int height = _size.Height;
            for (int i = 0; i < width; i++)
                for (int j = 0; j < height; j++)
                    _linesMap[i, j] = 0;
        }

    }
}
