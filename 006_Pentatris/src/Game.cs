/*
 * Runs one game: a WinForms timer moves the current figure down one cell per tick, public methods
 * move or rotate it, and a Field records locked cells. Each step asks Field.CheckNewPlace first
 * and only then moves, locks or ignores the figure. When a figure locks, full rows are cleared and
 * scored, the level may rise, and the preview figure becomes current. A blocked spawn ends the
 * game as a loss, and a speed-up the timer rejects ends it as a win. State gates the ticks, and
 * Start must run before Stop or any move.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pentatris
{
    public enum GameState { Playing = 0, Stoped = 1, Paused = 2 }

    public enum Moving { Down = 0, Left = 1, Right = 2 }

    public class Game
    {
        private FMain _gameForm;
        private Timer _timer;
        private GameState _state;
        private Random _random;
        private Field _field;

        private int _score;
        private int _lines;
        private int _level;

        private Figure _currentFigure;
        private Figure _nextFigure;

        #region Свойства
        public FMain GameForm
        {
            get { return _gameForm; }
            set { _gameForm = value; }
        }

        public Timer Timer
        {
            get { return _timer; }
            set { _timer = value; }
        }

        public GameState State
        {
            get { return _state; }
        }

        public Random Random
        {
            get { return _random; }
            set { _random = value; }
        }

        public Field Field
        {
            get { return _field; }
            set { _field = value; }
        }

        public int Score
        {
            get { return _score; }
            set { _score = value; }
        }

        public int Lines
        {
            get { return _lines; }
            set { _lines = value; }
        }

        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }

        public Figure CurrentFigure
        {
            get { return _currentFigure; }
            set { _currentFigure = value; }
        }

        public Figure NextFigure
        {
            get { return _nextFigure; }
            set { _nextFigure = value; }
        }

        #endregion

        public Game(FMain f)
        {
            _gameForm = f;
            _timer = new Timer();
            _timer.Interval = 1000;
            // The timer runs from construction, but a tick only steps the figure while State is
            // Playing.
            _timer.Enabled = true;
            _timer.Tick += new EventHandler(_timer_Tick);
            _state = GameState.Stoped;
            _random = new Random();
            _field = new Field();
            _score = _lines = 0;
            _level = 1;
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            if (_state == GameState.Playing)
                DoStep(Moving.Down);
        }

        /// <summary>
        /// Promotes the preview figure and checks it against the field at the start cell. Its
        /// Location is still the preview cell at this point, so the check may give Stop or False;
        /// either means the start cell is taken, and the game ends as a loss. Otherwise the figure
        /// moves to panel1, and a fresh preview is created on panel2, which is invalidated so it
        /// repaints.
        /// </summary>
        public void RunNewFigure()
        {
            _currentFigure = _nextFigure;
            StepState state = _field.CheckNewPlace(_currentFigure, FMain.StartFigLocation);
            if (state == StepState.Stop || state == StepState.False)
            {
                this.Stop(false);
                return;
            }
            _currentFigure.Parent = GameForm.panel1;
            _currentFigure.Location = FMain.StartFigLocation;
            _nextFigure = CreateFigure(FMain.NextFigLocation);
            _nextFigure.Parent = GameForm.panel2;
            _nextFigure.Parent.Invalidate();
        }

        /// <summary>
        /// Resets score, lines, level and speed, then creates a preview figure so RunNewFigure has
        /// one to promote. The field itself is not cleared here; Stop clears it.
        /// </summary>
        public void Start()
        {
            _state = GameState.Playing;
            _score = _lines = 0;
            _level = 1;
            _timer.Interval = 1000;
            _timer.Start();
            _nextFigure = CreateFigure(FMain.NextFigLocation);
            RunNewFigure();
        }

        /// <summary>
        /// Disposes both figures, so it expects Start to have created them.
        /// </summary>
        public void Stop()
        {
            _state = GameState.Stoped;
            _timer.Stop();
            _field.Clear();
            _nextFigure.Dispose();
            _currentFigure.Dispose();
        }

        /// <summary>
        /// Pause and Continue only switch the timer and the state; the figure and the field stay as
        /// they are.
        /// </summary>
        public void Pause()
        {
            _state = GameState.Paused;
            _timer.Stop();
        }

        public void Continue()
        {
            _state = GameState.Playing;
            _timer.Start();
        }

        /// <summary>
        /// Ends the game and tells the form its outcome: false comes from a blocked spawn, true
        /// from IncreaseLevel.
        /// </summary>
        private void Stop(bool win)
        {
            this.Stop();
            GameForm.ForsedStop(win);
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so indices run from 0 to count minus one and map
        /// onto the enum's implicit values. Two coin flips choose mirroring and orientation, and a
        /// color is drawn from Painter.Colors.
        /// </summary>
        public Figure CreateFigure(Point location)
        {
            int formsCount = Enum.GetValues(typeof(FigureForm)).Length;
            int formIdx = _random.Next(0, formsCount);
            FigureForm form = (FigureForm)Enum.ToObject(typeof(FigureForm), formIdx);
            bool mirror = Convert.ToBoolean(_random.Next(0, 2)); //если true - отразить фигуру по горизонтали
            bool horizontal = Convert.ToBoolean(_random.Next(0, 2)); //если true - горизонтально, false - вертикально
            int colorIdx = _random.Next(0, Painter.Colors.Length); ;
            Figure fig = new Figure(form, Painter.Colors[colorIdx], location, horizontal);
            if (mirror && form != FigureForm.I && form != FigureForm.X)
                fig.Mirror();
            return fig;
        }

        #region Перемещения

        public void DoStep(Moving side)
        {
            Point location = _currentFigure.Location;
            Point newLocation;
            switch (side)
            {
                case Moving.Down:
                    newLocation = new Point(location.X, location.Y + 1);
                    break;
                case Moving.Left:
                    newLocation = new Point(location.X - 1, location.Y);
                    break;
                case Moving.Right:
                    newLocation = new Point(location.X + 1, location.Y);
                    break;
                default:
                    newLocation = new Point(0, 0);
                    break;
            }
            // Down keeps X, so a blocked drop gives Stop and locks the figure; Left and Right
            // change X, so a blocked side move gives False and is ignored.
            StepState step = _field.CheckNewPlace(_currentFigure, newLocation);
            switch (step)
            {
                case StepState.True:
                    _currentFigure.MoveTo(newLocation);
                    break;
                // A blocked step down locks the figure. StopFigure must run before RunNewFigure so
                // that the spawn check sees the locked cells and the cleared rows. A win stops the
                // game inside StopFigure, and then no figure follows.
                case StepState.Stop:
                    StopFigure();
                    if (_state == GameState.Playing)
                        RunNewFigure();
                    break;
                case StepState.False: break;
            }
        }

        /// <summary>
        /// Writes the figure into the field before counting rows, so the rows it completes are
        /// found.
        /// </summary>
        private void StopFigure()
        {
            _field.AddToLines(_currentFigure);
            int deletedLinesCount = _field.DeleteLines();
            if (deletedLinesCount > 0)
            {
                this.Lines += deletedLinesCount;
                AddBalls(deletedLinesCount);
                // At most one level is gained per lock: level 1 needs over 1000 points, level 2
                // over 2000. Example: clearing four rows from a score of 0 gives 1150 and raises
                // the level from 1 to 2.
                if (_score > 1000 * _level)
                    IncreaseLevel();                
                // Repaints only after rows were removed, so the shifted cells are redrawn from the
                // field.
                GameForm.panel1.Invalidate();
                GameForm.Refresh();
            }
        }

        /// <summary>
        /// Halves the interval by integer division: 1000, 500, 250, 125, 62, 31, 15, 7, 3, 1.
        /// Halving 1 gives 0, which the WinForms Timer rejects with an exception, and that ends the
        /// game as a win. The level has already been raised by then.
        /// </summary>
        private void IncreaseLevel()
        {
            _level++;
            try
            {
                _timer.Interval /= 2;
            }
            catch
            {
                Stop(true);
            }
        }

        /// <summary>
        /// More rows cleared at once earn more points, and a count outside 1 to 5 adds nothing; no
        /// matrix side exceeds 5, so five rows is the most one figure completes.
        /// </summary>
        private void AddBalls(int delLinesCount_)
        {
            switch (delLinesCount_)
            {
                case 1: _score += 100;
                    break;
                case 2: _score += 250;
                    break;
                case 3: _score += 550;
                    break;
                case 4: _score += 1150;
                    break;
                case 5: _score += 1500;
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Вращение

        /// <summary>
        /// Erases with the old matrix before turning it. The check keeps the current Location, and
        /// any blocked result, including a cell outside the grid, undoes the turn before the
        /// redraw.
        /// </summary>
        public void RotateFigure()
        {
            _currentFigure.Clear();
            _currentFigure.Rotate();
            StepState step = _field.CheckNewPlace(_currentFigure, _currentFigure.Location);
            if (step == StepState.False || step == StepState.Stop)
            {
                _currentFigure.RollBackRotating();
            }
            _currentFigure.Refresh();
        }

        #endregion
    }
}
