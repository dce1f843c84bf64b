using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BmpAnimation
{
	public partial class BmpAnimationWithLabel
	{
		private IContainer components = null;
		private BmpAnimation Anim;
		private Label label;
		protected override void Dispose(bool disposing)
		{
			if( disposing && (components != null) )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BmpAnimationWithLabel));
			this.Anim = new BmpAnimation();
			this.label = new System.Windows.Forms.Label();
			this.SuspendLayout();
            // 
            // Anim
            // 
            this.Anim.AnimationSequence = ((System.Collections.Generic.List<int>)(resources.GetObject("Anim.AnimationSequence")));
            this.Anim.DelaySequence = ((System.Collections.Generic.List<int>)(resources.GetObject("Anim.DelaySequence")));
            this.Anim.Location = new System.Drawing.Point(2, 2);
            this.Anim.Name = "Anim";
            this.Anim.Size = new System.Drawing.Size(16, 16);
            this.Anim.TabIndex = 0;
            this.Anim.Click += new System.EventHandler(this.Anim_Click);
            this.Anim.TabStopChanged += new System.EventHandler(this.Anim_TabStopChanged);
            this.Anim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Anim_KeyDown);
			// 
			// label
			// 
			this.label.AutoSize = true;
			this.label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
			this.label.Location = new System.Drawing.Point(20, 2);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(122, 13);
			this.label.TabIndex = 1;
			this.label.Text = this.Name;
			this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label.Enter += new System.EventHandler(this.label_Enter);
			this.label.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.label_PreviewKeyDown);
			this.label.Click += new System.EventHandler(this.label_Click);
			// 
			// BmpAnimationWithLabel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label);
			this.Controls.Add(this.Anim);
			this.Name = "BmpAnimationWithLabel";
			this.Size = new System.Drawing.Size(200, 21);
			this.Click += new System.EventHandler(this.BmpAnimationWithLabel_Click);
			this.SizeChanged += new System.EventHandler(this.BmpAnimationWithLabel_SizeChanged);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
