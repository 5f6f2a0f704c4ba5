/*
 * Draws a chart of historical bars: a title strip, a price area of candles with a labelled scale
 * on the right, and a lower signal area where each bar's signal value becomes a column. SetData
 * reads the bars. Draw lays out the areas, picks the visible window from the zoom level and a
 * scroll offset, finds its price range and paints everything. The mouse handlers and
 * MoveLeft/MoveRight move a cursor and shift the window, relying on the layout, window and bar
 * spacing left by the last Draw.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Windows.Forms;
using BRITEZA.XTrend.Foundation.XML;
using BRITEZA.IndexCenterCore.IndexComputing.BaseDataProvider;
using BRITEZA.Foundation.Common;
using BRITEZA.Foundation.Utils;
using BRITEZA.Foundation.GDI;
using BRITEZA.IndexCenterCore.CommonServices.Skin;
using BRITEZA.CoreManagement.Matrix.Data;
using BRITEZA.CoreManagement.Sending.Client;
using BRITEZA.CoreManagement.Sending.Client.Drawing;
using BRITEZA.CoreManagement.Sending.Client.RealTime;
using BRITEZA.CoreManagement.Sending.Client.Space;
using BRITEZA.CoreManagement.Sending.Client.Control;

namespace ToolCenter.SignalDistributing {
	class SignalDistributingGraph : BaseGraph {
		const int GridHeight = 45;
		const float TitleHeight = 25;
		const float GuideHeight = 200;
		/// <summary>
		/// Share of the height below the title that goes to the price area.
		/// </summary>
		const float PAP = 0.7f;
		const float GAP = 0.3f;
		const string Title = "信号分布";
		private long startHisDate;
        public long StartHisDate
        {
            get { return this.startHisDate; }
            set {
                this.startHisDate = value;
                this.Data.StartDate = this.startHisDate;
            }
        }
		private long endHisDate;
        public long EndHisDate
        {
            get { return this.endHisDate; }
            set { 
                this.endHisDate = value;
                this.Data.EndDate = value;
            }
        }
		private int zoomFactor;
		/// <summary>
		/// Index into the zoom table that supplies bar spacing and candle width. ZoomIn and ZoomOut
		/// never step it past 0 or Count-1, while this setter stores any value.
		/// </summary>
		public int ZoomFactor {
			get { return zoomFactor; }
            set { zoomFactor = value ; }
		}
		/// <summary>
		/// Candidate label steps for the price scale, smallest first. The entry at the same index
		/// in stepfactor is the unit the lowest label is rounded down to.
		/// </summary>
		float[] steplist = new float[]{0.001f,0.002f,0.005f,0.01f,0.02f,0.05f,0.1f,0.2f,0.5f,1,2,5,10,20,50,100,200,500,1000,2000,5000,10000};
		float[] stepfactor = new float[]{0.01f,0.01f,0.01f,0.1f,0.1f,0.1f,1,1,1,10,10,10,100,100,100,1000,1000,1000,10000,10000,10000,100000};
		int halfCandleWidth;
		int candleWidth;
		/// <summary>
		/// Bar spacing is kept in eighths of a pixel: a spaceWidth of 40 places bars 5 pixels
		/// apart.
		/// </summary>
		int spaceWidth;
		int kLineStartPos;
		int kLineEndPos;
		int kLineGridNum;
		float maxPrice;
		float minPrice;
		ZoomFactorValue zoomFactorValue = new ZoomFactorValue();
		BaseKLine Data = new BaseKLine();
		RectangleF TitleRect;
		RectangleF PriceRect;
		RectangleF GuideRect;
		RectangleF GuideTitleRect;
		int kLineDrawNum;
		bool NeedData=true;
		int KLineLen;
		int cursorPos;
		long cursorDate;
		int cursorDragPos;
		/// <summary>
		/// Scroll offset added to the window anchored on the latest bar. Negative values move into
		/// earlier bars, and SetKLineDrawPos trims it when the window hits either end.
		/// </summary>
		int moveOffSet;
		float cursorX;
		float cursorY;
		float cursorPrice;
		bool ShowCursor=false;
		float maxVolume;
		float[] GuideAxisValue = new float[3];
		public SignalDistributingGraph(Graphics graphics) : base(graphics) {
			this.moveOffSet = 0;
			this.zoomFactor = 20;
		}
		
		/// <summary>
		/// Keeps a 60 pixel strip on the right for scale labels. With a height of 525, the price
		/// area is 0.7 × 500 = 350 high, and 350 / 45 gives 7 grid rows, which is raised to the
		/// minimum of 8.
		/// </summary>
		void CalcDrawArea() {
			TitleRect = new RectangleF(0,0,rect.Width,TitleHeight);
			PriceRect = new RectangleF(0, rect.Top + TitleHeight, rect.Width-60,PAP*(rect.Height - TitleHeight));
			GuideTitleRect = new RectangleF(0,PriceRect.Bottom+1,rect.Width-60,20);			
			GuideRect = new RectangleF(0,GuideTitleRect.Bottom+1,rect.Width-60,rect.Bottom - GuideTitleRect.Bottom);
			kLineGridNum = (int) ((PriceRect.Bottom - PriceRect.Top) / GridHeight);
			if( kLineGridNum <8 )
				kLineGridNum = 8;
        }

		public void SetGuidData(BRITEZA.CoreManagement.EvaluationResult GData)
		{
			Data.GuidData = GData;
		}
		/// <summary>
		/// Caches the bar count that every window and cursor calculation below uses as the data
		/// length.
		/// </summary>
		public void SetData()
		{
			Data.ReadHisData();
			KLineLen = Data.Length;
		}
		
		void DrawTitle() {
			Font font = new Font("宋体", 10);
			Font small = new Font("宋体", 9);
			DrawUtils.DrawString( g, TitleRect, "   "+Title , font,Brushes.Cyan, Align.Left, Layer.Top );
			float height = TitleRect.Height;
			SizeF size = g.MeasureString("宋体", font);
			float top = (height - size.Height)*0.5f;
			g.DrawString("交易日期:" + (cursorDate/10000).ToString(), font, Brushes.Cyan , PriceRect.Right - 160, top);
			g.DrawString("信号栏", small, Brushes.Cyan , GuideTitleRect.Right - 40, GuideTitleRect.Top+2);
			font.Dispose();
			small.Dispose();

		}
		void DrawBorder() {
			DrawUtils.VertLine(g, rect.Left+1, 1, rect.Bottom, Color.Red, System.Drawing.Drawing2D.DashStyle.Solid, 2);
			DrawUtils.VertLine(g, rect.Right-2, 0, rect.Bottom, Color.Red, System.Drawing.Drawing2D.DashStyle.Solid, 2);
			DrawUtils.VertLine(g,  PriceRect.Right, PriceRect.Top+1, PriceRect.Bottom, System.Drawing.Color.FromArgb(125, 12, 12), System.Drawing.Drawing2D.DashStyle.Solid, 1);
			DrawUtils.HorzLine(g,  PriceRect.Left, PriceRect.Top, PriceRect.Right, System.Drawing.Color.FromArgb(125, 12, 12), System.Drawing.Drawing2D.DashStyle.Solid, 1);
			DrawUtils.HorzLine(g,  PriceRect.Left, PriceRect.Bottom+1, PriceRect.Right-1, System.Drawing.Color.FromArgb(125, 12, 12), System.Drawing.Drawing2D.DashStyle.Solid, 1);
			DrawUtils.VertLine(g,  PriceRect.Right, PriceRect.Bottom+1, rect.Bottom, System.Drawing.Color.FromArgb(125, 12, 12), System.Drawing.Drawing2D.DashStyle.Solid, 1);            		    
            DrawUtils.HorzLine(g,  GuideTitleRect.Left, GuideTitleRect.Bottom, GuideTitleRect.Right-1, System.Drawing.Color.FromArgb(125, 12, 12), System.Drawing.Drawing2D.DashStyle.Solid, 1);			
		}
		
		/// <summary>
		/// Picks the first step at least as large as range / grid rows, or the largest step if none
		/// is. It counts the labels that step gives, moves one step finer below 4 or one coarser
		/// above 7, and then draws the rows. With min 12.34, max 15 and 8 rows, 0.3325 selects 0.5;
		/// labels start from 12, and 12.5 to 14.5 fall inside, so 5 labels keep the step.
		/// </summary>
		void DrawCoordinate() {			
			Font font = new Font("Verdana", 9);
			int   i,j,labelCount;
			float    nMin,nRange,scale;
			float    value,step;
			float y,right,labelX;
			nRange = maxPrice-minPrice;
			step = nRange / kLineGridNum;
			//local 'i' to display the suitable step to the vertical axis
			for(i=0;i<steplist.Length;i++)
			{			
			
				if(step<=steplist[i])
				{
					// index sure
					break;
				}
			}
			scale =(maxPrice-minPrice) / (PriceRect.Bottom - PriceRect.Top);
			if( i == steplist.Length)
			{			
				i--;
			}
			step = steplist[i];
			labelCount = 0;        
			// The int cast rounds the lowest price down to a multiple of the unit, so labels sit
			// on round values. This start can lie below the area, and rows within 5 pixels of the
			// bottom are neither counted nor drawn.
			nMin = (int)(minPrice / stepfactor[i])  * stepfactor[i];
			y = PriceRect.Bottom - (nMin - minPrice) / scale;
			while(y > PriceRect.Top)
			{
				if(y < PriceRect.Bottom - 5)
				{
					labelCount++;
				}
				nMin = nMin + step;				
				y = PriceRect.Bottom - (nMin - minPrice) / scale;
			}

			// Fewer than 4 labels switches to the next finer step, more than 7 to the next coarser
			// one where there is one.
			j = i;
            if (labelCount<4 && i > 0)
            {
				j = i-1 ;
            }
			else if( labelCount>7 && i < steplist.Length - 1)
			{
				j = i+1;
			}
			nMin = (int)(minPrice / stepfactor[j])  * stepfactor[j];
			float left = PriceRect.Left;
			right = PriceRect.Right-2;
			labelX = PriceRect.Right + 2;
			step = steplist[j];
			//draw the row in the big size(chg the method to list)
			y = PriceRect.Bottom - (nMin - minPrice) / scale;
			while(y > PriceRect.Top)
			{
				if(y < PriceRect.Bottom - 5)
				{
					DrawUtils.DotHorzLine(g, left, y, right, System.Drawing.Color.FromArgb(125, 12, 12), 3);
					DrawUtils.DrawTwoPartsFloat0_Left(g, nMin, labelX, y-6, System.Drawing.Color.Red,true, true);
				}
				nMin = nMin + step;				
				y = PriceRect.Bottom - (nMin - minPrice) / scale;
			}
			//display the guid data scale
			
			if(Data.MaxGuidValue!=0)
			{
				GuideAxisValue[0] = 0;
				GuideAxisValue[1] = Data.MaxGuidValue/2;
				GuideAxisValue[2] = Data.MaxGuidValue;
			}
			
			// Labels are 0, half and all of the maximum signal. When the maximum is 0 they keep
			// the previous draw's values, zeros at first.
			g.DrawString(GuideAxisValue[2].ToString(), font, Brushes.Red, labelX, GuideRect.Top+2);
			g.DrawString(GuideAxisValue[1].ToString(), font, Brushes.Red, labelX, GuideRect.Top+GuideRect.Height/2-3);
			g.DrawString(GuideAxisValue[0].ToString(), font, Brushes.Red, labelX, GuideRect.Bottom-10);				   
			font.Dispose();
		}

		/// <summary>
		/// Uses the same bar-to-x mapping as DrawCandle, so the line runs through the cursor bar's
		/// centre from the price area top to the signal area bottom.
		/// </summary>
		void DrawCursor() {
			float x = PriceRect.Left + 1 + halfCandleWidth +(cursorPos - kLineStartPos)*spaceWidth/8;
			float top = PriceRect.Top+1;
			float bottom = GuideRect.Bottom;

			DrawUtils.VertLine(g, x, top, bottom, Color.White, System.Drawing.Drawing2D.DashStyle.Solid, 1);
		}
		
		void DrawCandle() {
			bool up;
			float x, left, right, open, nclose, high, low;
			float py7 = PriceRect.Bottom - PriceRect.Top;
			float maxmin = maxPrice - minPrice;
			// Nothing is drawn when the price range or area height is not positive, which also
			// keeps the divisions below off zero.
			if ((maxmin <= 0.0) || (py7 <= 0.0)) {
				return;
			}

			float gy,change;
			Color cc = new Color();
			RectangleF cr = new RectangleF();
			float range = maxVolume;
			float gy7 = GuideRect.Bottom - GuideRect.Top;
			float tempy7 = gy7*range;
			float rng7 = py7*maxPrice;

			for (int i = kLineStartPos; i <= kLineEndPos; i++) {
				// Integer arithmetic: with spaceWidth 40, the third bar after the start is 2 × 40
				// / 8 = 10 pixels right of the first.
				x = PriceRect.Left + 1 + halfCandleWidth +(i - kLineStartPos)*spaceWidth/8;
				left = x - halfCandleWidth;
				right = left + candleWidth;

				// generate candle color
				change = Data[i].Close - Data[i].Open;
				if (change > 0) {
					up = true;
				} else if (change < 0) {
					up = false;
				} else {
					// A bar with close equal to open takes its direction from the previous close;
					// the first bar counts as up.
					if( i==0 )
					{
						up = true;
					}
					else
					{
						if( Data[i].Close<Data[i-1].Close)
						{
							up = false;
						}
						else
						{
							up = true;
						}
					}					
				}
				if ( up ) {
					cc =  Color.Red;
				} else {
					cc = Color.Cyan;
				}

				// translate coordinates from stock to screen
				high = PriceRect.Top + ( rng7 -py7* Data[i].High) / maxmin;
				low = PriceRect.Top + (rng7 -py7* Data[i].Low) / maxmin;
				// swap values if nessesary
				if ( up ) {
					nclose = PriceRect.Top + (rng7 -py7* Data[i].Close) / maxmin;
					open = PriceRect.Top + (rng7 -py7* Data[i].Open) / maxmin;
				} else {
					nclose = PriceRect.Top + (rng7 -py7* Data[i].Open) / maxmin;
					open = PriceRect.Top + (rng7 -py7* Data[i].Close) / maxmin;
				}

				// Signal columns are scaled the same way against maxVolume. A gy of -1 skips bars
				// with no signal, and is also used when the maximum is not positive.
				if (maxVolume >0 && Data[i].Guid!=0) 
				{
					 gy = GuideRect.Top + (tempy7 - gy7 * Data[i].Guid) / range;
				} 
				else 
				{
					gy = -1;
				}
				Pen pen = new Pen(cc);
				// Above one pixel per bar, bodies and signal columns are drawn, with up bars
				// outlined and down bars filled; narrower spacing draws only the high-low line and
				// a dotted signal line.
				if (spaceWidth > 8) {
					g.DrawLine(pen, x, high, x, nclose);
					if (nclose != open) {
						if ( up ) {
							g.DrawRectangle(pen, left, nclose, right - left, open - nclose);
						} else {
							cr = new System.Drawing.RectangleF(left, nclose, right - left, open - nclose);
							DrawUtils.FillRect(g, cr, cc);
						}
					} else {
						g.DrawLine(pen, left, nclose, right, nclose);
					}
					g.DrawLine(pen, x, open, x, low);
					if (gy > 0) {
						cr = new RectangleF(left,gy,right-left,GuideRect.Bottom-gy);
						DrawUtils.FillRect(g, cr, System.Drawing.Color.FromArgb(255, 255, 200));
					}
				} else {
					g.DrawLine(pen, x, high, x, low);
					if (gy > 0) {
						DrawUtils.VertLine(g, left, gy, GuideRect.Bottom, Color.FromArgb(251, 242, 138), System.Drawing.Drawing2D.DashStyle.Dot, 1);
					}
				}
				pen.Dispose();
			}

		}

		/// <summary>
		/// Needs PriceRect from CalcDrawArea. It returns how many bars fit at the current zoom,
		/// capped at the bar count: a width of 700 with spaceWidth 40 gives (699 × 8) / 40 = 139.
		/// </summary>
		int GetKLineDrawNum() {
			int count = 1;
			int width;//space width
			int drawNum;
			// get space width
			width = zoomFactorValue[zoomFactor].SpaceWidth;
			// calculate draw num
			drawNum = (int) ((((this.PriceRect.Right-this.PriceRect.Left)-1)*8) / width);
			NeedData = false;
			if (  KLineLen < 2 ) {
				NeedData = true;
				count = KLineLen;
				return count;
			}
			else
			{
			  long dt = Data[KLineLen-2].TradeDate;			
			  NeedData = true;
				if ( KLineLen < drawNum ) {
					count = KLineLen;
				} else {
					count = drawNum;
				}
			}
			return count;
		}
		
		/// <summary>
		/// Shifts the requested window by moveOffSet, clamps it to the data and folds any overshoot
		/// back into moveOffSet. With 100 bars, a request of 50 to 99 and an offset of -60, the
		/// start -10 is raised to 0, the offset becomes -50 and the end 49.
		/// </summary>
		void SetKLineDrawPos(int StartPos,int EndPos) {
			int overSize;
			this.kLineStartPos = StartPos + moveOffSet;
			if (kLineStartPos < 0) { //overflow left
				overSize = -kLineStartPos;
				moveOffSet += overSize;
				kLineStartPos = 0;
			}
			this.kLineEndPos = EndPos + moveOffSet;
			if (kLineEndPos > KLineLen - 1) { // overflow >
				overSize = kLineEndPos - (KLineLen-1);
				kLineEndPos = KLineLen -1;
				moveOffSet -= overSize;
			}
			this.spaceWidth = zoomFactorValue[zoomFactor].SpaceWidth;
			this.candleWidth = zoomFactorValue[zoomFactor].CandleWidth;
			this.halfCandleWidth = candleWidth / 2;
		}

		/// <summary>
		/// Inverts the bar-to-x mapping and clamps the result to the window: with spaceWidth 40, x
		/// 24 pixels right of the left edge gives 23 × 8 / 40 = 4.6, truncated to 4 bars after the
		/// start.
		/// </summary>
		int GetCursorPos(float x, float y) {
			int i;
			i = (int)((((x - this.PriceRect.Left )-1)*8)/spaceWidth+kLineStartPos);
			if (i < kLineStartPos) {
				i = kLineStartPos;
			} else if (i > kLineEndPos) {
				i = kLineEndPos;
			} else {
			}
			return i;
		}
		
		/// <summary>
		/// Moves the cursor to the first bar dated on or after cursorDate when that date lies
		/// within the data, then clamps it to the visible window. With no bars it does nothing.
		/// </summary>
		void SetCursorDate() {
			int i, pos;
			pos = 0;
			int length = Data.Length;
            if (length == 0)
            {
                return;
            }
            long firstDate = Data[0].TradeDate;
            long lastDate = Data[length-1].TradeDate;
			if ((cursorDate >= firstDate) && (cursorDate <= lastDate)) {
				for (i = 0; i < length; i ++) {
				        if ( Data[i].TradeDate >= cursorDate ) {
                           pos = i;
					       break;
					    }
				}
                cursorPos = pos;
			}
			if (cursorPos < this.kLineStartPos) {
				cursorPos = this.kLineStartPos;
			} else if (cursorPos > kLineEndPos) {
				cursorPos = kLineEndPos;
			} 
		}
		
		/// <summary>
		/// A left click moves the cursor to the clicked bar and requests a redraw; a right click
		/// clears the redraw request.
		/// </summary>
		public void MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			switch ( e.Button) 
			{
				case System.Windows.Forms.MouseButtons.Left:
				{
					int i;
					i = this.GetCursorPos(e.X, e.Y);
					if ( i >= 0 && i < KLineLen ) 
					{
						cursorPos = i;
						cursorDragPos = cursorPos;
						cursorDate = Data[ cursorDragPos].TradeDate;
						this.SetCursorDate();
						needRedraw = true;
					}
				} 
				break;

				case System.Windows.Forms.MouseButtons.Right:
				{
					needRedraw = false;
				}
				break;
			}
		}
		/// <summary>
		/// The date follows the pointer only when the bar index lies within the data; the price is
		/// 0 outside the price area.
		/// </summary>
		public void MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			cursorX = e.X;
			cursorY = e.Y;
			this.cursorPos = this.GetCursorPos(cursorX, cursorY);
			this.cursorPrice = this.GetCursorPrice(cursorX, cursorY);
			if (cursorPos >= 0 && cursorPos < KLineLen)
				this.cursorDate = Data[cursorPos].TradeDate;
			needRedraw = true;

		}

		public void ZoomIn() {
			if (zoomFactor >= (zoomFactorValue.Count -1))
			{
			}
			else
			{
				zoomFactor ++ ;
			}
		}

		public void ZoomOut() {

			if (zoomFactor <= 0)
			{
				
			}
			else
			{
				zoomFactor-- ;
				kLineDrawNum = GetKLineDrawNum();
			}
		}
		
		/// <summary>
		/// A step is one bar, or with Ctrl one plus a tenth of the visible bars: 139 visible bars
		/// give steps of 14.
		/// </summary>
		int GetCursorStep(bool IsCtrl) {
			int step;
			step = 1;
			if (IsCtrl) {
				step += kLineDrawNum/10;
			} else {
			}
			return step;
		}
		
		/// <summary>
		/// Inverse of the price mapping on the truncated area height; y outside the price area, 1
		/// pixel margins included, gives 0.
		/// </summary>
		float GetCursorPrice(float x, float y) {
			int y7;
			float rng7,price;
			if ((y < (PriceRect.Top + 1)) || (y > (PriceRect.Bottom - 1))) return 0;
			y7 = (int) (PriceRect.Bottom - PriceRect.Top);
			rng7 = maxPrice - minPrice;
			price = minPrice + (PriceRect.Bottom - y) * rng7 / y7;
			return price;
		}
		/// <summary>
		/// With the cursor shown, steps it left; once it passes the window start, scrolls the
		/// window left by the same step and puts the cursor on the new first visible bar. With the
		/// cursor hidden, the first press only shows it on the end bar of the window it sets.
		/// </summary>
		public void MoveLeft(System.Windows.Forms.Keys KeyCode, bool IsCtrl) 
        {
			int startpos,endpos,overSize;
			int step = this.GetCursorStep(IsCtrl);
			if (KLineLen == 0) return;
			if (this.ShowCursor) 
			{				
				this.cursorPos -= step;
				if (cursorPos < kLineStartPos) 
				{
					this.moveOffSet -= step;
					startpos = KLineLen - this.kLineDrawNum;
					endpos = KLineLen-1;
					overSize = endpos + moveOffSet;
					// Keeps the window from ending before bar 0 by resetting the offset so that
					// the window starts at the first bar.
					if ( overSize <0)
					{
						this.moveOffSet = -startpos;
					}					
					this.SetKLineDrawPos( startpos,endpos) ;
					this.cursorPos = this.kLineStartPos;
					this.cursorDate = Data[this.cursorPos].TradeDate;					
				}
				this.cursorDate = Data[this.cursorPos].TradeDate;
			} 
			else 
			{
				startpos = KLineLen - this.kLineDrawNum;
				endpos = KLineLen - step;
				overSize= endpos + moveOffSet;
				if ( overSize >(this.KLineLen-1) )
				{
					this.moveOffSet = startpos;
				}
				this.SetKLineDrawPos(startpos,endpos );
				this.cursorPos = this.kLineEndPos;
				this.cursorDate = this.Data[this.cursorPos].TradeDate;

				this.ShowCursor = true;
			}
        }

        /// <summary>
        /// Steps the cursor right unless it is on the last bar, scrolling when it passes the window
        /// end and placing it on the new end bar. With the cursor hidden, the first press shows it
        /// on the first visible bar.
        /// </summary>
        public void MoveRight(System.Windows.Forms.Keys KeyCode, bool IsCtrl)
        {
            int startpos,endpos,overSize;
            int step = this.GetCursorStep(IsCtrl);
            if (KLineLen == 0) return;
            if (this.ShowCursor)
            {
                if (cursorPos != KLineLen - 1)
                {
                    cursorPos += step;
                    if (cursorPos > kLineEndPos)
                    {
                        moveOffSet += step;
                        startpos = KLineLen - this.kLineDrawNum;
                        endpos = KLineLen - 1;
                        overSize = endpos + moveOffSet;
                        if (overSize > (this.KLineLen - 1))
                        {
                            moveOffSet = startpos;
                        }

                        this.SetKLineDrawPos(startpos, endpos);
                        cursorPos = kLineEndPos;
                    }
                    this.cursorDate = Data[ this.cursorPos].TradeDate;
                }
            }
            else
            {
                 startpos = KLineLen - this.kLineDrawNum;
                 endpos = KLineLen - 1;
                 overSize = endpos + this.moveOffSet;
                 if (overSize<0)
                 {
                      this.moveOffSet = -startpos;
                 }
                 this.SetKLineDrawPos(startpos , endpos);
                 this.cursorPos = this.kLineStartPos;
                 this.ShowCursor = true;
                 this.cursorDate = Data[cursorPos].TradeDate;
            }


        }

        /// <summary>
        /// The layout feeds the visible bar count, and the window must be set before the extremes
        /// are read, which feed the scale and candles. With no bars the window ends at -1, so
        /// drawing stops after the title and border.
        /// </summary>
        public override void Draw()
        {
            this.CalcDrawArea();
            DrawUtils.FillRect(g, this.rect, Color.Black);
            this.DrawTitle();
            this.DrawBorder();

            this.kLineDrawNum = this.GetKLineDrawNum();
            this.SetKLineDrawPos(this.KLineLen - kLineDrawNum, this.KLineLen - 1);
            this.Data.GetMaxMinValue(this.kLineStartPos, this.kLineEndPos);
            this.Data.GetGuidMaxMinValue(this.kLineStartPos, this.kLineEndPos);
            maxVolume = Data.MaxGuidValue;
            if (( this.kLineStartPos > kLineEndPos ) || ( kLineEndPos <0 ) ||( kLineStartPos <0 ) ) 
            {
                return;
            }
            this.maxPrice = Data.MaxPriceValue;
            this.minPrice = Data.MinPriceValue;
            this.DrawCoordinate();
            this.DrawCandle();
            if (cursorPos < kLineStartPos) {
                cursorPos = kLineStartPos;
            } else if (cursorPos > kLineEndPos) {
                cursorPos = kLineEndPos;
            } else {
            }
            this.DrawCursor();
        }
	}
}
