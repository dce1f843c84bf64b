/*
 * Models one falling pentomino as a hidden WinForms control whose Location is a cell position and
 * whose boolean matrix, indexed [column, row], marks the filled cells. Drawing goes through
 * Painter onto the parent's surface, with the cell size read from the hosting FMain form. Rotation
 * and mirroring build new matrices, so the matrix bounds can swap on each turn and callers read
 * them afresh each time. Game creates figures, tests their matrix against the Field, and then
 * moves, rotates or rolls them back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pentatris
{
    /// <summary>
    /// Each name is a pentomino shape, and CreateMatrix sets exactly five cells for each one.
    /// </summary>
    public enum FigureForm { F, I, L, N, P, T, U, V, W, X, Y, Z }

    public class Figure: Control
    {
        private FigureForm _form;
        private bool _horizontal;
        private bool[,] _matrix;

        public FigureForm Form
        {
            get { return _form; }
            set { _form = value; }
        }
        public bool Horizontal
        {
            get { return _horizontal; }
            set { _horizontal = value; }
        }
        public bool[,] Matrix
        {
            get { return _matrix; }
            set { _matrix = value; }
        }

        /// <summary>
        /// The shorter constructors fill in the first Painter color, the start location from FMain
        /// and a horizontal orientation.
        /// </summary>
        public Figure(FigureForm form)
            : this(form, Painter.Colors[0])
        { }

        public Figure(FigureForm form, Color color)
            : this(form, color, FMain.StartFigLocation)
        { }

        public Figure(FigureForm form, Color color, Point location)
            : this(form, color, location, true)
        { }

        public Figure(FigureForm form, Color color, Point location, bool horizontal)
        {
            // Drawn onto the parent only. Shown, the control itself would be one pixel under Mono.
            this.Visible = false;
            // The handler is attached before Location is set; while Parent is still null, the
            // Refresh it calls draws nothing.
            this.LocationChanged += new EventHandler(Figure_LocationChanged);
            this.Location = location;
            _form = form;
            this.BackColor = color;
            _horizontal = horizontal;
            CreateMatrix();
            // The matrix is always built in its horizontal layout, and a vertical figure is turned
            // once from it.
            if (!horizontal)
                Rotate();
        }

        /// <summary>
        /// Each box is sized to its shape, except I, whose 5 by 2 box leaves row 1 empty, so after
        /// one turn it becomes 2 by 5.
        /// </summary>
        private void CreateMatrix()
        {
            const bool t = true;
            switch (_form)
            {
                case FigureForm.F:
                    _matrix = new bool[3, 3];
                    _matrix[1, 0] = _matrix[2, 0] = _matrix[0, 1] =
                        _matrix[1, 1] = _matrix[1, 2] = t;
                    break;
                case FigureForm.I:
                    _matrix = new bool[5, 2];
                    _matrix[0, 0] = _matrix[1, 0] = _matrix[2, 0] =
                        _matrix[3, 0] = _matrix[4, 0] = t;
                    break;
                case FigureForm.L:
                    _matrix = new bool[4, 2];
                    _matrix[0, 1] = _matrix[1, 1] = _matrix[2, 1] =
                        _matrix[3, 0] = _matrix[3, 1] = t;
                    break;
                case FigureForm.N:
                    _matrix = new bool[4, 2];
                    _matrix[0, 0] = _matrix[1, 0] = _matrix[1, 1] =
                        _matrix[2, 1] = _matrix[3, 1] = t;
                    break;
                case FigureForm.P:
                    _matrix = new bool[3, 2];
                    _matrix[0, 0] = _matrix[1, 0] = _matrix[2, 0] =
                        _matrix[1, 1] = _matrix[2, 1] = t;
                    break;
                case FigureForm.T:
                    _matrix = new bool[3, 3];
                    _matrix[0, 0] = _matrix[1, 0] = _matrix[2, 0] =
                        _matrix[1, 1] = _matrix[1, 2] = t;
                    break;
                case FigureForm.U:
                    _matrix = new bool[3, 2];
                    _matrix[0, 0] = _matrix[0, 1] = _matrix[1, 1] =
                        _matrix[2, 0] = _matrix[2, 1] = t;
                    break;
                case FigureForm.V:
                    _matrix = new bool[3, 3];
                    _matrix[0, 0] = _matrix[0, 1] = _matrix[0, 2] =
                        _matrix[1, 2] = _matrix[2, 2] = t;
                    break;
                case FigureForm.W:
                    _matrix = new bool[3, 3];
                    _matrix[0, 0] = _matrix[0, 1] = _matrix[1, 1] =
                        _matrix[1, 2] = _matrix[2, 2] = t;
                    break;
                case FigureForm.X:
                    _matrix = new bool[3, 3];
                    _matrix[1, 0] = _matrix[0, 1] = _matrix[1, 1] =
                        _matrix[2, 1] = _matrix[1, 2] = t;
                    break;
                case FigureForm.Y:
                    _matrix = new bool[4, 2];
                    _matrix[0, 1] = _matrix[2, 0] = _matrix[1, 1] =
                        _matrix[2, 1] = _matrix[3, 1] = t;
                    break;
                case FigureForm.Z:
                    _matrix = new bool[3, 3];
                    _matrix[2, 0] = _matrix[0, 1] = _matrix[1, 1] =
                        _matrix[2, 1] = _matrix[0, 2] = t;
                    break;
                default:
                    break;
            }
        }

        #region Повороты матрицы

        /// <summary>
        /// Transposing and then reversing the row index turns the matrix a quarter turn. Example:
        /// in the 4 by 2 L box, cell (3,0) moves to (0,3) in the 2 by 4 transpose, then to (0,0)
        /// after Mirror. X looks the same after a turn and keeps its matrix, but the orientation
        /// flag still toggles.
        /// </summary>
        public void Rotate()
        {
            if (Form != FigureForm.X)
            {
                DiagonalReflect();
                Mirror();
            }
            _horizontal = !_horizontal;
        }

        //восстановить предыдущую матрицу (после поворота).
        public void RollBackRotating()
        {
            // Each step is its own inverse, so running them in reverse order undoes Rotate
            // exactly.
            if (Form != FigureForm.X)
            {
                Mirror();
                DiagonalReflect();
            }
            _horizontal = !_horizontal;
        }

        //отражает матрицу относительно диагонали
        private void DiagonalReflect()
        {
            int w = _matrix.GetLength(0);
            int h = _matrix.GetLength(1);
            bool[,] matrix = new bool[h, w];
            for (int i = 0; i < w; i++)
                for (int j = 0; j < h; j++)
                    matrix[j, i] = _matrix[i, j];
            _matrix = matrix;
        }

        //отразить по горизонтали.
        public void Mirror()
        {
            // Keeps the size and moves cell (i,j) to (i,h-1-j), so applying it twice restores the
            // matrix; CreateFigure calls it on new figures.
            int w = _matrix.GetLength(0);
            int h = _matrix.GetLength(1);
            bool[,] matrix = new bool[w, h];
            for (int i = 0; i < w; i++)
                for (int j = 0; j < h; j++)
                    matrix[i, h - 1 - j] = _matrix[i, j];
            _matrix = matrix;
        }

        #endregion

        /// <summary>
        /// Clear runs while Location still holds the old cell, so Painter wipes the figure there.
        /// Setting Location can fire Figure_LocationChanged, which refreshes as well.
        /// </summary>
        public void MoveTo(Point location)
        {
            Clear();
            this.Location = location;
            this.Refresh();
        }

        #region Перерисовка фигуры

        /// <summary>
        /// Paints onto the parent through OnPaint; any exception thrown while painting is swallowed
        /// here.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                if (Parent != null)
                    OnPaint(new PaintEventArgs(Parent.CreateGraphics(), Parent.ClientRectangle));
            }
            catch { }
        }

        public void Clear() //стереть фигуру
        {
            if (Parent != null)
            {
                // The cell size comes from the form that hosts the parent, cast to FMain.
                Size cellSize = (Parent.FindForm() as FMain).CellSize;
                Painter.WipeOffFigure(Parent.CreateGraphics(), this, cellSize);
            }
        }

        #endregion

        private void Figure_LocationChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Ignores the graphics in e and draws with a new Graphics from the parent, so explicit
        /// Refresh calls and normal paints take the same path.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Parent != null)
            {
                Size cellSize = (Parent.FindForm() as FMain).CellSize;
                Painter.DrawFigure(Parent.CreateGraphics(), this, cellSize);
            }
        }
    }
}
