/*
 * A Windows Forms user control that plays a frame animation. An ImageList holds the pictures,
 * AnimationSequence lists image indices in play order, and a background thread advances
 * currentFrame and queues repaints on the UI thread. OnPaint draws the image that the sequence
 * entry at currentFrame names, stretched to the control, or a crossed box when there is nothing
 * valid to draw. StartAnimation launches the thread, and StopAnimation or ShowFrame halts it. The
 * thread and the UI share currentFrame, currentLoop and the settings without locking. GetCopy and
 * SetValues carry the settings between instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace BmpAnimation {
    [ToolboxBitmap(typeof(BmpAnimation), "anime.bmp"), ToolboxItem(true)]
    public class BmpAnimation : UserControl {
        /// <summary>
        /// The running worker; null means no animation is running, and threadFunc keeps looping
        /// only while this is non-null and alive.
        /// </summary>
        private Thread thread;
        private ImageList imageList;
        private List<int> animationSequence;
        private List<int> delaySequence;

        /// <summary>
        /// Per-frame delay in milliseconds, used when constDelay is true or delaySequence is null.
        /// </summary>
        private int delayInterval = 50;
        private int currentFrame;
        private int pause;
        /// <summary>
        /// Zero means the animation repeats without end; currentLoop counts completed passes and is
        /// reset by StopAnimation.
        /// </summary>
        private int loopCount;
        private int currentLoop;
        /// <summary>
        /// firstFrame and lastFrame are positions in animationSequence, not indices into imageList.
        /// </summary>
        private int firstFrame;
        private int lastFrame;
        private System.ComponentModel.Container components = null;
        private bool constDelay = true;

        public BmpAnimation() {
            InitializeComponent();
            // User painting with double buffering keeps frame changes from flickering, and
            // ResizeRedraw repaints the stretched image when the control is resized.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // Both lists start empty rather than null so that GetCopy and SetValues can AddRange
            // into them.
            delaySequence = new List<int>();
            animationSequence = new List<int>();
        }

        [Category("Bmp Animation"), Description("DelaySequence that contains delays between frames.")]
        [DefaultValue(null)]
        public List<int> DelaySequence {
            get { return delaySequence; }
            set {
                delaySequence = value;
                Invalidate();
            }
        }

        [Category("Bmp Animation"), Description("AnimationSequence that set order of animation of frames.")]
        [DefaultValue(null)]
        public List<int> AnimationSequence {
            get { return animationSequence; }
            set {
                if (value != animationSequence) {
                    animationSequence = value;
                    if (animationSequence != null) {
                        // Assigning a sequence resets LastFrame to its final position, for example
                        // 4 entries give 3 and an empty list gives 0; a null list leaves LastFrame
                        // unchanged.
                        LastFrame = (animationSequence.Count > 0) ? animationSequence.Count - 1 : 0;
                    }

                    Invalidate();
                }
            }
        }

        [Category("Bmp Animation"), Description("ImageList that contains unordered images for animated frames.")]
        [DefaultValue(null), Bindable(true)]
        public ImageList ImageList {
            get { return imageList; }
            set {
                if (value != imageList) {
                    imageList = value;
                    if (imageList != null) {
                        // The control takes the image size, which is the size the as_image_list
                        // option of SetValues keeps.
                        Size = imageList.ImageSize;
                    }

                    Invalidate();
                }
            }
        }

        [Category("Bmp Animation"), Description("Set the type of Delay between frames.")]
        [DefaultValue(true)]
        public bool ConstDelay {
            get { return constDelay; }
            set { constDelay = value; }
        }

        [Category("Bmp Animation"), Description("Delay in milliseconds between the frames."), DefaultValue(50)]
        public int Delay {
            get { return delayInterval; }
            set {
                if (value != delayInterval) {
                    // Negative input is stored as its absolute value, so -30 becomes 30; Pause,
                    // LoopCount, FirstFrame and LastFrame do the same.
                    delayInterval = Math.Abs(value);
                }
            }
        }

        [Category("Bmp Animation"), Description("Pause in milliseconds after the loop ends."), DefaultValue(0)]
        public int Pause {
            get { return pause; }
            set {
                if (value != pause) {
                    pause = Math.Abs(value);
                }
            }
        }

        [Category("Bmp Animation"), Description("Loop counter. 0 means infinitive loop."), DefaultValue(0)]
        public int LoopCount {
            get { return loopCount; }
            set {
                if (value != loopCount) {
                    loopCount = Math.Abs(value);
                }
            }
        }

        [Category("Bmp Animation"), Description("First frame of the animation (Index of the frame in AnimateSequence)"), DefaultValue(0)]
        public int FirstFrame {
            get { return firstFrame; }
            set {
                if (value != firstFrame) {
                    firstFrame = Math.Abs(value);
                }
            }
        }

        [Category("Bmp Animation"), Description("Last frame of the animation (Index of the frame in AnimateSequence)"), DefaultValue(0)]
        public int LastFrame {
            get { return lastFrame; }
            set {
                if (value != lastFrame) {
                    lastFrame = Math.Abs(value);
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                  components.Dispose();
                }
                if (thread != null) {
                  thread.Abort();
                }
            }
            base.Dispose(disposing);
        }

        public void StartAnimation() {
            // Stopping first guarantees a single worker and resets currentLoop for the new run.
            StopAnimation();
            CheckRange();
            thread = new Thread(threadFunc);
            // A background thread does not keep the process alive when the application exits.
            thread.IsBackground = true;
            thread.Start();
        }

        public void StopAnimation() {
            if (thread != null) {
                thread.Abort();
                thread = null;
            }
            currentLoop = 0;
        }

        private void CheckRange() {
            // Swaps a reversed range, so FirstFrame 5 with LastFrame 2 plays positions 2 to 5.
            if (lastFrame < firstFrame) {
                int tmp = firstFrame;
                firstFrame = lastFrame;
                lastFrame = tmp;
            }
        }

        public void ShowFrame(int frame) {
            StopAnimation();
            // A frame outside the accepted range falls back to position 0; Refresh then paints it
            // at once.
            if (frame >= 0 && imageList != null && frame <= animationSequence.Count) {
                currentFrame = frame;
            }
            else {
                currentFrame = 0;
            }
            Refresh();
        }

        private void threadFunc() {
            bool skip = false;

            // after call repaint current frame will be 1 index bigger
            currentFrame = firstFrame;
            while (thread != null && thread.IsAlive) {
                // Mono's Invalidate is not thread-safe: on this double-buffered control it frees the
                // region the window's thread paints with, so the repaint is queued to that thread.
                if (IsHandleCreated) BeginInvoke(new MethodInvoker(Invalidate)); // repaint
                // skip is set after the end-of-loop pause so the frame delay is not added on top
                // of it.
                skip = false;
                if (imageList != null && animationSequence != null) {
                    ++currentFrame;
                    // Wraps at lastFrame or at the end of the sequence, whichever comes first.
                    // With first 1 and last 3, the counter runs 2, 3, then 4 exceeds 3 and it
                    // returns to 1.
                    if (currentFrame > lastFrame || currentFrame >= animationSequence.Count) {
                        if (pause > 0) {
                            Thread.Sleep(pause);
                            skip = true;
                        }
                        currentFrame = firstFrame;
                        if (loopCount != 0) {
                            ++currentLoop;
                        }
                    }
                    // With LoopCount 2 the worker stops at the second wrap.
                    if (loopCount != 0 && currentLoop >= loopCount) {
                        StopAnimation();
                    }
                }
                if (!skip) {
                    if (!constDelay && delaySequence != null) {
                        int delayIndex;
                        // The delay is looked up one position behind the advanced counter, and
                        // after a wrap to position 0 the entry at lastFrame is used instead.
                        if (currentFrame == 0) {
                            delayIndex = lastFrame;
                        }
                        else {
                            delayIndex = currentFrame - 1;
                        }
                        Thread.Sleep(delaySequence[delayIndex]);
                    }
                    else {
                        Thread.Sleep(delayInterval);
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            // The crossed box is drawn when there is no image list or sequence, or when
            // currentFrame is not a valid sequence position.
            if (imageList == null || currentFrame < 0 || animationSequence == null || currentFrame >= animationSequence.Count) {
                if (Size.Width == 0 || Size.Height == 0) {
                    return;
                }

                // Draws a cross in iamge
                Pen pen = new Pen(SystemColors.ControlText);
                e.Graphics.DrawRectangle(pen, 0, 0, Size.Width - 1, Size.Height - 1);
                e.Graphics.DrawLine(pen, 0, 0, Size.Width, Size.Height);
                e.Graphics.DrawLine(pen, 0, Size.Height - 1, Size.Width - 1, 0);
                pen.Dispose();
            }
            else {
                // Two-step lookup: the sequence entry at currentFrame gives the ImageList index,
                // and the image is stretched to the control size.
                e.Graphics.DrawImage(imageList.Images[animationSequence[currentFrame]], 0, 0, Size.Width, Size.Height);
            }
        }

        public BmpAnimation GetCopy() {
            BmpAnimation ba = new BmpAnimation();
            ba.Delay = Delay;
            ba.ConstDelay = ConstDelay;
            ba.FirstFrame = FirstFrame;
            ba.LastFrame = LastFrame;
            ba.LoopCount = LoopCount;
            ba.Pause = Pause;
            // The same ImageList object is shared, and its setter resizes the copy, which the
            // explicit Size assignment below then overrides.
            ba.ImageList = ImageList;
            // Appending into the copy's own list instead of assigning keeps the lists separate and
            // avoids the setter resetting the LastFrame copied just above.
            ba.AnimationSequence.AddRange(AnimationSequence);
            ba.DelaySequence.AddRange(DelaySequence);
            ba.Size = Size;
            ba.Tag = Tag;
            return ba;
        }

        public void SetValues(BmpAnimation res, En_AnimationSize whoose_size) {
            // Saved first because the ImageList assignment below can change Size.
            Size size_the_owner = Size;
            Delay = res.Delay;
            ConstDelay = res.ConstDelay;
            FirstFrame = res.FirstFrame;
            LastFrame = res.LastFrame;
            LoopCount = res.LoopCount;
            Pause = res.Pause;
            ImageList = res.ImageList;

            // Clear and AddRange instead of assignment keep this control's own list and leave the
            // copied LastFrame untouched.
            AnimationSequence.Clear();
            AnimationSequence.AddRange(res.AnimationSequence);
            DelaySequence.Clear();
            DelaySequence.AddRange(res.DelaySequence);
            Tag = res.Tag;

            switch (whoose_size) {
                case En_AnimationSize.as_owner:
                    Size = size_the_owner;
                    break;

                case En_AnimationSize.as_source:
                    Size = res.Size;
                    break;

                // The size stays whatever the ImageList setter produced; if the image list was
                // null or unchanged, the previous size remains.
                case En_AnimationSize.as_image_list:
                    // do nothing
                    break;
            }
        }

        /// <summary>
        /// Sets the layout defaults, including a 32 by 32 starting size.
        /// </summary>
        private void InitializeComponent() {
            SuspendLayout();

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "BmpAnimation";
            Size = new Size(32, 32);

            ResumeLayout(false);
        }
    }
}
