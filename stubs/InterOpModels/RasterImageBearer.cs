// Stand-in for the framework type InterOpModels.RasterImageBearer: see README.md, "Stand-ins".
using System;
using System.Drawing;
using System.IO;

namespace Agilent.B1500.InterOpModels
{
	/// <summary>
	/// Keeps a raster image (e.g. PNG bytes) and makes a new bitmap of it on request; with no
	/// image, or one that cannot be decoded, it makes a blank (transparent) bitmap.
	/// </summary>
	public class RasterImageBearer
	{
		#region Fields

		private readonly byte[] image;
		private readonly Size blankSize;

		#endregion

		#region Constructors

		/// <summary>A bearer of no image: bitmaps are blank, 32 x 32.</summary>
		public RasterImageBearer() : this(null, new Size(32, 32))
		{
		}

		/// <summary>A bearer of encoded image bytes (PNG, BMP, ...); null means no image.</summary>
		/// <param name="image">The encoded image, or null.</param>
		/// <param name="blankSize">The size of the blank bitmap made when there is no image.</param>
		public RasterImageBearer(byte[] image, Size blankSize)
		{
			this.image = image == null || image.Length == 0 ? null : (byte[])image.Clone();
			this.blankSize = new Size(Math.Max(1, blankSize.Width), Math.Max(1, blankSize.Height));
		}

		#endregion

		#region Properties

		/// <summary>Whether an image is kept.</summary>
		public bool HasImage
		{
			get { return this.image != null; }
		}

		#endregion

		#region Methods

		/// <summary>A new bitmap of the image (the caller owns it), or a blank one.</summary>
		public Bitmap CreateBitmap()
		{
			if (this.image != null)
			{
				try
				{
					using (MemoryStream stream = new MemoryStream(this.image))
					using (Image decoded = Image.FromStream(stream))
					{
						return new Bitmap(decoded);
					}
				}
				catch (Exception e) when (e is ArgumentException || e is OutOfMemoryException)
				{
					// Not a decodable image: fall back to a blank bitmap.
				}
			}
			Bitmap blank = new Bitmap(this.blankSize.Width, this.blankSize.Height);
			using (Graphics g = Graphics.FromImage(blank))
			{
				g.Clear(Color.Transparent);
			}
			return blank;
		}

		#endregion
	}
}
