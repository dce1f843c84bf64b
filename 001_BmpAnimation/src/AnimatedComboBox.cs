/*
 * A composite control that shows one looping bitmap animation beside a drop-down button and lets
 * the user pick another from a list of labelled animations. The list lives in m_items and the
 * shown position in m_index. Clicking the button, pressing Enter on it, pressing any key on the
 * animation or the control, or pressing the Down arrow copies m_items into the DropDownFrame and
 * shows it. Picking an entry there raises SelectedIndexChanged, whose handler copies that entry's
 * animation into m_anim and restarts it. Setting Items or SelectedIndex from code takes the same
 * stop, load and restart path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BmpAnimation
{
    public class AnimatedComboBox : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DropDownFrame m_ddf;
        private Button m_button;
        private BmpAnimation m_anim;
        private ToolTip toolTip1;

        /// <summary>
        /// Height-to-width ratio of the animation area, taken from the designer sizes 21 and 19
        /// (about 1.105). The Height and Width setters use it to keep that aspect.
        /// </summary>
        double m_ratio;
        List<BmpAnimationWithLabel> m_items;
        /// <summary>
        /// Index into m_items of the item currently shown in m_anim.
        /// </summary>
        int m_index;
        

        public AnimatedComboBox()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because that is where m_anim gets its 19 by 21
            // size.
            m_ratio = (double)m_anim.Height / (double)m_anim.Width;
            m_items = new List<BmpAnimationWithLabel>();
            m_ddf.SelectedIndexChanged += new EventHandler(m_ddf_SelectedIndexChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnimatedComboBox));
            this.m_button = new System.Windows.Forms.Button();
            this.m_anim = new BmpAnimation();
            this.m_ddf = new DropDownFrame();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // m_button
            // 
            this.m_button.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button.Image = ((System.Drawing.Image)(resources.GetObject("m_button.Image")));
            this.m_button.Location = new System.Drawing.Point(20, 0);
            this.m_button.Name = "m_button";
            this.m_button.Size = new System.Drawing.Size(21, 21);
            this.m_button.TabIndex = 0;
            this.m_button.UseVisualStyleBackColor = true;
            this.m_button.Click += new System.EventHandler(this.m_button_Click);
            this.m_button.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_button_KeyDown);
            // 
            // m_anim
            // 
            this.m_anim.AnimationSequence = ((System.Collections.Generic.List<int>)(resources.GetObject("m_anim.AnimationSequence")));
            this.m_anim.BackColor = System.Drawing.SystemColors.Window;
            this.m_anim.DelaySequence = ((System.Collections.Generic.List<int>)(resources.GetObject("m_anim.DelaySequence")));
            this.m_anim.Location = new System.Drawing.Point(0, 0);
            this.m_anim.Name = "m_anim";
            this.m_anim.Size = new System.Drawing.Size(19, 21);
            this.m_anim.TabIndex = 1;
            this.m_anim.TabStop = false;
            this.m_anim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_anim_KeyDown);
            // 
            // m_ddf
            // 
            this.m_ddf.AcceptOnClick = true;
            this.m_ddf.AcceptOnEnter = true;
            this.m_ddf.AutoWidth = false;
            this.m_ddf.BorderColor = System.Drawing.Color.Gray;
            this.m_ddf.DiscardOnEscape = true;
            this.m_ddf.DropDownLocation = new System.Drawing.Point(0, 0);
            this.m_ddf.Parent = this;
            this.m_ddf.SelectedIndex = -1;
            this.m_ddf.ItemKeyDown += new System.EventHandler(this.m_ddf_ItemKeyDown);
            // 
            // AnimatedComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.m_anim);
            this.Controls.Add(this.m_button);
            this.Name = "AnimatedComboBox";
            this.Size = new System.Drawing.Size(41, 21);
            this.SizeChanged += new System.EventHandler(this.AnimatedComboBox_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AnimatedComboBox_KeyDown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Get or set the height of the Animated Combo Box
        /// </summary>
        public new int Height
        {
            get { return base.Height; }
            // The assigned value is not used. Height is always derived from the current width less
            // the button width, times m_ratio.
            set { base.Height = (int)((base.Width - m_button.Width) * m_ratio); }
        }

        /// <summary>
        /// Get or set the width of the Animated Combo Box
        /// </summary>
        public new int Width
        {
            get { return base.Width; }
            set
            {
                base.Width = value;
                // Example: Width = 41 with a 21-pixel button gives (41 - 21) * 1.105 = 22.1, which
                // is truncated to a height of 22.
                base.Height = (int)((value - m_button.Width) * m_ratio);
            }
        }

        /// <summary>
        /// Get or set the width of the 'Drop-Down' button
        /// </summary>
        public int ButtonWidth
        {
            get { return m_button.Width; }
            set
            {
                // A positive offset means the button shrank, and the control shrinks by the same
                // amount so the animation area keeps its width. For example, going from 21 to 15
                // gives an offset of 6 and a control 6 pixels narrower.
                int offset = m_button.Width - value;
                m_button.Width = value;
                base.Width -= offset;
            }
        }

        /// <summary>
        /// Get or set the list of Animated with Label items
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<BmpAnimationWithLabel> Items
        {
            get { return m_items; }
            set
            {
                m_items = value;
                // Keeps the current index if it still fits the new list and otherwise falls back
                // to 0. The item at that index is then read, so the list must not be empty.
                if (m_items.Count <= m_index) m_index = 0;

                m_anim.StopAnimation();
                m_anim.SetValues(m_items[m_index].GetAnimation(), En_AnimationSize.as_owner);
                toolTip1.SetToolTip(m_anim, Text);
                m_anim.StartAnimation();
            }
        }


        private void AnimatedComboBox_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the animation 4 pixels smaller than the control in each direction and leaves
            // the button's width free on the right.
            m_anim.Height = base.Height - 4;
            m_anim.Width = base.Width - m_button.Width - 4;
        }

        private void m_button_Click(object sender, EventArgs e)
        {
            drop_down();
        }

        private void drop_down()
        {
            // The frame is refilled from m_items on every opening, so changes to the list or to an
            // item appear the next time it drops down.
            m_ddf.Items.Clear();
            m_ddf.Items.AddRange(m_items.ToArray());
            m_ddf.Show();
            // Each listed item's animation is started only after Show.
            foreach (System.Windows.Forms.Control item in m_ddf.Items)
                ((BmpAnimationWithLabel)item).StartAnimation();
        }

        private void m_ddf_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_anim.StopAnimation();
            m_index = m_ddf.SelectedIndex;
            // Reads from the frame's own item list, which drop_down filled from m_items in the
            // same order, so a frame index equals an m_items index.
            BmpAnimation ba = ((BmpAnimationWithLabel)m_ddf.Items[m_ddf.SelectedIndex]).GetAnimation();
            m_anim.SetValues(ba, En_AnimationSize.as_owner);
            toolTip1.SetToolTip(m_anim, Text);
            toolTip1.SetToolTip(m_button, Text);
            m_anim.StartAnimation();
        }

        /// <summary>
        /// Get or Set the selected Animated Image Index
        /// </summary>
        public int SelectedIndex
        {
            get { return m_index; }
            set
            {
                m_index = value;
                // The index is stored even when there are no items, so it can be assigned before
                // the list is filled. Nothing is loaded until a later assignment or an Items set.
                if (m_items.Count != 0)
                {
                    m_anim.StopAnimation();
                    m_anim.SetValues(m_items[value].GetAnimation(), En_AnimationSize.as_owner);
                    toolTip1.SetToolTip(m_anim, m_items[value].Text);
                    m_anim.StartAnimation();
                }
            }
        }

        private void m_button_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_button_Click(sender, e);
            }
        }

        private void m_anim_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed while the animation has focus opens the list, not only Enter.
            m_button_Click(sender, e);
        }

        private void m_ddf_ItemKeyDown(object sender, EventArgs e)
        {
        }

        private void AnimatedComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            m_button_Click(sender, e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x100 and 0x104 are the Win32 WM_KEYDOWN and WM_SYSKEYDOWN messages. A plain Down
            // arrow opens the list, and the key is still passed on to the base handler.
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                switch (keyData)
                {
                    case Keys.Down:
                        drop_down();
                        break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
