/*
 * Draws a one-pixel-high strip in the background color, puts a border-colored pixel at each listed
 * position, then saves it.
 */
using System.Collections;
using System.Drawing;

namespace Pelrerio.Tools.PageBorderCreator
{
	class BgBorderCreator:BaseBorderCreator
	{
		public BgBorderCreator(int imgWidth,ArrayList borderPosArray,Color borderColor,Color bgColor):base(imgWidth,1,borderPosArray,borderColor,bgColor)
		{

		}
		public override void CreateBorder(string filePath)
		{			
			Bitmap bitmap = new Bitmap(ImgWidth,ImgHeight);
			Graphics graphics = Graphics.FromImage(bitmap);

			graphics.Clear(BgColor);

			for(int i=0;i<BorderPosArray.Count;i++)
			{
				// Positions are 1-based, so position 10 lands at x=9. Positions outside the width
				// are skipped rather than raising an error.
				Point p = new Point((int)BorderPosArray[i]-1,0);

				if(p.X >= 0 && p.X < ImgWidth)
				{
					bitmap.SetPixel(p.X,p.Y,BorderColor);
				}
			}
			
			bitmap.Save(filePath,GetImageFormatFromFileExtName(filePath));

			graphics.Dispose();
			bitmap.Dispose();
		}
	}
}
