/*
 * Builds top, background and bottom border images from one set of width, positions and colors. The
 * same position list is handed to all three creators.
 */
#region Using
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;

#endregion

namespace Pelrerio.Tools.PageBorderCreator
{
	class PageBorderCreatorCore
	{
		private TopBorderCreator topBorderCreator;
		private BgBorderCreator bgBorderCreator;
		private BottomBorderCreator bottomBorderCreator;

		public PageBorderCreatorCore(int imgWidth,ArrayList borderPosArray,Color borderColor,Color bgColor)
		{			

			topBorderCreator = new TopBorderCreator(imgWidth,borderPosArray,borderColor,bgColor);
			bgBorderCreator = new BgBorderCreator(imgWidth,borderPosArray,borderColor,bgColor);
			bottomBorderCreator = new BottomBorderCreator(imgWidth,borderPosArray,borderColor,bgColor);
		}

		/// <summary>
		/// Writes the files in the order top, background, bottom. The first exception stops the
		/// remaining writes and becomes a false result, and any files already written stay on disk.
		/// </summary>
		public bool CreateBorder(string topBorderFilePath,string bgBorderFilePath,string bottomBorderFilePath)
		{
			bool isSuccess = true;
			try
			{
				topBorderCreator.CreateBorder(topBorderFilePath);
				bgBorderCreator.CreateBorder(bgBorderFilePath);
				bottomBorderCreator.CreateBorder(bottomBorderFilePath);
			}
			catch(Exception)
			{
				isSuccess = false;
			}
			return isSuccess;

		}
	}	
}
