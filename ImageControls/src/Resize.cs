/*
 * Holds an image size limit and a keep-original-size flag in a small Windows Forms dialog, and
 * scales bitmaps to fit that limit or a size passed in. At construction the limit and flag are
 * copied into the text boxes and checkbox. The Done button parses them back into the same fields.
 * Each resize path computes a target size. The one-argument ResizeImage then draws through the
 * Bitmap constructor, and the other paths hand off to the three-argument ResizeImage, which draws
 * with a Graphics object and writes the target into the stored limit through the MaxHeight and
 * MaxWidth setters.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
namespace ImageControls
{
	/// <summary>
	/// Settings dialog that also does the scaling; ResizeImage(Bitmap) fits images to the limits
	/// shown here.
	/// </summary>
	public class Resize : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The stored limit is read by the one-argument ResizeImage and written by the properties
		/// and the Done button; it starts at 500x500.
		/// </summary>
		private System.Drawing.Size	si_ImageMaxSize=new Size(500,500);
		private bool b_KeepOriginalSize=true;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tb_MaxHeight;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tb_MaxWidth;
		private System.Windows.Forms.Button btn_Done;
		private System.Windows.Forms.CheckBox chk_KeepOriginalSize;

		public Resize()
		{
			// Must run first, because it creates the text boxes and checkbox that the next lines
			// fill in.
			InitializeComponent();
            
			tb_MaxHeight.Text=si_ImageMaxSize.Height.ToString();
			tb_MaxWidth.Text=si_ImageMaxSize.Width.ToString();
			chk_KeepOriginalSize.Checked=b_KeepOriginalSize;
		}
		
		public Bitmap ResizeImage(Bitmap OrgImage)
		{		    
			if(KeepOriginalSize)
			{
				// With KeepOriginalSize set, the limit becomes the image's own size, so the result
				// keeps the original dimensions. This also replaces the stored MaxSize, so later
				// calls use it.
				MaxSize=OrgImage.Size;   
			}   
            
			// Size is a struct, so fitSize is a copy and changing it leaves the stored limit as it
			// is.
			System.Drawing.Size fitSize=si_ImageMaxSize;
			// The side that exceeds its limit by the larger factor sets the scale. For example,
			// 1000x500 into 500x500 gives 2 > 1, so the width becomes 500 and the height 250.
			if(((double)OrgImage.Width/(double)fitSize.Width)>((double)OrgImage.Height/(double)fitSize.Height))
			{    			
				// A smaller image is enlarged too: 250x100 into 500x500 gives 0.5 > 0.2, so the
				// result is 500x200.
				fitSize.Width=(int)(((double)fitSize.Width/(double)OrgImage.Width)*OrgImage.Width);
				// Reads the width just set. It equals the old limit up to truncation, so the scale
				// stays the same.
				fitSize.Height=(int)(((double)fitSize.Width/(double)OrgImage.Width)*OrgImage.Height);
			}
			else
			{   
				// Also taken on a tie; the height becomes the limit and the width follows, so
				// 500x1000 into 500x500 gives 250x500.
				fitSize.Height=(int)(((double)fitSize.Height/(double)OrgImage.Height)* OrgImage.Height);
				fitSize.Width=(int)(((double)fitSize.Height/(double)OrgImage.Height)* OrgImage.Width);   			
			}   
            
			// This Bitmap constructor draws the source stretched to fitSize.
			return new Bitmap(OrgImage,fitSize);
		}

		public Bitmap ResizeImage(System.Drawing.Size NewSize, Bitmap OrgImage, System.Drawing.Drawing2D.InterpolationMode InterPolMode)
		{
			if(KeepOriginalSize)
			{
				MaxSize=OrgImage.Size;   
			}   
			// These setters also write the new limits into the text boxes.
			MaxHeight = NewSize.Height;
			MaxWidth  = NewSize.Width;
			// NewSize is a struct parameter, so the caller's value is unchanged; 1000x500 into
			// 400x400 gives 2.5 > 1.25 and a 400x200 result.
			if(((double)OrgImage.Width/(double)NewSize.Width)>((double)OrgImage.Height/(double)NewSize.Height))
			{    			
				NewSize.Width=(int)(((double)NewSize.Width/(double)OrgImage.Width)*OrgImage.Width);
				NewSize.Height=(int)(((double)NewSize.Width/(double)OrgImage.Width)*OrgImage.Height);
			}
			else
			{   
				NewSize.Height=(int)(((double)NewSize.Height/(double)OrgImage.Height)* OrgImage.Height);
				NewSize.Width=(int)(((double)NewSize.Height/(double)OrgImage.Height)* OrgImage.Width);   			
			}
			Image NewImage = OrgImage;
			// A blank bitmap of the fitted size becomes the drawing target.
			Image ResizedImage = new Bitmap(NewSize.Width,NewSize.Height);
			Graphics g=null;
			g=Graphics.FromImage(ResizedImage);
			g.InterpolationMode=System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			// Stretches the whole source rectangle into the target rectangle.
			g.DrawImage(NewImage,new Rectangle(0,0,NewSize.Width,NewSize.Height),0,0,OrgImage.Width,OrgImage.Height,GraphicsUnit.Pixel);
			g.Save();
			return (Bitmap)ResizedImage;

		}
		
		/// <summary>
		/// Picks the target by rm: symmetric crop, a ratio-kept size that fits inside NewSize, or
		/// FitSize for the other modes.
		/// </summary>
		public Bitmap ResizeImageMinimumSize(Size NewSize, Bitmap OrgImage, ResizeMode rm, System.Drawing.Drawing2D.InterpolationMode InterPolMode)
		{
			Bitmap bResultImage = null;
			if(rm == ResizeMode.TE_SYMMETRIC_CROP)
			{
				bResultImage = ResizeImageSymmetricCrop(NewSize,OrgImage,InterPolMode);
			}
			else if(rm == ResizeMode.keepOriginalRatio)
			{
				Size s = OrgImage.Size;
				// The result fits inside NewSize. For example, 1000x500 against 500x500 gives
				// 500x250.
				if(((double)NewSize.Height/(double)NewSize.Width)>((double)s.Height/(double)s.Width))
				{    			
					NewSize.Width=(int)(s.Width*((double)NewSize.Width/(double)s.Width));
					// Reads the width just set. It matches the requested width up to truncation.
					NewSize.Height=(int)(s.Height*((double)NewSize.Width/(double)s.Width));
				}
				else
				{   
					// Example: 500x1000 against 500x500 gives 1, which is not greater than 2, so
					// the height becomes 500 and the width 250.
					NewSize.Height=(int)(s.Height*((double)NewSize.Height/(double)s.Height));
					NewSize.Width=(int)(s.Width*((double)NewSize.Height/(double)s.Height));
				}	
				// ResizeImage fits again, which leaves this already fitted size unchanged up to
				// truncation.
				bResultImage = ResizeImage(NewSize,OrgImage,InterPolMode);
			}
			else
			{
				bResultImage = ResizeImage(FitSize(NewSize,OrgImage.Size,rm),OrgImage,InterPolMode);			
			}
			return bResultImage;
		}

		public Bitmap ResizeImageMaximumSize(Size NewSize, Bitmap OrgImage, ResizeMode rm, System.Drawing.Drawing2D.InterpolationMode InterPolMode)
		{
			Bitmap bResultImage = null;
			if(rm == ResizeMode.TE_SYMMETRIC_CROP)
			{
				bResultImage = ResizeImageSymmetricCrop(NewSize,OrgImage,InterPolMode);
			}
			else if(rm == ResizeMode.keepOriginalRatio)
			{
				Size s = OrgImage.Size;
				// The result covers NewSize, with one side matching. For example, 1000x500 against
				// 500x500 gives 1000x500, which the fit in ResizeImage leaves unchanged.
				if(((double)NewSize.Height/(double)NewSize.Width)<((double)s.Height/(double)s.Width))
				{    			
					NewSize.Width=(int)(s.Width*((double)NewSize.Width/(double)s.Width));
					NewSize.Height=(int)(s.Height*((double)NewSize.Width/(double)s.Width));
				}
				else
				{   
					// Example: 1000x500 against 500x1000 gives 2, which is not less than 0.5, so
					// the result is 2000x1000, covering the request.
					NewSize.Height=(int)(s.Height*((double)NewSize.Height/(double)s.Height));
					NewSize.Width=(int)(s.Width*((double)NewSize.Height/(double)s.Height));
				}			
				bResultImage = ResizeImage(NewSize,OrgImage,InterPolMode);
			}
			else
			{
				bResultImage = ResizeImage(FitSize(NewSize,OrgImage.Size,rm),OrgImage,InterPolMode);			
			}
			return bResultImage;            
		}

		// The size the fit in ResizeImage works to: DoNotMakeLarger keeps a smaller image at its own
		// size, FixedWidth leaves the height free so that only the width limits the fit.
		private Size FitSize(Size NewSize, Size ImageSize, ResizeMode rm)
		{
			// A 300x200 image against 500x500 returns 300x200, so ResizeImage redraws it at its
			// own size.
			if(rm == ResizeMode.DoNotMakeLarger && ImageSize.Width <= NewSize.Width && ImageSize.Height <= NewSize.Height)
				return ImageSize;
			// The height ratio becomes close to zero, so the fit is taken on the width: 1000x500
			// against a width of 500 gives 500x250. Through the MaxHeight setter, the stored limit
			// and its text box then take Int32.MaxValue.
			if(rm == ResizeMode.FixedWidth)
				NewSize.Height = Int32.MaxValue;
			return NewSize;
		}

		// Covers NewSize with the ratio kept and cuts the overhang evenly from both sides, so the
		// result is exactly NewSize.
		private Bitmap ResizeImageSymmetricCrop(Size NewSize, Bitmap OrgImage, System.Drawing.Drawing2D.InterpolationMode InterPolMode)
		{
			// The larger factor makes both sides cover NewSize. For example, 1000x500 to 200x200
			// gives max(0.2, 0.4) = 0.4, so the source window is 500x500.
			double scale = Math.Max((double)NewSize.Width/OrgImage.Width,(double)NewSize.Height/OrgImage.Height);
			int w = (int)(NewSize.Width/scale);
			int h = (int)(NewSize.Height/scale);
			Bitmap ResizedImage = new Bitmap(NewSize.Width,NewSize.Height);
			Graphics g=Graphics.FromImage(ResizedImage);
			g.InterpolationMode=System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			// Centers the source window: with the numbers above it starts at ((1000-500)/2, 0) =
			// (250, 0).
			g.DrawImage(OrgImage,new Rectangle(0,0,NewSize.Width,NewSize.Height),(OrgImage.Width-w)/2,(OrgImage.Height-h)/2,w,h,GraphicsUnit.Pixel);
			return ResizedImage;
		}

		/// <summary>
		/// Returns 0x0 unless rm is keepOriginalRatio. For example, 1000x500 fitted into 500x500
		/// gives 500x250.
		/// </summary>
		public Size GetFittedSize(Size SizeToFit, Size SizeToFitIn, ResizeMode rm)
		{
			Size finalSize = new Size(0,0);
			if (rm == ResizeMode.keepOriginalRatio)
			{
				// Example: 500x1000 into 500x500 gives 2 > 1, so the height becomes 500 and the
				// width 250.
				if(((double)SizeToFit.Height/(double)SizeToFitIn.Height)>((double)SizeToFit.Width/(double)SizeToFitIn.Width))
				{    			
					finalSize.Height=(int)(SizeToFit.Height*((double)SizeToFitIn.Height/(double)SizeToFit.Height));
					finalSize.Width=(int) (SizeToFit.Width*((double)SizeToFitIn.Height/(double)SizeToFit.Height));
				}
				else
				{   
					finalSize.Width=(int)(SizeToFit.Width*((double)SizeToFitIn.Width/(double)SizeToFit.Width));
					finalSize.Height=(int)(SizeToFit.Height*((double)SizeToFitIn.Width/(double)SizeToFit.Width));
				}	
			}
			return finalSize;
		}

		/// <summary>
		/// Unlike MaxHeight and MaxWidth, this setter does not update the text boxes.
		/// </summary>
		public System.Drawing.Size MaxSize
		{
			get
			{
				return si_ImageMaxSize;
			}
			set
			{
				si_ImageMaxSize=value;
			}
		}

		public int MaxHeight
		{
			get
			{
				return si_ImageMaxSize.Height;
			}
			set
			{
				si_ImageMaxSize.Height=value;
				tb_MaxHeight.Text=si_ImageMaxSize.Height.ToString();
			}
		}

		public int MaxWidth
		{
			get
			{
				return si_ImageMaxSize.Width;
			}
			set
			{
				si_ImageMaxSize.Width=value;
				tb_MaxWidth.Text=si_ImageMaxSize.Width.ToString();
			}
		}

		/// <summary>
		/// The setter does not update the checkbox; only the constructor and the Done button link
		/// the two.
		/// </summary>
		public bool KeepOriginalSize
		{
			get
			{
				return b_KeepOriginalSize;
			}
			set
			{
				b_KeepOriginalSize=value;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Builds the dialog's controls and layout, and attaches btn_Done_Click to the Done button.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Resize));
			this.label1 = new System.Windows.Forms.Label();
			this.tb_MaxHeight = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tb_MaxWidth = new System.Windows.Forms.TextBox();
			this.btn_Done = new System.Windows.Forms.Button();
			this.chk_KeepOriginalSize = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(61, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Max Height";
			this.tb_MaxHeight.Location = new System.Drawing.Point(13, 30);
			this.tb_MaxHeight.Name = "tb_MaxHeight";
			this.tb_MaxHeight.Size = new System.Drawing.Size(61, 20);
			this.tb_MaxHeight.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Max Width";
			this.tb_MaxWidth.Location = new System.Drawing.Point(13, 74);
			this.tb_MaxWidth.Name = "tb_MaxWidth";
			this.tb_MaxWidth.Size = new System.Drawing.Size(61, 20);
			this.tb_MaxWidth.TabIndex = 3;
			this.btn_Done.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Done.Location = new System.Drawing.Point(450, 231);
			this.btn_Done.Name = "btn_Done";
			this.btn_Done.Size = new System.Drawing.Size(75, 23);
			this.btn_Done.TabIndex = 4;
			this.btn_Done.Text = "Done";
			this.btn_Done.UseVisualStyleBackColor = true;
			this.btn_Done.Click += new System.EventHandler(this.btn_Done_Click);
			this.chk_KeepOriginalSize.AutoSize = true;
			this.chk_KeepOriginalSize.Location = new System.Drawing.Point(12, 109);
			this.chk_KeepOriginalSize.Name = "chk_KeepOriginalSize";
			this.chk_KeepOriginalSize.Size = new System.Drawing.Size(108, 17);
			this.chk_KeepOriginalSize.TabIndex = 5;
			this.chk_KeepOriginalSize.Text = "Keep original size";
			this.chk_KeepOriginalSize.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 266);
			this.Controls.Add(this.chk_KeepOriginalSize);
			this.Controls.Add(this.btn_Done);
			this.Controls.Add(this.tb_MaxWidth);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tb_MaxHeight);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Resize";
			this.Text = "Resize settings";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit Dispose, then the base Form
			// cleans up.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void btn_Done_Click(object sender, System.EventArgs e)
		{
			KeepOriginalSize=chk_KeepOriginalSize.Checked;
			int i_Height, i_Width;
			// If parsing fails, the previous limit stays. The field is written directly, so the
			// text boxes keep what was typed.
			if(int.TryParse(tb_MaxHeight.Text, out i_Height))
			{
				si_ImageMaxSize.Height=i_Height;
			}
			if(int.TryParse(tb_MaxWidth.Text, out i_Width))
			{
				si_ImageMaxSize.Width=i_Width;
			}
			// The new settings take effect on the next ResizeImage call.
			this.Close();
		}
	}
	
}
