using System.Collections.Generic;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
	class DrawingTools {
		//list of interval tics for any graph (sorted)
		List<double> GraphIntervals = new List<double>();
		COLORS_CLASS COLORS = new COLORS_CLASS();
		/// <summary>
		/// The table holds 1, 2, 4 and 5 times each power of ten from 1e-4 up to below 1e9.
		/// FindClosestTic scans every entry, so the order of the list does not affect the result.
		/// </summary>
		public DrawingTools()
		{
			//establish a list of intervals for graphs
			for (double i = 0.0001; i < 1e9; i *= 10) {
				GraphIntervals.Add(i);
			}
			for (double i = 0.0002; i < 1e9; i *= 10) {
				GraphIntervals.Add(i);
			}
			for (double i = 0.0004; i < 1e9; i *= 10) {
				GraphIntervals.Add(i);
			}
			for (double i = 0.0005; i < 1e9; i *= 10) {
				GraphIntervals.Add(i);
			}
		}
		
		public void InitialControlAndPositionDraw(ref Graphics g, int BMPWidth, int BMPHeight)
		{
			// Command bar on the left, position bar on the right, both empty on a 0-100 scale.
			DrawBarGraph(ref g, 0, 100, 0, "%", true, BMPWidth, BMPHeight);
			DrawBarGraph(ref g, 0, 100, 0, "%", false, BMPWidth, BMPHeight);
		}
		
		public void CommandDraw(ref Graphics g, int BMPWidth, int BMPHeight, double Command, double min, double max, string units)
		{
			DrawBarGraph(ref g, min, max, Command, units, true, BMPWidth, BMPHeight);
		}
		
		public void PositionDraw(ref Graphics g, int BMPWidth, int BMPHeight, double Position, double min, double max, string units)
		{
			DrawBarGraph(ref g, min, max, Position, units, false, BMPWidth, BMPHeight);
		}
		
		public void InitialActuatorOutputDraw(ref Graphics g, int BMPWidth, int BMPHeight)
		{
			// The initial bar shows 50 on a range of 2000, which is 2.5% and labelled 3 %.
			DrawActuatorOutput(ref g, 50, BMPWidth, BMPHeight, 2000);
		}
		
		/// <summary>
		/// Returns the entry nearest to InitialTic. On a tie the first entry in list order wins,
		/// because the comparison is strict. If no entry is within 1e9 of the input, or the input
		/// is NaN, the result is 1e9. Example: a range of 100 split into 5 tics gives 20, which
		/// returns 20.
		/// </summary>
		private double FindClosestTic(double InitialTic)
		{
            double ClosestTic = 1e9;
            double BestError = 1e9;

			foreach (double TicCandidate in GraphIntervals) {
                if (Math.Abs(InitialTic - TicCandidate) < BestError) {
                    ClosestTic = TicCandidate;
                    BestError = Math.Abs(InitialTic - TicCandidate);
                }
			}
			return ClosestTic;
		}
		
		/// <summary>
		/// Returns the smallest multiple of TicAmount that is not less than StartingVal, counting
		/// up from 0. A StartingVal of 0 or below gives 0. TicAmount must be positive when
		/// StartingVal is positive, or the loop never ends. Example: (7, 2) gives 8. The rounding
		/// strips drift left by the repeated additions.
		/// </summary>
		private double FindNextWholeTic(double StartingVal, double TicAmount)
		{
			double InitialTic = 0;
			double ReturnVal = 0;
			
			for(int i = 0; (InitialTic < StartingVal); i++)
			{
				InitialTic += TicAmount;
			}
			
			ReturnVal = Math.Round(InitialTic, 5);
			
			return ReturnVal;
		}
		
		public void DrawBarGraph(ref Graphics g, double min, double max, double value, string TICSuffix, bool TicsOnLeft, int BMPWidth, int BMPHeight)
		{
			Pen BlackPen = new Pen(System.Drawing.Color.Black);
			Color BarColor;
			int BarLeft;
			int BarHeight = BMPHeight - 10 - 10;	//10 pixels buffer on each of top and bottom
			//draw the bar graph.
			if (TicsOnLeft) {
				//draw command bar on left side.
				BarLeft = BMPWidth / 2 - 5 - 20;
				BarColor = System.Drawing.Color.LightPink;
			} else {
				//draw position bar on right side.
				BarLeft = BMPWidth / 2 + 5;
				BarColor = System.Drawing.Color.Turquoise;
			}
			if(max==0)
			{
				max=min+1;
			}
			
			DrawCommandAndPositionBar(ref g, value, 0, 100, BarLeft, BMPHeight, BarColor);
			g.DrawRectangle(BlackPen, new Rectangle(BarLeft - 1, 10 - 1, 21, BarHeight + 1));
			
			//draw tics.  there need to be right number of tics depending on bar size.  8 point font, 60+ pixels in between
			int XPos;
			if (TicsOnLeft) {
				XPos = 10;
			} else {
				XPos = BMPWidth - 10 + 10;
			}
			
			//number of tics to draw
			int NumTics = BarHeight / 60;
			// The count is forced to at least 5, so the branch below always runs. The single-tic
			// fallback runs only when the chosen step is larger than max - min.
			NumTics = Math.Max(NumTics, 5);
			if (NumTics > 0) {
				// Example: BMPHeight 200 gives BarHeight 180, which gives 3 tics, raised to 5. A
				// range of 0-100 then gives a step of 20 and tics at 0, 20, ..., 100.
				double TicAmount = FindClosestTic((max - min) / NumTics);
				NumTics = (int)((max - min) / TicAmount);
				//loop through and draw each tic.
				for (int i = 0; i <= NumTics; i++) {
					//value is (i*(max-min)/numtics+min
					DrawCommandTic(ref g, i * TicAmount + min, min, max, XPos, BMPWidth, BMPHeight, TICSuffix, TicsOnLeft, BarLeft);
				}
			}
			if (NumTics < 1) {
				DrawCommandTic(ref g, min, max, max, XPos, BMPWidth, BMPHeight, TICSuffix, TicsOnLeft, BarLeft);
			}
		}
		
		private void DrawCommandTic(ref Graphics g, double value, double min, double max, int xpos, int BMPWidth, int BMPHeight, string TICSuffix, bool TicsOnLeft, int BarLeftPos)
		{
			Point TicStart = new Point();
			Point TicEnd = new Point();
			Point TextStart = new Point();
			int YPos;
			string OutStr;
			System.Drawing.Font myFont = new System.Drawing.Font("Microsoft Sans Serif", 8);
			Brush myBrush = new SolidBrush(Color.Black);
			Pen myPen = new Pen(Color.Black);
			//format of number of decimal places based on values
			string TICFormat;
			// The number of decimals depends on max. Above 50 the labels are whole numbers, above
			// 10 they show one decimal, otherwise two.
			if (max > 50) {
				TICFormat = "0";
			} else if (max > 10) {
				TICFormat = "0.0";
			} else {
				TICFormat = "0.00";
			}
			System.Drawing.StringFormat Format = new System.Drawing.StringFormat();
            Format.LineAlignment = System.Drawing.StringAlignment.Center;
			if (TicsOnLeft) {
				Format.Alignment = System.Drawing.StringAlignment.Far;	//right justified text
			} else {
				Format.Alignment = System.Drawing.StringAlignment.Near;	//left justified text
			}
			
			//find the y-pixel for this value
			YPos = GetPixelForCommandAndPosition(value, min, max, BMPHeight);
			//calculate start, end and text start positions for this tic, and draw.
			if (TicsOnLeft) {
				// The left tic is 15 px long and ends 5 px left of the bar. The label is
				// right-aligned 5 px further left. The bar itself is 20 px wide.
				TicEnd.X = BarLeftPos - 5;
				TicStart.X = BarLeftPos - 15 - 5;
				TextStart.X = TicStart.X - 5;
			} else {
				TicStart.X = BarLeftPos + 20 + 15 + 5;
				TicEnd.X = BarLeftPos + 20 + 5;
				TextStart.X = TicStart.X + 5;
			}
			
			TicStart.Y = YPos;
			TicEnd.Y = YPos;
			g.DrawLine(myPen, TicStart, TicEnd);
			OutStr = value.ToString(TICFormat) + TICSuffix;
			g.DrawString(OutStr, myFont, myBrush, TextStart.X, YPos, new System.Drawing.StringFormat(Format));
		}
		
		//for trend graphs

		private void DrawTrendYTic(ref Graphics g, Color TicColor, double value, double max, int xpos, int BMPHeight, string TICSuffix, bool TicsOnLeft, bool IsActuatorOutput)
		{
			Point TicStart = new Point();
			Point TicEnd = new Point();
			Point TextStart = new Point();
			int YPos;
			string OutStr;
			System.Drawing.Font myFont = new System.Drawing.Font("Microsoft Sans Serif", 8);
			Brush myBrush = new SolidBrush(TicColor);
			Pen myPen = new Pen(TicColor);
			System.Drawing.StringFormat Format = new System.Drawing.StringFormat();
            Format.LineAlignment = System.Drawing.StringAlignment.Center;
			if (TicsOnLeft) {
				Format.Alignment = System.Drawing.StringAlignment.Far;	//right justified text
			} else {
				Format.Alignment = System.Drawing.StringAlignment.Near;	//left justified text
			}
			
			//find the y-pixel for this value
			YPos = GetYPixelForTrendValue(value, max, BMPHeight, IsActuatorOutput);
			//calculate start, end and text start positions for this tic, and draw.
			if (TicsOnLeft) {
				TicStart.X = xpos - 4;
				TicEnd.X = xpos;
				TextStart.X = xpos - 2;
			} else {
				TicStart.X = xpos;
				TicEnd.X = xpos + 4;
				TextStart.X = xpos + 2;
			}
			
			TicStart.Y = YPos;
			TicEnd.Y = YPos;
			g.DrawLine(myPen, TicStart, TicEnd);
			// The label uses the default number formatting of the current culture.
			OutStr = value.ToString()+TICSuffix;
			g.DrawString(OutStr, myFont, myBrush, TextStart.X, YPos, new System.Drawing.StringFormat(Format));
		}
		
		//for trend graphs
		private void DrawTrendTimeTic(ref Graphics g, Color TicColor, double value, double min, double max, int BMPWidth, int BMPHeight)
		{
			Point TicStart = new Point();
			Point TicEnd = new Point();
			Point TextStart = new Point();
			int XPos;
			string OutStr;
			System.Drawing.Font myFont = new System.Drawing.Font("Microsoft Sans Serif", 8);
			Brush myBrush = new SolidBrush(TicColor);
			Pen myPen = new Pen(TicColor);
			System.Drawing.StringFormat Format = new System.Drawing.StringFormat();
            Format.LineAlignment = System.Drawing.StringAlignment.Far;
			Format.Alignment = System.Drawing.StringAlignment.Center;
			//find the x-pixel for this value
			XPos = GetXPixelForTrendTime(value, min, max, BMPWidth);
			TicStart.Y = BMPHeight-30;
			TicEnd.Y = BMPHeight-30+4;		//4 pixel tics
			TextStart.Y = BMPHeight-30 + 20;
			TicStart.X = XPos;
			TicEnd.X = XPos;
			g.DrawLine(myPen, TicStart, TicEnd);
			OutStr = value.ToString();
			g.DrawString(OutStr, myFont, myBrush, XPos, TextStart.Y, new System.Drawing.StringFormat(Format));
		}
		
		//want TOP to be MAX
		//10 pixel size on top, 10 on bottom
		private int GetPixelForCommandAndPosition(double value, double min, double max, int BMPHeight)
		{
			int BarHeight = BMPHeight - 10 - 10;
			if(max==0)
			{
				max=1;
			}
			
		// The top of the bar is max. Example: BMPHeight 200, min 0, max 100 and value 25 give 10 +
		// 180 - 45 = 145. min maps to 190 and max maps to 10.
		int YPos = 10 + (int)(BarHeight - BarHeight * (value - min) / (max - min));
			return YPos;
		}

		//ActuatorMax*1.25 = pixel 0
		//ActuatorMax*-1.25 = pixel bottom
		private int GetPixelForActuatorOutput(double value, int BMPHeight, double ActuatorMax)
		{
			int BarHeight = BMPHeight - 10 - 10;
			int YPos = 10 + (int)(BarHeight - BarHeight*(value+ActuatorMax*1.25)/(2*ActuatorMax*1.25));
			return YPos;
		}
		
		//for trends, leave 30 pixels at bottom for X axis ticks, 20 pixels at top under title
		private int GetYPixelForTrendValue(double value, double max, int BMPHeight, bool IsActuatorOutput)
		{
			int BarHeight = BMPHeight - 30 - 20;
			if (max == 0) {
				max = 1;
			}
			
			// For actuator output, 0 sits mid-plot, and +max and -max sit at the top and bottom.
			// Example: BMPHeight 250 with max 125 puts 0 at 120, 125 at 20 and -125 at 220.
			if (IsActuatorOutput) {
				return 20 + (int)((max - value) * BarHeight / (2 * max));
			}
			return 20 + (int)(BarHeight - BarHeight * value / max);
		}
		
		//leave 80 pixels at left for Y axis ticks, 40 pixels at right for axis title
		private int GetXPixelForTrendTime(double value, double min, double max, int BMPWidth)
		{
			int BarWidth = BMPWidth - 80 - 40;
			if (max == 0) {
				max = 1;
			}
			
			// Example: BMPWidth 520 gives a width of 400. With min 0, max 60 and value 15 the
			// result is 80 + 100 = 180.
			int XPos = 80 + (int)(BarWidth * (value - min) / (max - min));
			return XPos;
		}
		
		//Actuator values -ActuatorMax to +ActuatorMax based on calibration
		//draw
		public void DrawActuatorOutput(ref Graphics g, double value, int BMPWidth, int BMPHeight, int ActuatorMax)
		{
			Pen BlackPen = new Pen(Color.Black);
			int YPos;
			Point TicStart = new Point();
			Point TicEnd = new Point();
			double MaxVal = ActuatorMax;
			int BarLeft = BMPWidth / 2 - 10;
			int BarHeight = BMPHeight - 10 - 10;
			g.DrawRectangle(BlackPen, new Rectangle(BarLeft - 1, 10 - 1, 21, BarHeight + 2));
			//20 pixels in width.  from 10 pixels to bmpheight-10
			if (ActuatorMax == 0) {
				return;
			}
			DrawActuatorBar(ref g, value, BarLeft, BMPHeight, ActuatorMax);
			// This is integer division, so a bar shorter than 160 px gives 0 and no intermediate
			// tics. Example: BarHeight 400 gives 200 / 80 = 2, then 2000 / 2 = 1000, so tics are
			// drawn at +1000 and -1000.
			double TicAmount = BarHeight / 2 / 80;	//tics every 80 pixels
			if (TicAmount > 0) {
				TicAmount = FindClosestTic(MaxVal / TicAmount);
				int NumTics = (int)(ActuatorMax / TicAmount);	//between 0 and max
				// The loop stops one short because 0 and +/-ActuatorMax get their own calls below,
				// with a middle tic.
				for (int i = 1; i <= NumTics - 1; i++) {
					DrawActuatorTic(ref g, i * TicAmount, BMPWidth, BMPHeight, BarLeft, BarHeight, false, false, ActuatorMax);
					DrawActuatorTic(ref g, -i * TicAmount, BMPWidth, BMPHeight, BarLeft, BarHeight, false, false, ActuatorMax);
				}
			}
			// Zero gets both a left tic and a middle tic. The +/-125% ends get a left tic only.
			// The +/-100% limits get a middle tic only. The right-hand tic is always drawn.
			DrawActuatorTic(ref g, 0, BMPWidth, BMPHeight, BarLeft, BarHeight, true, true, ActuatorMax);
			DrawActuatorTic(ref g, ActuatorMax * 1.25, BMPWidth, BMPHeight, BarLeft, BarHeight, true, false, ActuatorMax);
			DrawActuatorTic(ref g, -ActuatorMax * 1.25, BMPWidth, BMPHeight, BarLeft, BarHeight, true, false, ActuatorMax);
			DrawActuatorTic(ref g, ActuatorMax, BMPWidth, BMPHeight, BarLeft, BarHeight, false, true, ActuatorMax);
			DrawActuatorTic(ref g, -ActuatorMax, BMPWidth, BMPHeight, BarLeft, BarHeight, false, true, ActuatorMax);
			
			
			//Text Label "Retract Direction" has center at Y = GetPixelForActuatorOutput(ActuatorMax/2)
			System.Drawing.Font myFont = new System.Drawing.Font("Microsoft Sans Serif", 8);
			Brush myBrush = new SolidBrush(Color.Black);
			System.Drawing.StringFormat Format = new System.Drawing.StringFormat();
            Format.Alignment = System.Drawing.StringAlignment.Center;
			Format.LineAlignment = System.Drawing.StringAlignment.Near;
			TicStart.Y = GetPixelForActuatorOutput(MaxVal / 2, BMPHeight, MaxVal);
			TicEnd.Y = GetPixelForActuatorOutput(-MaxVal / 2, BMPHeight, MaxVal);
			TicStart.X = BarLeft - 20;
			TicEnd.X = BarLeft - 20;
			string AxisLabel1 = "Retract Direction";
			string AxisLabel2 = "Extend Direction";
            SizeF size1 = g.MeasureString(AxisLabel1, myFont);
            SizeF size2 = g.MeasureString(AxisLabel2, myFont);
            // The rotation is not undone here, so g is still rotated by -90 degrees when this
            // method returns. In rotated space a point (u, v) lands on screen at (v, -u). Passing
            // (-Y - width/2, X) therefore centres the text on screen row Y at column X, reading
            // upward.
            g.RotateTransform(-90);
			g.DrawString(AxisLabel1, myFont, myBrush, new PointF(-TicStart.Y-size1.Width/2, TicStart.X));
			g.DrawString(AxisLabel2, myFont, myBrush, new PointF(-TicEnd.Y-size2.Width/2, TicEnd.X));
		
		}

		private void DrawActuatorBar(ref Graphics g, double value, int BarLeft, int BMPHeight, int ActuatorMax)
		{
			int TopOfBarPixel;
			int LowPixel;
			Pen BlackPen = new Pen(Color.Black);
			//need to have max and min for Y axis in this case, as the zero is not simply zero
			value = Math.Min(value, ActuatorMax * 1.25);
			value = Math.Max(value, -ActuatorMax * 1.25);
			Brush MyBrush = new SolidBrush(Color.Turquoise);
			Brush MyErrBrush = new SolidBrush(Color.Red);
			if (value > 0) {
				//positive value.
				TopOfBarPixel = GetPixelForActuatorOutput(0, BMPHeight, ActuatorMax);
				LowPixel = GetPixelForActuatorOutput(Math.Min(ActuatorMax, value), BMPHeight, ActuatorMax);
				g.FillRectangle(MyBrush, new Rectangle(BarLeft, LowPixel, 20, TopOfBarPixel - LowPixel));
				if (value > ActuatorMax) {
					//only fill the top portion.
					TopOfBarPixel = GetPixelForActuatorOutput(ActuatorMax, BMPHeight, ActuatorMax);
					LowPixel = GetPixelForActuatorOutput(value, BMPHeight, ActuatorMax);
					g.FillRectangle(MyErrBrush, new Rectangle(BarLeft, LowPixel, 20, TopOfBarPixel - LowPixel));
				}
			} else {
				//negative value, fill to 0, and from value to -ActuatorMax
				TopOfBarPixel = GetPixelForActuatorOutput(0, BMPHeight, ActuatorMax);
				LowPixel = GetPixelForActuatorOutput(Math.Max(-ActuatorMax, value), BMPHeight, ActuatorMax);
				g.FillRectangle(MyBrush, new Rectangle(BarLeft, TopOfBarPixel, 20, LowPixel - TopOfBarPixel));
				if (value < -ActuatorMax) {
					//only fill the bottom portion.
					TopOfBarPixel = GetPixelForActuatorOutput(-ActuatorMax, BMPHeight, ActuatorMax);
					LowPixel = GetPixelForActuatorOutput(value, BMPHeight, ActuatorMax);
					g.FillRectangle(MyErrBrush, new Rectangle(BarLeft, TopOfBarPixel, 20, LowPixel - TopOfBarPixel));
				}
			}
			
			TopOfBarPixel = GetPixelForActuatorOutput(value, BMPHeight, ActuatorMax);
			g.DrawLine(BlackPen, BarLeft, TopOfBarPixel, BarLeft + 20, TopOfBarPixel);
		}

		private void DrawCommandAndPositionBar(ref Graphics g, double value, double min, double max, int BarLeft, int BMPHeight, Color BarColor)
		{
			int TopOfBarPixel;
			int LowPixel;
			Brush MyBrush = new SolidBrush(BarColor);
			Pen BlackPen = new Pen(Color.Black);
			// The fill runs from the pixel for min up to the value, and a black line then marks
			// the value.
			TopOfBarPixel = GetPixelForCommandAndPosition(min, min, max, BMPHeight);
			LowPixel = GetPixelForCommandAndPosition(value, min, max, BMPHeight);
			g.FillRectangle(MyBrush, new Rectangle(BarLeft, LowPixel, 20, TopOfBarPixel - LowPixel));
			TopOfBarPixel = GetPixelForCommandAndPosition(value, min, max, BMPHeight);
			g.DrawLine(BlackPen, BarLeft, TopOfBarPixel, BarLeft + 20, TopOfBarPixel);
		}

		private void DrawActuatorTic(ref Graphics g, double value, int BMPWidth, int BMPHeight, int BarLeft, int BarHeight, bool DrawLeftTic, bool DrawMiddleTic, int ActuatorMax)
		{
			System.Drawing.Font myFont = new System.Drawing.Font("Microsoft Sans Serif", 8);
			Brush myBrush = new SolidBrush(Color.Black);
			Pen myPen = new Pen(Color.Black);
			string OutStr;
			Point TextStart= new Point();
			Point TextStart2 = new Point();
			Point TicStart = new Point();
			Point TicEnd = new Point();
			
			TextStart.X = 10;
			TextStart.Y = GetPixelForActuatorOutput(value, BMPHeight, ActuatorMax);
			System.Drawing.StringFormat Format = new System.Drawing.StringFormat();
            Format.Alignment = System.Drawing.StringAlignment.Near;
			Format.LineAlignment = System.Drawing.StringAlignment.Center;
			// The left label is the percentage of ActuatorMax. The right label is the raw value
			// with thousands separators.
			OutStr = ((value / ActuatorMax) * 100).ToString("0") + " %";
            g.DrawString(OutStr, myFont, myBrush, TextStart.X, TextStart.Y, new System.Drawing.StringFormat(Format));
            
            Format.Alignment = System.Drawing.StringAlignment.Far;
			TextStart.X = BMPWidth - 10 + 10;
			OutStr = value.ToString("#,###");
            g.DrawString(OutStr, myFont, myBrush, TextStart.X, TextStart.Y, new System.Drawing.StringFormat(Format));
			
			TicStart.X = BarLeft - 5 - 15 - 1;
			TicEnd.X = TicStart.X + 15;
			TicStart.Y = TextStart.Y;
			TicEnd.Y = TextStart.Y;
			if (DrawLeftTic) {
				g.DrawLine(myPen, TicStart, TicEnd);
			}
			//other side Tic
			TicStart.X = BarLeft + 20 + 5;
			TicEnd.X = TicStart.X + 15;
			g.DrawLine(myPen, TicStart, TicEnd);
			//middle tic - only for certain values
			TicStart.X = BarLeft;
			TicEnd.X = BarLeft + 20;
			if (DrawMiddleTic) {
				g.DrawLine(myPen, TicStart, TicEnd);
			}
		}

		public void DrawCalibrationDiagram(ref Graphics g, double maLow, double maHigh, int BMPWidth, int BMPHeight)
		{
			Pen BlackPen = new Pen(Color.Black);
			Pen GreenPen = new Pen(COLORS.GREEN);
			Pen BluePen = new Pen(COLORS.BLUE);
			Pen TealPen = new Pen(COLORS.TEAL);
			Pen PinkPen = new Pen(COLORS.PINK);
			int TopYValue = 50;
			int LowYValue = BMPHeight - 20 - 30;
			Brush PinkBrush = new SolidBrush(COLORS.PINK);
			System.Drawing.Font myFont = new System.Drawing.Font("Microsoft Sans Serif", 8);
			g.DrawLine(PinkPen, 10, 20, BMPWidth - 10, 20);
			g.DrawLine(PinkPen, 10, BMPHeight - 20, BMPWidth - 10, BMPHeight - 20);
			System.Drawing.StringFormat Format = new System.Drawing.StringFormat();
			Format.Alignment = System.Drawing.StringAlignment.Near;
			Format.LineAlignment = System.Drawing.StringAlignment.Far;
			g.DrawString("Cylinder End High", myFont, PinkBrush, 10, 18, new System.Drawing.StringFormat(Format));
			Format.LineAlignment = System.Drawing.StringAlignment.Near;
			g.DrawString("Cylinder End Low", myFont, PinkBrush, 10, BMPHeight - 20 + 2, new System.Drawing.StringFormat(Format));
			g.DrawLine(GreenPen, 62, TopYValue, BMPWidth - 10, TopYValue);
			g.DrawLine(GreenPen, 62, LowYValue, BMPWidth - 10, LowYValue);
			//draw the vertical lines
			//class functions AdjustableArrowCap() and CustomLineCap()
			AdjustableArrowCap myArrow = new AdjustableArrowCap(5, 7, true);
			PinkPen.CustomStartCap = PinkPen.CustomEndCap = myArrow;
			TealPen.CustomStartCap = TealPen.CustomEndCap = myArrow;
			BluePen.CustomStartCap = BluePen.CustomEndCap = myArrow;
			BlackPen.CustomStartCap = BlackPen.CustomEndCap = myArrow;
			GreenPen.CustomStartCap = GreenPen.CustomEndCap = myArrow;
			// The x positions are fixed, so the layout needs a bitmap roughly 350 px wide or more.
			g.DrawLine(PinkPen, 30, 20, 30, BMPHeight - 20);
			g.DrawLine(TealPen, 95, TopYValue, 95, LowYValue);
			g.DrawLine(BlackPen, 160, TopYValue, 160, LowYValue);
			g.DrawLine(BluePen, 225, TopYValue, 225, LowYValue);
			g.DrawLine(BluePen, 277, TopYValue, 277, LowYValue);
			g.DrawLine(GreenPen, 342, TopYValue, 342, LowYValue);
			PrintVerticalStringAroundLine(g, BMPHeight, 30, COLORS.PINK, "Actuators", "Mechanical Travel");
			PrintVerticalStringAroundLine(g, BMPHeight, 95, COLORS.TEAL, "Actuators", "Calibrated Full Stroke");
			PrintVerticalStringAroundLine(g, BMPHeight, 160, Color.Black, "DCS Control Signal", "Full Range");
			PrintVerticalStringAroundLine(g, BMPHeight, 225, COLORS.BLUE, "Direct Acting", "Position Transmitter");
			PrintVerticalStringAroundLine(g, BMPHeight, 277, COLORS.BLUE, "Reverse Acting", "Position Transmitter");
			PrintVerticalStringAroundLine(g, BMPHeight, 342, COLORS.GREEN, "Driven Device", "Mechanical Travel");
			//print the individual values
			Format.Alignment = System.Drawing.StringAlignment.Center;
			Brush MyBrush = new SolidBrush(COLORS.TEAL);
			Format.LineAlignment = System.Drawing.StringAlignment.Far;
			g.DrawString("Position High", myFont, MyBrush, 95, TopYValue, new System.Drawing.StringFormat(Format));
			Format.LineAlignment = System.Drawing.StringAlignment.Near;
			g.DrawString("Position Low", myFont, MyBrush, 95, LowYValue+2, new System.Drawing.StringFormat(Format));
			//appropriate pen colors for text
			MyBrush = new SolidBrush(COLORS.BLUE);
			Format.LineAlignment = System.Drawing.StringAlignment.Far;
			string HighText;
			string LowText;
			// A reading of zero is shown as blank text rather than 0.00mA.
			if (maHigh == 0) {
				HighText = "";
			} else {
				HighText = maHigh.ToString("0.00") + "mA";
			}
			if (maLow == 0) {
				LowText = "";
			} else {
				LowText = maLow.ToString("0.00") + "mA";
			}
			// Direct acting puts the high mA value at the top. Reverse acting, drawn next, swaps
			// the two.
			g.DrawString(HighText, myFont, MyBrush, 225, TopYValue, new System.Drawing.StringFormat(Format));
			Format.LineAlignment = System.Drawing.StringAlignment.Near;
			g.DrawString(LowText, myFont, MyBrush, 225, (LowYValue+2), new System.Drawing.StringFormat(Format));
			MyBrush = new SolidBrush(COLORS.BLUE);
			Format.LineAlignment = System.Drawing.StringAlignment.Far;
			g.DrawString(LowText, myFont, MyBrush, 277, TopYValue, new System.Drawing.StringFormat(Format));
			Format.LineAlignment = System.Drawing.StringAlignment.Near;
			g.DrawString(HighText, myFont, MyBrush, 277, (LowYValue+2), new System.Drawing.StringFormat(Format));
		}
		
		private void PrintVerticalStringAroundLine(Graphics g, int BMPHeight, int XPos, Color TextColor, string String1, string String2)
		{
			//rotate
			System.Drawing.StringFormat Format = new System.Drawing.StringFormat();
			Format.Alignment = System.Drawing.StringAlignment.Near;
			Format.LineAlignment = System.Drawing.StringAlignment.Far;
			Brush MyBrush = new SolidBrush(TextColor);
			System.Drawing.Font myFont = new System.Drawing.Font("Microsoft Sans Serif", 8);
			// Under the -90 degree rotation, u = -BMPHeight/2 centres the text vertically on the
			// bitmap, and v = XPos is the screen column. String1 uses Far alignment so it ends at
			// the line and sits to its left. String2 starts 2 px to the right. The rotation is
			// reversed at the end of the method so later drawing is unaffected.
			g.RotateTransform(-90);
			Format.Alignment = System.Drawing.StringAlignment.Center;
			Format.LineAlignment = System.Drawing.StringAlignment.Far;
			g.DrawString(String1, myFont, MyBrush, new PointF(-BMPHeight / 2, XPos), new System.Drawing.StringFormat(Format));
			Format.LineAlignment = System.Drawing.StringAlignment.Near;
			g.DrawString(String2, myFont, MyBrush, new PointF(-BMPHeight / 2, XPos + 2), new System.Drawing.StringFormat(Format));
			g.RotateTransform(90);
		}
		
		public void DrawTrendGraph(ref Graphics g, TrendDataClass TD, double StartTime, double EndTime, int BMPWidth, int BMPHeight, bool DrawAxis)
		{
			Pen BlackPen = new Pen(Color.Black);
			System.Drawing.Pen BluePen = new System.Drawing.Pen(COLORS.BLUE);
			System.Drawing.Pen TealPen = new System.Drawing.Pen(COLORS.TEAL);
			System.Drawing.Pen PinkPen = new System.Drawing.Pen(COLORS.PINK);
			System.Drawing.Brush WhiteBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
			System.Drawing.Brush PinkBrush = new System.Drawing.SolidBrush(COLORS.PINK);
			System.Drawing.Font TicFont = new System.Drawing.Font("Microsoft Sans Serif", 8);
			//check if is more recent than EndTime.
			double MaxTime = TD.PointsReadToHost * TD.SampleRate;
			double MaxReadTime = TD.PointsReadToHost * TD.SampleRate;
			double ValidCollectMaxTime = (double)Math.Min(Math.Min(MaxReadTime, EndTime), MaxTime);
			// A point's time is its index multiplied by SampleRate.
			double ReadyDataTime = TD.LastValidPoint * TD.SampleRate;	//points which are ready to draw
			
			//need to draw from previous end point to present
			if (TD.LastDrawTime != EndTime) {
				StartTime = TD.LastDrawTime;
			}
			// LastDrawTime is recorded on every call, even when one of the early returns below
			// then draws nothing.
			TD.LastDrawTime = ReadyDataTime;
			
			//need to draw from last draw time
			//need to extend the lines to the new points
			if (TD.CollectedPoints > 0) {
				BlackPen = new Pen(System.Drawing.Color.Black);
			}
			if (StartTime == EndTime) {
				//don't draw anything
				return;
			}
			if (StartTime >= ValidCollectMaxTime) {
				//nothing new to draw
				return;
			}
			//need to draw.
			if ((TD.FB == null) || (TD.CS == null) || (TD.AO == null))
				return;
			// Start time and start index are passed as 0, so the whole buffer up to ReadyDataTime
			// is redrawn on every call. The StartTime computed above only decides whether to
			// return early.
			DrawTrendData(ref g, TD.FB, TD.SampleRate, COLORS.BLUE, 0, EndTime, 0, ReadyDataTime, BMPWidth, BMPHeight, false);
			DrawTrendData(ref g, TD.CS, TD.SampleRate, COLORS.PINK, 0, EndTime, 0, ReadyDataTime, BMPWidth, BMPHeight, false);
			DrawTrendData(ref g, TD.AO, TD.SampleRate, COLORS.TEAL, 0, EndTime, 0, ReadyDataTime, BMPWidth, BMPHeight, true);
			if (DrawAxis) {
				//draw axis lines for y-axis on left and right, and for x-axis on top and bottom
				//leave 80 pixels for ticks on left, 40 for axis name on right
				g.DrawLine(BlackPen, 80, 20, BMPWidth - 40, 20);
				g.DrawLine(BlackPen, 80, BMPHeight - 30, BMPWidth - 40, BMPHeight - 30);
				// The margins are painted white after the data lines, which hides any segment that
				// spills past the plot area. The axes are drawn after that so they sit on top.
				// Moving these steps before the data calls would expose the overspill.
				g.FillRectangle(WhiteBrush, new Rectangle(0, 0, 80, BMPHeight));
				g.FillRectangle(WhiteBrush, new Rectangle(BMPWidth - 40, 0, 40, BMPHeight));
				DrawTrendYAxis(ref g, 40, COLORS.BLUE, true, "FB", BMPHeight);
				DrawTrendYAxis(ref g, 80, COLORS.PINK, true, "CS", BMPHeight);
				DrawTrendAOYAxis(ref g, BMPWidth - 40, COLORS.TEAL, false, "Actuator Output", BMPHeight);
				DrawTrendXAxis(ref g, Color.Black, 0, EndTime, BMPWidth, BMPHeight);
			}
			
		}
		
		public void DrawTrendData(ref Graphics g, double []Data, double SampleRate, Color DataColor, double StartTime, double EndTime, double StartDrawTime, double LastDrawTime, int BMPWidth, int BMPHeight, bool IsActuatorOutput)
		{
			int TimeIndex;
			// Example: SampleRate 0.1 with a draw time of 5 gives index 50.
			int StartDrawInd = (int)((double)StartDrawTime / SampleRate);
			int LastDrawInd = (int)((double)LastDrawTime / SampleRate);
			if (LastDrawInd >= Data.Length) {
				LastDrawInd = Data.Length - 1;
			}
			//want in between to go between points (-1,-1) and (0,0).  Need to keep track of next valid point and previous valid point
			Point StartPoint = new Point();
			Point EndPoint = new Point();
			Pen DataPen = new Pen(DataColor);
			//check to prevent crash on start up
			if (EndTime <= 0) {
				return;
			}
			//preventing out of range duing draw
			if (LastDrawInd + 2 > Data.Length) {
				LastDrawInd = LastDrawInd - 1;
			}
			// A zero in the next slot is treated as not yet filled, so the last segment is not
			// drawn.
			if (Data[LastDrawInd + 1] == 0) {
				LastDrawInd = LastDrawInd - 1;
				//interpolating between being 0 and being the last data point
			}
			//125% is upper limit of actuator output.  For other variables, 100% is, or a little bit over
			int YMax;
			if (IsActuatorOutput) {
				YMax = 125;
			} else {
				YMax = 100;
			}
			//draw
			for (TimeIndex = StartDrawInd; TimeIndex <= LastDrawInd; TimeIndex++) {
				StartPoint.X = GetXPixelForTrendTime(TimeIndex * (double)SampleRate, StartTime, EndTime, BMPWidth);
				if (TimeIndex < Data.Length) {
					StartPoint.Y = GetYPixelForTrendValue(Data[TimeIndex], YMax, BMPHeight, IsActuatorOutput);
				}
				EndPoint.X = GetXPixelForTrendTime((TimeIndex + 1) * (double)SampleRate, StartTime, EndTime, BMPWidth);
				if (TimeIndex + 1 < Data.Length) {
					EndPoint.Y = GetYPixelForTrendValue(Data[TimeIndex + 1], YMax, BMPHeight, IsActuatorOutput);
				}
				//check for -0.01 value, indicating a point not gathered yet
				if ((Data[TimeIndex] == -0.01) && (TimeIndex > 7)) {
					//invalid point.  only draw up until the point which is -0.01
					g.DrawLine(DataPen, StartPoint, EndPoint);
				}
				g.DrawLine(DataPen, StartPoint, EndPoint);
			}
		}
		
		public void DrawTrendXAxis(ref Graphics g, Color AxisColor, double StartVal, double EndVal, int BMPWidth, int BMPHeight)
		{
			double TicAmount;
			int NumTics;
			int BarWidth = BMPWidth - 80 - 40;
			Pen BlackPen = new Pen(Color.Black);
			// Aims for about one tic per 60 px. This is integer division, so a plot narrower than
			// 60 px gets no tics. Example: a width of 400 gives 6, a 60 s span gives steps of 10,
			// and tics fall at 0 to 60.
			TicAmount = BarWidth / 60;
			//calculate tic amounts
			if (TicAmount > 0) {
				TicAmount = FindClosestTic((EndVal - StartVal) / TicAmount);
				NumTics = (int)((EndVal - StartVal) / TicAmount);
				double InitialTic = FindNextWholeTic(StartVal, TicAmount);
				//this first tic is the lowest tic that occurs after the starting time.
				//draw tics
				for (int i = 0; i <= NumTics; i++) {
					// The first tic is rounded up from StartVal, so the last few steps can pass
					// EndVal and are skipped here.
					if (((double)(i * TicAmount + InitialTic) <= EndVal))
						DrawTrendTimeTic(ref g, AxisColor, (i * TicAmount + InitialTic), StartVal, EndVal, BMPWidth, BMPHeight);
				}
			}
			
		}
		
		public void DrawTrendYAxis(ref Graphics g, int X, Color AxisColor, bool LeftAxis, string AxisLabel, int BMPHeight)
		{
			int BarHeight = BMPHeight - 30 - 20;
			double TicAmount;
			int NumTics;
			Pen MyPen = new Pen(AxisColor);
			
			System.Drawing.StringFormat Format = new System.Drawing.StringFormat();
			Format.Alignment = System.Drawing.StringAlignment.Far;
			Format.LineAlignment = System.Drawing.StringAlignment.Far;
			System.Drawing.Font myFont = new System.Drawing.Font("Microsoft Sans Serif", 8);
			Brush myBrush = new SolidBrush(AxisColor);
			Pen myPen = new Pen(Color.Black);
			//Axis Name:
			g.DrawString(AxisLabel, myFont, myBrush, X, 15, new System.Drawing.StringFormat(Format));
			//axis line
			g.DrawLine(MyPen, X, 20, X, BMPHeight - 30);
			//Axis tics
			NumTics = BarHeight / 40;
			if (NumTics > 0) {
				TicAmount = FindClosestTic(100 / NumTics);
				NumTics = (int)(100 / TicAmount);
				for (int i = 0; i <= NumTics; i++) {
					DrawTrendYTic(ref g, AxisColor, i * TicAmount, 100, X, BMPHeight, "%", LeftAxis, false);
				}
			}
		}
		
		public void DrawTrendAOYAxis(ref Graphics g, int X, Color AxisColor, bool LeftAxis, string AxisLabel, int BMPHeight)
		{
			Pen MyPen = new Pen(AxisColor);
			System.Drawing.StringFormat Format = new System.Drawing.StringFormat();
			Format.Alignment = System.Drawing.StringAlignment.Far;
			Format.LineAlignment = System.Drawing.StringAlignment.Far;
			System.Drawing.Font myFont = new System.Drawing.Font("Microsoft Sans Serif", 8);
			Brush myBrush = new SolidBrush(AxisColor);
			Pen myPen = new Pen(Color.Black);
			//Axis Name:
			g.DrawString(AxisLabel, myFont, myBrush, X, 15, new System.Drawing.StringFormat(Format));
			//axis line
			g.DrawLine(MyPen, X, 20, X, BMPHeight - 30);
			// The actuator output axis has fixed tics from -120% to +120% in steps of 20, on the
			// +/-125 scale.
			int NumTics = 6;
			double TicVal = 20;
			for (int i = -NumTics; i <= NumTics; i++) {
				DrawTrendYTic(ref g, AxisColor, i * TicVal, 125, X, BMPHeight, "%", LeftAxis, true);
			}
		}
	}
}
