using System;
using System.Windows.Forms;

namespace BmpAnimation
{
    partial class STALightMode_List
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public STALightMode_List()
        {
            m_count = STA_LightModeNames.Names.Length;

            InitializeComponent();

            for (int i = m_count - 1; i >= 0; i--)
            {
                STALightMode_Item it = new STALightMode_Item();

                it.Text = STA_LightModeNames.Names[i];
                it.Enabled = STA_LightModeNames.Ena[i];
                it.Dock = System.Windows.Forms.DockStyle.Top;
                it.ColorChanged += new System.EventHandler(it_ColorChanged);
                it.TabIndex = i;
                this.Controls.Add(it);
            }
        }

        private static object color_changed = new object();

        public event EventHandler ColorChanged
        {
            add
            {
                this.Events.AddHandler(color_changed,
                    value);
            }
            remove
            {
                this.Events.RemoveHandler(color_changed,
                    value);
            }
        }

        private void it_ColorChanged(object sender, EventArgs e)
        {
            EventHandler handler = (EventHandler)this.Events[color_changed];
            if (handler != null)
            {
                // Invokes the delegates. 
                handler(this, e);
            }
        }

        int m_count;

        public void SetLightColor(int ix, En_LightColor color)
        {
            STALightMode_Item it = (STALightMode_Item)this.Controls[m_count - 1 - ix];

            it.LightModeColor = color;
        }

        public void Init(En_LightMode[] modes, En_LightColor[] colors)
        {
            for (int i = 0; i < m_count; i++)
            {
                STALightMode_Item it = (STALightMode_Item)this.Controls[m_count - 1 - i];

                it.LightModeNum = modes[i];
                it.LightModeColor = colors[i];
            }
        }

        public void SetColors(En_LightColor[] colors)
        {
            for (int i = 0; i < m_count; i++)
            {
                STALightMode_Item it = (STALightMode_Item)this.Controls[m_count - 1 - i];

                it.LightModeColor = colors[i];
            }
        }

        public int Save(En_LightMode[] modes,En_LightColor []colors)
        {
            int sum = 0;

            for (int i = 0; i < m_count; i++)
            {
                STALightMode_Item it = (STALightMode_Item)this.Controls[m_count - 1 - i];

                if (modes[i] != it.LightModeNum || colors[i] != it.LightModeColor)
                {
                    modes[i] = it.LightModeNum;
                    colors[i] = it.LightModeColor;
                    sum++;
                }
            }

            return sum;
        }

        public int SaveModes(En_LightMode[] modes)
        {
            int sum = 0;

            for (int i = 0; i < m_count; i++)
            {
                STALightMode_Item it = (STALightMode_Item)this.Controls[m_count - 1 - i];

                if (modes[i] != it.LightModeNum)
                {
                    modes[i] = it.LightModeNum;
                    sum++;
                }
            }

            return sum;
        }

        private void STALightMode_List_MouseClick(object sender, MouseEventArgs e)
        {
            VerticalScroll.Value += e.Delta / 4;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // STALightMode_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Name = "STALightMode_List";
            this.Size = new System.Drawing.Size(66, 146);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(STALightMode_List_MouseClick);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
