using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BmpAnimation
{
	/// <summary>
	/// Represents graphical bmp animation control with Label, attached to it
	/// </summary>
	public partial class BmpAnimationWithLabel:UserControl
	{
		#region Fields

		#endregion
		#region Constructors
		public BmpAnimationWithLabel()
		{
			InitializeComponent();
			// Keeps the highlight in step with the animation's keyboard focus.
			Anim.GotFocus += new EventHandler(Anim_GotFocus);
			Anim.LostFocus += new EventHandler(Anim_LostFocus);

			//For working with keyboard
			TabStop = true;
			this.TabStop=true;
			Anim.TabStop=true;
			// Lets the control itself take focus by Tab and by click.
			SetStyle(ControlStyles.Selectable, true);

		}

		private void Anim_LostFocus(object sender, EventArgs e)
		{
			Focus(false);
		}

		private void Anim_GotFocus(object sender, EventArgs e)
		{
			Focus(true);
		}
		/// <summary>
		/// Changes control's colors to make appropriate focusing effect
		/// </summary>
		/// <param name="set_focus">How to set the focus (to get it or turn it off)</param>
		public void Focus( bool set_focus )
		{
			// This overload only recolours the control to show focus. It does not move input focus
			// as the parameterless Control.Focus does.
			if( set_focus )
			{
				BackColor=SystemColors.ActiveCaption;
				ForeColor=SystemColors.ActiveCaptionText;
			}
			else
			{
				BackColor=SystemColors.Control;
				ForeColor=SystemColors.ControlText;
			}
		}

		#endregion
		#region Methods

		#endregion
		#region Properties
		/// <summary>
		/// Gets or sets the text, attached to animation in the same tile
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Category( "LabeledBmpAnimation" )]
		[Browsable( true )]
		[EditorBrowsable( EditorBrowsableState.Always )]
		[Description( "Text, attached to animation" )]
		[DefaultValue( "BmpAnimationWithLabel" )]
		public override string Text
		{
			get
			{
				// The caption is held only in the label; the control's own base Text is never set
				// here.
				return label.Text;
			}
			set
			{
				label.Text = value;
			}
		}
		
		[Category( "LabeledBmpAnimation" )]
		[Description( "Text, attached to animation" )]
		public Font Fnt 
		{
			get
			{
				return label.Font;	
			}
			set
			{
				label.Font=value;
				// Only pixel-unit fonts adjust the layout. Fonts in other units leave Height and
				// the label position unchanged.
				if( value.Unit==GraphicsUnit.Pixel )
				{
					// A font taller than Height-4 grows the control to keep a 2 pixel margin, so a
					// 20px font gives Height 24. Setting Height also runs the SizeChanged handler.
					// Otherwise the label is centred, so Height 21 with an 11px font gives Top 5.
					if( value.Size>Height-4 )
					{
						Height=(int)value.Size+4;
						label.Top=2;
					}
					else
						label.Top=(int)((Height-value.Size)/2f);
					
				}
			}
		}

		/// <summary>
		/// Gets or sets ImageList, that contains unordered images for animated frames.
		/// </summary>
		[Description( "ImageList that contains unordered images for animated frames." )]
		[DefaultValue( null )]
		[Category( "LabeledBmpAnimation" )]
		[Bindable( true )]
		public ImageList ImageList
		{
			get
			{
				// These properties forward straight to Anim and keep no state of their own.
				return Anim.ImageList;
			}
			set
			{
				Anim.ImageList=value;
			}
		}

		/// <summary>
		/// Gets or sets whether delay between frames should be constant or change with sequence list
		/// </summary>
		[Description( "Set the type of Delay between frames." )]
		[Category( "LabeledBmpAnimation" )]
		[DefaultValue( true )]
		public bool DelayConst
		{
			get
			{
				return Anim.ConstDelay;
			}
			set
			{
				Anim.ConstDelay=value;
			}
		}
		/// <summary>
		/// Gets or sets time (in milliseconds) between showing frames.
		/// </summary>
		[Description( "Delay in milliseconds between the frames." )]
		[DefaultValue( 50 )]
		[Category( "LabeledBmpAnimation" )]
		public int Delay
		{
			get
			{
				return Anim.Delay;
			}
			set
			{
				Anim.Delay=value;
			}

		}
		/// <summary>
		/// Gets or sets List of delays. Delay for the frame is stored in DelaySequence[AnimationSequence[index]]
		/// </summary>
		[Description( "DelaySequence that contains delays between frames." )]
		[DefaultValue( null )]
		[Category( "LabeledBmpAnimation" )]
		public List <Int32> DelaySequence
		{
			get
			{
				return Anim.DelaySequence;
			}
			set
			{
				Anim.DelaySequence=value;
			}
		}
		/// <summary>
		/// Gets or sets pause between loops (in milliseconds)
		/// </summary>
		[DefaultValue( 0 )]
		[Description( "Pause in milliseconds after the loop ends." )]
		[Category( "LabeledBmpAnimation" )]
		public int Pause
		{
			get
			{
				return Anim.Pause;	
			}
			set
			{
				Anim.Pause=value;
			}
		}
		/// <summary>
		/// Gets or sets loops count. 0 means infinitive loop
		/// </summary>
		[Category( "LabeledBmpAnimation" )]
		[DefaultValue( 0 )]
		[Description( "Loop counter. 0 means infinitive loop." )]
		public int LoopCount
		{
			get
			{
				return Anim.LoopCount;
			}
			set
			{
				Anim.LoopCount=value;
			}
		}
		/// <summary>
		/// Gets or sets List of images in frame sequence. Cells contain indexes of image list to be set as current frame
		/// </summary>
		[Description( "AnimationSequence that set order of animation of frames." )]
		[Category( "LabeledBmpAnimation" )]
		[DefaultValue( null )]
		public List <Int32> AnimationSequence
		{
			get
			{
				return Anim.AnimationSequence;
			}
			set
			{
				Anim.AnimationSequence=value;
			}
		}
		/// <summary>
		/// Gets or sets first frame of the animation. by default is 0 - the first element of AnimateSequence List.
		/// </summary>
		[Category( "LabeledBmpAnimation" )]
		[Description( "First frame of the animation (Index of the frame in AnimateSequence)" )]
		[DefaultValue( 0 )]
		public int FirstFrame
		{
			get
			{
				return Anim.FirstFrame;
			}
			set
			{
				Anim.FirstFrame=value;
			}
		}

		/// <summary>
		/// Gets or sets last frame of the animation. By default it is the last index of AnimateSequence List.
		/// </summary>
		[Category( "LabeledBmpAnimation" )]
		[DefaultValue( 0 )]
		[Description( "Last frame of the animation (Index of the frame in AnimateSequence)" )]
		public int LastFrame
		{
			get
			{
				return Anim.LastFrame;
			}
			set
			{
				Anim.LastFrame=value;
			}
		}
		#endregion
		#region Operator Methods
		/// <summary>
		/// Starts animation
		/// </summary>
		public void StartAnimation()
		{
			Anim.StartAnimation();
		}
		/// <summary>
		/// Stops the animation. 
		/// </summary>
		public void StopAnimation()
		{
			Anim.StopAnimation();
		}

		/// <summary>
		/// Display frame, specified in frame argument, then stops animation
		/// </summary>
		/// <param name="frame"></param>
		public void ShowFrame( int frame )
		{
			Anim.ShowFrame(frame);
		}
		/// <summary>
		/// Creates copy of the animation
		/// </summary>
		/// <returns></returns>
		public BmpAnimation GetAnimation()
		{
			return Anim.GetCopy();	
		}
		#endregion
		#region System events
		private void BmpAnimationWithLabel_SizeChanged(object sender, EventArgs e)
		{
			if(sender.Equals(this))
			{
				// Scales the animation to the control's height minus 5, keeping its aspect ratio,
				// then places the label 5 pixels to its right. With the designer sizes (control
				// 200x21, Anim 16x16) the ratio is (21-5)/16 = 1, so Anim stays 16x16 and
				// label.Left becomes 21.
				float proportion=(float)(Height-5)/(float)(Anim.Height);
				float w=Anim.Width*proportion;
				Anim.Width=(int)w;
				Anim.Height=Height-5;
				label.Left=Anim.Width+5;
				label.Height=Height-4;
				label.Width=Width-label.Left-3;
				label.Top=(Height-label.Height)/2;
			}
		}

		private void label_Click(object sender, EventArgs e)
		{
			// Raises this control's Click, so a click on the caption counts as a click on the
			// whole control.
			base.OnClick( e );
		}
		private void Anim_Click(object sender, EventArgs e)
		{
			// Same as for the caption: a click on the animation raises this control's Click.
			base.OnClick( e );
		}
		private void BmpAnimationWithLabel_Click(object sender, EventArgs e)
		{
		}
		private void Anim_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter counts as a click on the whole control. The key is then passed on as this
			// control's KeyDown in either case.
			if( e.KeyCode==Keys.Return )
			{
				base.OnClick( e );
			}
			base.OnKeyDown( e );
		}

		private void label_Enter(object sender, EventArgs e)
		{
			Focus(true);
		}

		private void label_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			Focus(true);
		}

		private void Anim_TabStopChanged(object sender, EventArgs e)
		{
			// Highlights on any TabStop change, whichever value it takes.
			Focus(true);
		}
		#endregion
	}}
