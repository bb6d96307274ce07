using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mitanor.Controls.Picture
{
	/// <summary>
	/// Picture box that plays the images of an image list in turn, one every Interval
	/// milliseconds, between Play and Stop. Stop puts back the picture it showed before.
	/// </summary>
	public class PaseoAnimatedPicture : PictureBox
	{
		private ImageList images;
		private Timer timer;
		private int frame;
		private Image stillImage;
		private bool playing;

		public PaseoAnimatedPicture()
		{
			this.timer = new Timer();
			this.timer.Interval = 100;
			this.timer.Tick += new EventHandler(this.timer_Tick);
		}

		[Category("Animation")]
		public ImageList Images
		{
			get { return this.images; }
			set { this.images = value; }
		}

		/// <summary>
		/// Time each image stays, in milliseconds.
		/// </summary>
		[Category("Animation"), DefaultValue(100D)]
		public double Interval
		{
			get { return this.timer.Interval; }
			set { this.timer.Interval = Math.Max(1, (int)value); }
		}

		public void Play()
		{
			if (this.playing || this.images == null || this.images.Images.Count == 0)
				return;
			this.playing = true;
			this.stillImage = this.Image;
			this.frame = 0;
			this.timer.Start();
		}

		public void Stop()
		{
			if (!this.playing)
				return;
			this.timer.Stop();
			this.playing = false;
			this.Image = this.stillImage;
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			if (this.images == null || this.images.Images.Count == 0)
			{
				this.Stop();
				return;
			}
			this.frame = (this.frame + 1) % this.images.Images.Count;
			this.Image = this.images.Images[this.frame];
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
