/*
 * Holds the settings shared by the border image makers and picks an output image format from a
 * file path. Subclasses pass a fixed height to the constructor. Each overrides CreateBorder to
 * draw into a bitmap and save it in the format chosen by GetImageFormatFromFileExtName.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;

namespace Pelrerio.Tools.PageBorderCreator
{
	class BaseBorderCreator
	{
		#region Field
		/// <summary>
		/// These are defaults only; the sole constructor replaces them with its arguments.
		/// </summary>
		private int _imgWidth = 760;
		private int _imgHeight = 1;
		/// <summary>
		/// Holds boxed ints, read as 1-based x positions; the subclasses unbox each item with an
		/// int cast.
		/// </summary>
		private ArrayList _borderPosArray = new ArrayList();		
		private Color _borderColor = Color.Black;
		private Color _bgColor = Color.White;
		#endregion

		#region Property

		protected int ImgWidth
		{
			get {return _imgWidth;}
			set {_imgWidth = value;}
		}

		protected int ImgHeight
		{
			get {return _imgHeight;}
			set {_imgHeight = value;}
		}
		protected ArrayList BorderPosArray
		{
			get {return _borderPosArray;}
			set {_borderPosArray = value;}
		}

		protected Color BorderColor
		{
			get {return _borderColor;}
			set {_borderColor = value;}
		}

		protected Color BgColor
		{
			get {return _bgColor;}
			set {_bgColor = value;}
		}

		#endregion

		#region Constructor

		public BaseBorderCreator(int imgWidth,int imgHeight,ArrayList borderPosArray,Color borderColor,Color bgColor)
		{
			ImgWidth = imgWidth;
			ImgHeight = imgHeight;
			BorderPosArray = borderPosArray;			
			BorderColor = borderColor;
			BgColor = bgColor;
		}

		#endregion

		#region Method

		/// <summary>
		/// The base version writes nothing, and each subclass overrides it to draw and save its own
		/// image.
		/// </summary>
		public virtual void CreateBorder(string filePath)
		{
			
		}


		protected ImageFormat GetImageFormatFromFileExtName(string filePath)
		{
			ImageFormat imageFormat = ImageFormat.Gif;

			// The extension is the text from the last dot on, dot included, and is matched
			// case-insensitively. With no dot, or with an extension not listed such as .jpeg, the
			// Gif default is kept.
			int pos = filePath.LastIndexOf(".");

			if(pos >= 0)
			{
				string imgExt = filePath.Substring(pos);
				switch(imgExt.ToLower())
				{
					case ".bmp":
						imageFormat = ImageFormat.Bmp;
						break;
					case ".gif":
						imageFormat = ImageFormat.Gif;
						break;
					case ".jpg":
						imageFormat = ImageFormat.Jpeg;
						break;
					case ".png":
						imageFormat = ImageFormat.Png;
						break;
					default:
						break;
				}
			}
			
			return imageFormat;

		}

		#endregion

	}
}
