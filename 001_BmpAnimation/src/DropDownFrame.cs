/*
 * Shows a borderless, topmost popup window that lists caller-supplied controls next to an owner
 * control, and turns a click or key press on one of them into a selection. Items go through Items
 * into a lazily created DropDownForm. Show stacks them, hooks their click and key handlers, and
 * sizes and positions the popup. While the popup is visible, an Activator hooks the owner's
 * top-level window so that window keeps its active frame. Choosing an item copies its Text into
 * the owner, updates SelectedIndex and SelectedItem, and closes the popup; losing activation or
 * pressing Escape also closes it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Security.Permissions;
using Microsoft.Win32;

namespace BmpAnimation
{
    public class DropDownFrame : Component
    {
        private IContainer components;
        /// <summary>
        /// Hooks the owner's top-level window by handle and stays attached until ReleaseHandle is
        /// called; the constructor attaches nothing if the control is null or has no top-level
        /// control.
        /// </summary>
        private class Activator : NativeWindow
        {
            protected const int WM_NCACTIVATE = 0x0086;
            private Control _Control = null;
            public Activator(Control control)
            {
                _Control = control;
                if (_Control != null && _Control.TopLevelControl != null)
                    AssignHandle(_Control.TopLevelControl.Handle);
            }
            /// <summary>
            /// A WM_NCACTIVATE with wParam 0 asks the window to draw its frame as inactive;
            /// answering 1 without passing it on leaves the main form looking active while the
            /// popup has focus, and every other message goes to the default handling.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                if (m.Msg == WM_NCACTIVATE && (int)m.WParam == 0)
                {
                    m.Result = (IntPtr)1;
                    return;
                }
                base.WndProc(ref m);
            }
        }
        /// <summary>
        /// The popup window that holds the item controls; it sizes itself to them in OnLayout and
        /// paints a one-pixel border in the one-pixel padding.
        /// </summary>
        public class DropDownForm : Form
        {
            private const uint WS_POPUP = 0x80000000;
            private const int WS_EX_TOPMOST = 0x00000008;
            private const int WS_EX_TOOLWINDOW = 0x00000080;

            private Color borderColor;
            public int parentWidth;
            public DropDownForm(Color BColor, int parent_width)
            {
                this.SuspendLayout();
                this.AutoSize = true;
                Size = new Size(30, 30);
                this.Padding = new Padding(1);
                SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                borderColor = BColor;
                // -1 means no fixed width; any other value overrides the width computed from the
                // items in OnLayout.
                parentWidth = parent_width;
                CreateControl();
                this.ResumeLayout();
            }
            /// <summary>
            /// Built from a new CreateParams rather than base.CreateParams, so only the styles set
            /// here apply: a captionless popup that is topmost and, as a tool window, has no
            /// taskbar button.
            /// </summary>
            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams cp = new CreateParams();
                    // Mono's X11 window code sets the window name from Caption and cannot take null.
                    cp.Caption = "";
                    cp.Style |= unchecked((int)WS_POPUP);
                    cp.ExStyle |= WS_EX_TOPMOST | WS_EX_TOOLWINDOW;
                    cp.X = Location.X;
                    cp.Y = Location.Y;
                    cp.Height = Size.Height;
                    cp.Width = Size.Width;
                    cp.Parent = IntPtr.Zero;
                    return cp;
                }
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                using (Pen p = new Pen(borderColor))
                {
                    e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                }
            }
            protected override void OnLayout(LayoutEventArgs levent)
            {
                if (AutoSize)
                {
                    // The union starts from an empty rectangle at the origin, so the result runs
                    // from (0,0) to the far edge of the furthest child; for example, children at
                    // (1,1,118,20) and (1,21,118,20) give 119 by 41.
                    Rectangle bounds = new Rectangle();
                    foreach (Control c in Controls)
                    {
                        bounds = Rectangle.Union(bounds, c.Bounds);
                    }
                    if (!bounds.IsEmpty)
                    {
                        BoundsSpecified specified = BoundsSpecified.None;
                        if (parentWidth != -1)
                        {
                            bounds.Width = parentWidth;
                            specified |= BoundsSpecified.Width;
                        }
                        else if (Width != bounds.Width)
                            specified |= BoundsSpecified.Width;
                        if (Height != bounds.Height)
                            specified |= BoundsSpecified.Height;
                        // Padding is added only on the right and bottom because the union already
                        // reaches back to the origin; the example gives 120 by 42, or 151 by 42
                        // when parentWidth is 150.
                        SetBoundsCore(Left, Top, bounds.Width + Padding.Right, bounds.Height + Padding.Bottom, specified);
                    }
                }
                base.OnLayout(levent);
            }
        }
        /// <summary>
        /// Disposes the designer container; the popup form itself is disposed by CloseDropDown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #region Event handling
        /// <summary>
        /// These objects are the keys in this component's Events list, and each event stores its
        /// handlers under one of them.
        /// </summary>
        private static readonly object Item = new object();
        private static readonly object ItemKD = new object();
        private static readonly object SelIxChanged = new object();
        #endregion
        public DropDownFrame()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        [Description("Set the frame border color.")]
        [Category("DropDownForm")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }
        [Description("Control which docked DropDownFrame")]
        [Category("DropDownForm")]
        public Control Parent
        {
            get { return parent; }
            set { parent = value; }
        }
        /// <summary>
        /// True only while a popup exists and is visible.
        /// </summary>
        public bool DroppedDown
        {
            get { return dropDownForm != null && dropDownForm.Visible; }
        }
        [Description("Set the DropedDown frame position in screen coord.")]
        [Category("DropDownForm")]
        public Point DropDownLocation
        {
            get { return dropDownLocation; }
            set { dropDownLocation = value; }
        }
        public Control.ControlCollection Items
        {
            // Reading this creates the popup form if needed, so items are added straight into its
            // Controls.
            get { return DropDown.Controls; }
        }
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                // SelectedIndexChanged fires only on a real change; setting the same index again
                // raises nothing.
                if (selectedIndex != value)
                {
                    selectedIndex = value;
                    OnSelectedIndexChanged();
                }
            }
        }
        public Control SelectedItem
        {
            get { return selectedItem; }
        }
        private Control parent;
        private Point dropDownLocation;
        private Control selectedItem;
        private Color borderColor = Color.Gray;
        private DropDownForm dropDownForm;
        private int selectedIndex = -1;
        private Activator MainFormActivator;

        private bool autoWidth = true;
        /// <summary>
        /// Установка ширины для DropDown формы.
        /// true - Ширина DropDown формы уставнавливается равной owner контролу.
        /// false - Ширина устанавливается автоматически по max ширине контрола в списке.
        /// </summary>
        public bool AutoWidth
        {
            get { return autoWidth; }
            set { autoWidth = value; }
        }

        public void Show()
        {
            // Show throws if there is no owner, if the popup is already shown, or if no items were
            // added.
            if (parent == null)
            {
                throw new ArgumentNullException("control");
            }
            if (DroppedDown)
            {
                throw new InvalidOperationException();
            }
            if (DropDown.Controls.Count == 0)
            {
                throw new Exception("List of Items is empty");
            }
            int tab_index_count = 0;
            Rectangle bounds = new Rectangle();
            //Размещаем компоненты
            foreach (Control c in DropDown.Controls)
            {
                // Each item is docked to the bottom in turn.
                c.Dock = DockStyle.Bottom;
                c.TabIndex = tab_index_count++;
                // Handlers are removed before they are added, so repeated Show calls do not
                // subscribe them twice.
                c.Click -= new EventHandler(OnItemClick);
                c.Click += new EventHandler(OnItemClick);
                c.KeyDown -= new KeyEventHandler(OnItemKeyDown);
                c.KeyDown += new KeyEventHandler(OnItemKeyDown);
                bounds.Height += c.Height;
            }
            // Example: three items of height 20 plus the bottom padding of 1 give a form height of
            // 61.
            DropDown.Height = bounds.Height + DropDown.Padding.Bottom;
            // The owner's bounds are relative to its parent, so they are converted to screen
            // coordinates through that parent.
            bounds = parent.Parent.RectangleToScreen(parent.Bounds);

            // A location of (0,0) counts as empty and selects automatic placement. Example: owner
            // on screen from y 680 to 700, popup height 61, working area bottom 740: 61 + 700 + 1
            // = 762 exceeds 740, so Y becomes 680 - 61 - 1 = 618, above the owner; otherwise Y
            // would be 701.
            if (dropDownLocation.IsEmpty)
            {
                Rectangle wa = Screen.PrimaryScreen.WorkingArea;
                if (wa.Bottom < DropDown.Height + bounds.Bottom + 1) bounds.Y = bounds.Top - DropDown.Height - 1;
                else bounds.Y = bounds.Bottom + 1;
            }
            else
            {
                // A set location is added as an offset to the owner's screen position rather than
                // used as it stands.
                bounds.Y += dropDownLocation.Y;
                bounds.X += dropDownLocation.X;
            }

            // X stays at the owner's left edge unless an offset was given.
            DropDown.Bounds = new Rectangle(bounds.Location, DropDown.Size);
            DropDown.Show();
        }
        public DropDownFrame(Control owner)
        {
            parent = owner;
            InitializeComponent();
        }
        private DropDownForm DropDown
        {
            get
            {
                // A new form is made whenever the previous one was closed or disposed; AutoWidth
                // and the owner's width are read only here, so changes to them apply from the next
                // new form.
                if (dropDownForm == null || dropDownForm.IsDisposed || dropDownForm.Disposing)
                {
                    int parent_width = AutoWidth ?  parent.Width : -1;
                    dropDownForm = new DropDownForm(borderColor, parent_width);
                    dropDownForm.KeyPreview = true;
                    dropDownForm.VisibleChanged += new EventHandler(DropDownForm_VisibleChanged);
                    dropDownForm.Deactivate += new EventHandler(DropDownForm_Deactivate);
                }
                return dropDownForm;
            }
        }
        // <summary>
        /// Обработка видимости формы. 
        /// Если форма видима, то обходит системное событие NCACTIVATE (активизация формы)
        /// для того чтобы выпадающий контрол был активным.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DropDownForm_VisibleChanged(object sender, EventArgs e)
        {
            Control c = sender as Control;
            if (c.Visible)
            {
                // Releasing the old hook first restores the window's previous handling; a fresh
                // Activator is then attached to the owner's current top-level window each time the
                // popup appears.
                if (MainFormActivator != null) MainFormActivator.ReleaseHandle(); // Обязательное действие !!!
                MainFormActivator = new Activator(parent);
            }
            else
            {
                if (MainFormActivator != null) MainFormActivator.ReleaseHandle();
            }
        }
        /// <summary>
        /// Если выпадающий контрол деактивирован, закрываем выпадающее меню.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DropDownForm_Deactivate(object sender, EventArgs e)
        {
            CloseDropDown();
        }

        /// <summary>
        /// Guards against re-entry: hiding the popup can raise Deactivate, whose handler calls back
        /// here, and the nested call then returns at once.
        /// </summary>
        private volatile bool closingDropDown = false;
        public void CloseDropDown()
        {
            if (closingDropDown) return;
            closingDropDown = true;
            if (dropDownForm != null)
            {
                dropDownForm.Capture = false;
                dropDownForm.Hide();
                // Clear detaches the items before the form is disposed, so the items are not
                // disposed with it, but the list is empty afterwards and must be filled again
                // before the next Show.
                dropDownForm.Controls.Clear();
                dropDownForm.Dispose();
                dropDownForm = null;
            }
            closingDropDown = false;
        }
        public event EventHandler ItemClick
        {
            add { Events.AddHandler(Item, value); }
            remove { Events.RemoveHandler(Item, value); }
        }
        void OnItemClick(object sender, EventArgs e)
        {
        	// ItemClick handlers run first in every case.
        	EventHandler eventHandler = (EventHandler)Events[Item];
			if (eventHandler != null) eventHandler(sender,e);
            // The selection is accepted for a mouse click when AcceptOnClick is set, or for a
            // click raised with any other event args when AcceptOnEnter is set.
            bool mouse = e.GetType().Name == "MouseEventArgs";
            if (mouse && click || !mouse && enter)
            {
                Control item = sender as Control;
                parent.Text = item.Text;
                // The index is the item's position in the popup's Controls; selectedItem is set
                // after it, so SelectedIndexChanged handlers still see the previous SelectedItem.
                SelectedIndex = Items.GetChildIndex(item);
                selectedItem = item;
                CloseDropDown();
            }
        }

        private bool click = true;
        /// <summary>
        /// Закрытие выпадающей формы при выборе элемента щелчком мыши
        /// </summary>
        public bool AcceptOnClick
        {
            get { return click; }
            set { click = value; }
        }

        private bool enter = true;
        /// <summary>
        /// Закрытие выпадающей формы при выборе элемента клавишей Enter
        /// </summary>
        public bool AcceptOnEnter
        {
            get { return enter; }
            set { enter = value; }
        }
        
        public event EventHandler ItemKeyDown
        {
            add { Events.AddHandler(ItemKD, value); }
            remove { Events.RemoveHandler(ItemKD, value); }
        }
 	   private void OnItemKeyDown(object sender, KeyEventArgs e)
        {
        	// ItemKeyDown handlers receive the KeyEventArgs typed as EventArgs.
        	EventHandler eventHandler = (EventHandler)Events[ItemKD];
			if (eventHandler != null) eventHandler(sender,e);
        	// Key value 27 is Escape.
        	if (escape && e.KeyValue == 27)
        	{
        		CloseDropDown();
        	}
        }
        
        private bool escape = true;
        /// <summary>
        /// Закрытие выпадающей формы клавишей ESC
        /// </summary>
        public bool DiscardOnEscape
        {
            get { return escape; }
            set { escape = value; }
        }
        /// <summary>
        /// Occurs when <see cref="SelectedIndex"/> has changed
        /// </summary>
        public event EventHandler SelectedIndexChanged
        {
            add { Events.AddHandler(SelIxChanged, value); }
            remove { Events.RemoveHandler(SelIxChanged, value); }
        }
        /// <summary>
        /// The event is raised with this component as sender, not the item.
        /// </summary>
        private void OnSelectedIndexChanged()
        {
            EventArgs e = new EventArgs();
            EventHandler eventHandler = (EventHandler)Events[SelIxChanged];
            if (eventHandler != null) eventHandler(this, e);
        }

    }
}
