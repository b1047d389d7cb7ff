/*
 * Draws a three-pixel-high bottom border image. Positions are read in pairs, and each pair gives
 * two edges that bend inward on row 1, joined by a horizontal line on row 2.
 */
using System.Collections;
using System.Drawing;

namespace Pelrerio.Tools.PageBorderCreator
{
	class BottomBorderCreator:BaseBorderCreator
	{
		public BottomBorderCreator(int imgWidth,ArrayList borderPosArray,Color borderColor,Color bgColor):base(imgWidth,3,borderPosArray,borderColor,bgColor)
		{

		}
		public override void CreateBorder(string filePath)
		{
			Bitmap bitmap = new Bitmap(ImgWidth,ImgHeight);
			Graphics graphics = Graphics.FromImage(bitmap);

			graphics.Clear(BgColor);

			Pen pen = new Pen(BorderColor,1);			
			for(int i=0;i<BorderPosArray.Count;i++)
			{
				Point p = new Point((int)BorderPosArray[i]-1,0);

				if(p.X >= 0 && p.X < ImgWidth)
				{
					bitmap.SetPixel(p.X,p.Y,BorderColor);
				}
				Point p2 = new Point(p.X,p.Y+1);
				// Even indexes open a pair and step right, and odd indexes close it and step left.
				// For example, positions 10 and 50 set pixels (9,0) and (10,1), then (49,0) and
				// (48,1).
				if(i%2==0)
					p2.X += 1;
				else
					p2.X -= 1;
				
				if(p2.X >= 0 && p2.X < ImgWidth)
				{
					bitmap.SetPixel(p2.X,p2.Y,BorderColor);
				}
				if(i%2!=0)
				{
					// This runs only on the closing index, so i-1 always exists. For 10 and 50 the
					// line runs from (11,2) to (47,2), one pixel inside each bend.
					Point p1 = new Point((int)BorderPosArray[i-1]+2-1,p2.Y+1);
					Point p3 = new Point((int)BorderPosArray[i]-2-1,p2.Y+1);
					graphics.DrawLine(pen,p1,p3);
				}
			}
			
			bitmap.Save(filePath,GetImageFormatFromFileExtName(filePath));

			graphics.Dispose();
			bitmap.Dispose();
		}

	}
}
