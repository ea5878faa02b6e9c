/*
 * Draws the interactive overlay of a candlestick chart: the crosshair, the axis labels that follow
 * the mouse, the data box for the bar under the cursor, the user's own drawings, the pane dividers
 * and a drag rectangle. All chart geometry, data and mode flags live in one shared kLineValue
 * instance, which this control reads and writes; the host and the other chart layers see the same
 * object. OnMouseMove stores the pointer position, updates selection, cursor and drag state in
 * that instance, then calls InvalidateVisual so that OnRender repaints from the stored state. A
 * drawing is placed in steps: SetDrawSelfPic appends an empty drawing object, then
 * selfDrawMouseDown and selfDrawMouseMove fill in its points. Most methods catch every exception
 * and write it to PicErrLogFile, so a failure skips the rest of that method instead of reaching
 * WPF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Globalization;
using WpfPicture.CommonFunction;
using WpfPicture;
using System.Security;
using System.Security.Permissions;
using CommonFunction;

namespace WpfPicture.KLine
{
	public partial class MouseMoveCanvas : UserControl
	{
		/// <summary>
		/// Last pointer X in this control's coordinates. OnMouseMove and MX write it, and OnRender
		/// uses it for the crosshair and labels.
		/// </summary>
		private double x = 0.0;

		/// <summary>
		/// Last pointer Y, paired with x. DrawMouseLeavePicture sets both to -1 so the next render
		/// finds the point outside the plot.
		/// </summary>
		private double y = 0.0;

		/// <summary>
		/// Shared chart state, set only by the constructor that takes a kLineValue. With the
		/// parameterless constructor it stays null, and each method that reads it then throws into
		/// its own catch and logs.
		/// </summary>
		private kLineValue self_Value;

		/// <summary>
		/// Stroke width passed to each new drawing created by SetDrawSelfPic. Both constructors
		/// start it at 1.0.
		/// </summary>
		private double selfDWidth;

		/// <summary>
		/// Keys that SendKeyboardInput marks with the Win32 extended-key flag. Win32 needs that
		/// flag to tell these keys apart from their numeric-keypad or left-hand twins.
		/// </summary>
		private static readonly Key[] ExtendedKeys = new Key[]
		{
			Key.RightAlt,
			Key.RightCtrl,
			Key.NumLock,
			Key.Insert,
			Key.Delete,
			Key.Home,
			Key.End,
			Key.Prior,
			Key.Next,
			Key.Up,
			Key.Down,
			Key.Left,
			Key.Right,
			Key.Apps,
			Key.RWin,
			Key.LWin
		};

		/// <summary>
		/// Win32 SendInput. It returns how many events it queued, so 0 means failure. SetLastError
		/// = true lets Marshal.GetLastWin32Error read the reason afterwards.
		/// </summary>
		[DllImport("user32.dll", SetLastError = true)]
		internal static extern int SendInput(int nInputs, ref MouseMoveCanvas.INPUT mi, int cbSize);

		/// <summary>
		/// Win32 MapVirtualKey. SendKeyboardInput calls it with map type 0, which turns a
		/// virtual-key code into a hardware scan code, or 0 if there is none.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "MapVirtualKey", CharSet = CharSet.Auto)]
		internal static extern int MapVirtualKey(int nVirtKey, int nMapType);

		/// <summary>
		/// Win32 SetCursorPos, which puts the system cursor at absolute screen coordinates.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "SetCursorPos")]
		private static extern bool SetCursorPos(int x, int y);
	
		/// <summary>
		/// Queues one synthetic relative mouse move through SendInput. Type 0 selects the mouse
		/// member of the union, and flag 1 is SendMouseInputFlags.Move. Without Absolute, dx and dy
		/// are offsets from where the cursor is now.
		/// </summary>
		private void SendMouseMove(double x, double y)
		{
			MouseMoveCanvas.INPUT input = default(MouseMoveCanvas.INPUT);
			input.type = 0;
			// The int cast drops the fraction toward zero, so 3.7 moves 3 pixels and -2.9 moves
			// -2.
			input.union.mouseInput.dx = (int)x;
			input.union.mouseInput.dy = (int)y;
			input.union.mouseInput.mouseData = 0;
			input.union.mouseInput.dwFlags = 1;
			input.union.mouseInput.time = 0;
			input.union.mouseInput.dwExtraInfo = new IntPtr(0);
			// Marshal.SizeOf gives the managed size of the whole INPUT struct, which Win32 uses to
			// check the layout. A zero return raises Win32Exception carrying the OS error code.
			if (MouseMoveCanvas.SendInput(1, ref input, Marshal.SizeOf(input)) == 0)
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
		}

		/// <summary>
		/// Queues one key press or release for a WPF Key through SendInput. The Assert attribute
		/// plus the Demand of an unrestricted PermissionSet make the call require full trust under
		/// code access security.
		/// </summary>
		[PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
		private static void SendKeyboardInput(Key key, bool press)
		{
			PermissionSet permissionSet = new PermissionSet(PermissionState.Unrestricted);
			permissionSet.Demand();
			MouseMoveCanvas.INPUT input = default(MouseMoveCanvas.INPUT);
			// Type 1 selects the keyboard member of INPUTUNION, which shares memory with the mouse
			// member.
			input.type = 1;
			// WPF Key values differ from Win32 virtual-key codes, so KeyInterop converts first.
			// MapVirtualKey then derives the scan code from that virtual key.
			input.union.keyboardInput.wVk = (short)KeyInterop.VirtualKeyFromKey(key);
			input.union.keyboardInput.wScan = (short)MouseMoveCanvas.MapVirtualKey((int)input.union.keyboardInput.wVk, 0);
			int flags = 0;
			// Flag 8 (scan-code input) is added only when a scan code exists. Otherwise Win32
			// falls back to the virtual-key code.
			if (input.union.keyboardInput.wScan > 0)
			{
				flags |= 8;
			}
			// Flag 2 marks a release. Each press needs a later call with press = false, or the key
			// stays down for the OS.
			if (!press)
			{
				flags |= 2;
			}
			// The flags are written before the extended-key check so that the OR below adds to
			// them. For example, releasing Delete with a scan code gives 8 | 2 | 1 = 11.
			input.union.keyboardInput.dwFlags = flags;
			if (MouseMoveCanvas.ExtendedKeys.Contains(key))
			{
				input.union.keyboardInput.dwFlags = (input.union.keyboardInput.dwFlags | 1);
			}
			input.union.keyboardInput.time = 0;
			input.union.keyboardInput.dwExtraInfo = new IntPtr(0);
			// Same failure rule as SendMouseMove: zero events queued raises Win32Exception with
			// the last Win32 error.
			if (MouseMoveCanvas.SendInput(1, ref input, Marshal.SizeOf(input)) == 0)
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
		}

		/// <summary>
		/// Write-only way for the host to set the stored pointer X. It does not invalidate, so the
		/// new position shows only at the next render.
		/// </summary>
		public double MX
		{
			set
			{
				this.x = value;
			}
		}

		/// <summary>
		/// Write-only counterpart of MX for the stored pointer Y, with the same no-redraw
		/// behaviour.
		/// </summary>
		public double MY
		{
			set
			{
				this.y = value;
			}
		}

		/// <summary>
		/// Stroke width for drawings created from now on. Changing it does not redraw or alter
		/// drawings already in selfDrawPicList.
		/// </summary>
		public double SelfDWidth
		{
			get
			{
				return this.selfDWidth;
			}
			set
			{
				if (this.selfDWidth != value)
				{
					this.selfDWidth = value;
				}
			}
		}

		/// <summary>
		/// Gives a transparent background but no chart state. OnRender and the mouse handlers only
		/// log exceptions until a kLineValue is supplied.
		/// </summary>
		public MouseMoveCanvas()
		{
			this.selfDWidth = 1.0;
			base.Background = Brushes.Transparent;
		}

		/// <summary>
		/// Main constructor. The transparent background, unlike a null one, makes WPF hit-test the
		/// whole control, so it receives mouse moves over the empty areas too. SnapsToDevicePixels
		/// keeps the thin crosshair lines sharp.
		/// </summary>
		public MouseMoveCanvas(kLineValue in_Value)
		{
			this.self_Value = in_Value;
			this.selfDWidth = 1.0;
			base.Background = Brushes.Transparent;
			this.SnapsToDevicePixels = true;
		}

		/// <summary>
		/// Repaints the whole overlay from stored state in a fixed order: selected dividers or the
		/// pane selection frame, then the bottom time label, crosshair, data box and right value
		/// label, then the user drawings, then the drag rectangle. Any exception is logged and the
		/// rest of that frame is skipped.
		/// </summary>
		protected override void OnRender(DrawingContext dc)
		{
			try
			{
				base.OnRender(dc);
				// Nothing is drawn until the shared state says chart layout and data are ready.
				if (!this.self_Value.beginDraw)
				{
					return;
				}
				// A selected divider is being dragged. It is drawn in red at the current pointer
				// position, and the pane selection frame is left out for that frame.
				bool noDividerSelected = true;
				int i = 0;
				while (i < Enumerable.Count<LineObject>(self_Value.picGapLine))
				{
					if (this.self_Value.picGapLine[i].Selected)
					{
						Pen pen = new Pen();
						pen.Brush = new SolidColorBrush(Colors.Red);
						this.self_Value.picGapLine[i].MoveDrawPaint(dc, pen, new Point(this.x, this.y));
						noDividerSelected = false;
					}
			        i++;
				}
				// The red frame that marks the selected pane appears only when no divider is
				// selected.
				if (noDividerSelected)
				{
					this.drawSelectLog(dc);
				}
				// Crosshair and labels appear only while the stored point lies inside the plot
				// area, which excludes the margins and the right axis strip.
				if (this.mouseInDraw(this.x, this.y))
				{
					double labelY = this.y;
					// This must run first because it sets mouseSelectDataIndex, the bar index that
					// drawLeftTopData then reads.
					this.drawBottomData(dc, this.x, this.y);
					if (this.self_Value.drawTenCursor)
					{
						// While the left button is held, no crosshair is drawn, but the data box
						// still follows the pointer.
						if (Mouse.LeftButton != MouseButtonState.Pressed)
						{
							labelY = this.drawCrossLine(dc, this.x, this.y);
						}
						this.drawLeftTopData(dc, this.x, this.y);
					}
					// labelY carries the possibly snapped crosshair Y, so the right-hand price label
					// sits on the drawn horizontal line. While the left button is held, no
					// crosshair is drawn and the raw mouse Y is used.
					this.drawRightData(dc, this.x, labelY);
				}
				// With drawPicing equal to 1 every drawing is painted in place. Otherwise selected
				// drawings are shown shifted by the current drag, and the rest are drawn normally.
				if (Enumerable.Count<InPicture>(self_Value.selfDrawPicList) != 0)
				{
					int j;
					if (this.self_Value.drawPicing == 1)
					{
						j = Enumerable.Count<InPicture>(self_Value.selfDrawPicList);
						i = 0;
						while (i < j)
						{
							this.self_Value.selfDrawPicList[i].DrawPaint(dc);
							i++;
						}
					}
					else
					{
						j = Enumerable.Count<InPicture>(self_Value.selfDrawPicList);
						i = 0;
				        while (i < j)
				        {
				            if (this.self_Value.selfDrawPicList[i].getSelected())
				            {
				                // Drag offset from the press point to the current point. For
				                // example, pressing at (100,200) and moving to (130,180) gives
				                // (30,-20). OnMouseMove sets both points to the same value while
				                // the button is up, so the offset is then zero.
				                double dragX = this.self_Value.MousePoint.X - this.self_Value.MouseDownPoint.X;
				                double dragY = this.self_Value.MousePoint.Y - this.self_Value.MouseDownPoint.Y;
				                this.self_Value.selfDrawPicList[i].MovePaint(dc, dragX, dragY);
				                // For a drawing of type 4 that moved vertically, the line's price
				                // is recomputed from its new Y through CalYPrice.
				                if (this.self_Value.selfDrawPicList[i].GetPicType() == 4 && dragY != 0.0)
				                {
				                    ((DrawLinePic)this.self_Value.selfDrawPicList[i]).CalYPrice(this.self_Value);
				                }
				            }
				            else
				            {
				                this.self_Value.selfDrawPicList[i].DrawPaint(dc);
				            }
				            i++;
				        }
					}
				}
				// rectOneX of 0.0 is the marker OnMouseMove uses for "no rectangle". The rectangle
				// is shown only while no drawing is in progress, with a thin border in the
				// crosshair colour.
				if (this.self_Value.rectOneX != 0.0 && this.self_Value.drawPicing == 0)
				{
					Rect rectangle = new Rect(new Point(this.self_Value.rectOneX, this.self_Value.rectOneY), new Point(this.self_Value.rectTwoX, this.self_Value.rectTwoY));
					Pen pen2 = new Pen();
					pen2.Thickness = 0.5;
					pen2.Brush = new SolidColorBrush(this.self_Value.tenCursor);
					dc.DrawRectangle(null, pen2, rectangle);
				}
			}
			catch (Exception ex)
			{
				PicErrLogFile.picErrorLog.log(5, "MouseMoveCanvas|OnRender|" + ex.ToString());
			}
		}

		/// <summary>
		/// Tracks the pointer. It stores the position and then takes one of two paths. While a
		/// drawing is being placed, or in crosshair mode, it forwards the move to
		/// selfDrawMouseMove. Otherwise it hit-tests drawings and dividers to pick a cursor. It
		/// then updates the drag rectangle and always asks for a repaint.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			try
			{
				Point position = e.GetPosition(this);
				this.x = position.X;
				this.y = position.Y;
				// With no drawings in the list, the hand cursor from an earlier hover is reset.
				if (Enumerable.Count<InPicture>(self_Value.selfDrawPicList) == 0 && this.Cursor != Cursors.Arrow)
				{
					this.Cursor = Cursors.Arrow;
				}
				// A nonzero MouseDownCount means a drawing is half placed, so moves preview its
				// next point. MouseDownCount is passed by ref so the callee can change it in
				// place.
				if (this.self_Value.MouseDownCount != 0 || this.self_Value.drawTenCursor)
				{
					this.selfDrawMouseMove(position, this.self_Value.DrawPicType, ref this.self_Value.MouseDownCount);
				}
				else
				{
					// Hover pass over the drawings. With the button up, the drag origin is reset
					// to the current point, and the first drawing hit is selected. Drawings
					// checked before it are deselected, while those after it keep their earlier
					// state. With the button down, the first drawing that is already selected
					// keeps the hand cursor so a drag can continue.
					for (int i = 0; i < Enumerable.Count<InPicture>(self_Value.selfDrawPicList); i++)
					{
						if (e.LeftButton != MouseButtonState.Pressed)
						{
							this.self_Value.MousePoint = position;
							this.self_Value.MouseDownPoint = position;
							if (this.self_Value.selfDrawPicList[i].SelectPic(position))
							{
								this.self_Value.selfDrawPicList[i].SetSelected(true);
								this.Cursor = Cursors.Hand;
								break;
							}
							this.self_Value.selfDrawPicList[i].SetSelected(false);
							this.Cursor = Cursors.Arrow;
						}
						else if (this.self_Value.selfDrawPicList[i].getSelected())
						{
							this.self_Value.selfDrawPicList[i].SetSelected(true);
							this.Cursor = Cursors.Hand;
							break;
						}
					}
					// Divider hover is checked only when no drawing claimed the cursor, the
					// pointer is left of picWidth, and picDrawType is not positive. A hit shows
					// the vertical-resize cursor.
					if (this.Cursor == Cursors.Arrow && this.x < this.self_Value.picWidth && this.self_Value.picDrawType <= 0)
					{
						Point p = new Point(this.x, this.y);
						if (this.SelectPicGapLine(p, this.self_Value.selectedGapLineIndex))
						{
							this.Cursor = Cursors.SizeNS;
						}
						else
						{
							this.Cursor = Cursors.Arrow;
						}
					}
				}
				// Drag rectangle. It is used only when no divider is selected, no drawing is in
				// progress and the pointer is not over a drawing.
				if (this.self_Value.selectedGapLineIndex == -1 && this.self_Value.drawPicing == 0 && this.Cursor != Cursors.Hand)
				{
					if (e.LeftButton == MouseButtonState.Pressed)
					{
						if (this.mouseInDrawScal(position.X, position.Y))
						{
							// The first pressed move inside the area sets both corners to the
							// pointer and sets picDrawType to 2. Later pressed moves extend only
							// the second corner, and only while X stays left of picWidth.
							if (this.self_Value.rectOneX == 0.0)
							{
								this.self_Value.rectOneX = position.X;
								this.self_Value.rectOneY = position.Y;
								this.self_Value.rectTwoX = position.X;
								this.self_Value.rectTwoY = position.Y;
								this.self_Value.picDrawType = 2;
							}
							else if (position.X < this.self_Value.picWidth)
							{
								this.self_Value.rectTwoX = position.X;
								this.self_Value.rectTwoY = position.Y;
							}
						}
					}
					else
					{
						// Releasing the button clears both corners back to the 0.0 "no rectangle"
						// marker and sets picDrawType to -1.
						this.self_Value.rectOneX = 0.0;
						this.self_Value.rectOneY = 0.0;
						this.self_Value.rectTwoX = 0.0;
						this.self_Value.rectTwoY = 0.0;
						this.self_Value.picDrawType = -1;
					}
				}
				// Every move invalidates, so OnRender runs with the new position even when nothing
				// else changed.
				this.InvalidateVisual();
			}
			catch (Exception ex)
			{
				PicErrLogFile.picErrorLog.log(5, "MouseMoveCanvas|OnMouseMove|" + ex.ToString());
			}
		}

		/// <summary>
		/// Reports whether a point lies strictly inside the area used for the drag rectangle: below
		/// picTopHeight, above the bottom margin, right of picLeftWidth and left of picWidth. The
		/// right axis strip is included, unlike mouseInDraw. For example, with top 20, bottom 30,
		/// height 400, left 60 and picWidth 800, the point (700,100) is inside and (700,380) is
		/// not.
		/// </summary>
		private bool mouseInDrawScal(double x, double y)
		{
			try
			{
				bool result = false;
				if (this.self_Value.picTopHeight < y && y < base.ActualHeight - this.self_Value.picBottomHeight)
				{
					result = true;
				}
				else
				{
					return false;
				}
				if (this.self_Value.picLeftWidth < x && x < this.self_Value.picWidth)
				{
					result = true;
				}
				else
				{
					return false;
				}
				return result;
			}
			catch (Exception ex)
			{
				// An exception, for example from a null shared state, is logged and counts as
				// outside.
				PicErrLogFile.picErrorLog.log(5, "MouseMoveCanvas|mouseInDraw|" + ex.ToString());
				return false;
			}
		
		}

		/// <summary>
		/// With index -1, returns true if any divider reports a hit at p. Otherwise it returns the
		/// selected flag of the divider at that index. An index outside the list throws, and the
		/// caller's catch logs it.
		/// </summary>
		private bool SelectPicGapLine(Point p, int index)
		{
			if (index == -1)
			{
				for (int i = 0; i < this.self_Value.picGapLine.Count; i++)
				{
					if (this.self_Value.picGapLine[i].SelectPoint(p))
					{
						return true;
					}
				}
			}
			else
			{
				return this.self_Value.picGapLine[index].Selected;
			}
			return false;
		}

		/// <summary>
		/// Draws the crosshair at (x,y) and returns the Y of its horizontal line, so the right-hand
		/// value label lines up with it. Snapping to a bar is requested by drawTenLineType == 2.
		/// That value is reset to 1 here, so only the first render after the request snaps. A 0.0
		/// from FindKlineCloseY means no bar matched, and the pointer coordinates are kept.
		/// </summary>
		private double drawCrossLine(DrawingContext dc, double x, double y)
		{
			try
			{
				double lineX = x;
				double lineY = y;
				Pen pen = new Pen();
				pen.Thickness = 1.0;
				pen.Brush = new SolidColorBrush(this.self_Value.tenCursor);
				double closeX = 0.0;
				double closeY = 0.0;
				if (this.self_Value.drawTenLineType == 2)
				{
					this.self_Value.drawTenLineType = 1;
					closeY = this.FindKlineCloseY(lineX, out closeX);
				}
				if (closeX != 0.0)
				{
					lineX = closeX;
				}
				if (closeY != 0.0)
				{
					lineY = closeY;
				}
				// The vertical line runs from the top margin to the bottom margin. The horizontal
				// line runs from the left margin to the start of the right axis strip.
				dc.DrawLine(pen, new Point(lineX, this.self_Value.picTopHeight), new Point(lineX, base.ActualHeight - this.self_Value.picBottomHeight));
				dc.DrawLine(pen, new Point(this.self_Value.picLeftWidth, lineY), new Point(this.self_Value.picWidth - this.self_Value.picRigthWidth, lineY));
				return lineY;
			}
			catch (Exception ex)
			{
				PicErrLogFile.picErrorLog.log(5, "MouseMoveCanvas|drawCrossLine|" + ex.ToString());
				// If drawing fails, the unsnapped Y is returned so the label still follows the
				// pointer.
				return y;
			}
		
		}

		/// <summary>
		/// Finds the first bar, in list order, whose centre picX is within two bar widths of x. It
		/// returns that bar's getPriceYValue(3) and puts the bar centre in outX. For example, with
		/// kPicWidth 4 and bars at 96 and 106, x = 103 picks 96 because 7 &lt; 8, even though 106
		/// is nearer. If nothing matches, both values are 0.0, which drawCrossLine reads as "no
		/// snap".
		/// </summary>
		private double FindKlineCloseY(double x, out double outX)
		{
			for (int i = 0; i < Enumerable.Count<KLinePicDraw>(self_Value.drawKLinePicList); i++)
			{
				if (Math.Abs(this.self_Value.drawKLinePicList[i].picX - x) < 2.0 * this.self_Value.kPicWidth)
				{
					outX = this.self_Value.drawKLinePicList[i].picX;
					return this.self_Value.drawKLinePicList[i].getPriceYValue(3);
				}
			}
			outX = 0.0;
			return 0.0;
		}

		/// <summary>
		/// Draws a value label right-aligned against picWidth at height y, in a filled box in the
		/// crosshair colours. The box spans from picWidth - width - 3 to picWidth - 1 across and
		/// from y - 1 to y + height + 2 down. For example, with text width 40 and picWidth 500, the
		/// box runs from 457 to 499 and the text starts at 458.
		/// </summary>
		private void DrawText(DrawingContext dc, string value, double y)
		{
			try
			{
				Pen pen = new Pen();
				Brush brush = new SolidColorBrush(this.self_Value.tenCursorTextColor);
				pen.Brush = brush;
				Brush brush2 = new SolidColorBrush(this.self_Value.tenCursorRectColor);
				FontFamily font = new FontFamily(this.self_Value.tenFontName);
				FormattedText formattedText = new FormattedText(value, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.tenFontSize, brush);
				Rect rectangle = new Rect(new Point(this.self_Value.picWidth - formattedText.Width - 3.0, y - 1.0), new Point(this.self_Value.picWidth - 1.0, y + formattedText.Height + 2.0));
				dc.DrawRectangle(brush2, pen, rectangle);
				dc.DrawText(formattedText, new Point(this.self_Value.picWidth - formattedText.Width - 2.0, y));
			}
			catch (Exception ex)
			{
				PicErrLogFile.picErrorLog.log(5, "MouseMoveCanvas|DrawText|" + ex.ToString());
			}
		
		}

		/// <summary>
		/// Turns the pointer Y into the value scale of the pane it is over and draws that value on
		/// the right edge. Panes are checked from top to bottom up to drawPicPart. The first pane
		/// whose band contains y draws the label and returns. A y that falls in no band draws
		/// nothing.
		/// </summary>
		private void drawRightData(DrawingContext dc, double x, double y)
		{
			try
			{
				if (this.self_Value.drawPicPart >= 1)
				{
					// Pane 1 starts below the top margin and its caption row. The value is
					// interpolated linearly from max at the top to min at the bottom. For example,
					// with max 110, min 100, height 200, top 30 and y 80, the value is 110 -
					// 10/200 × 50 = 107.5, which is then passed through getPictureLineValue with
					// comUnit and dotLen and formatted with marketDotLen.
					double paneTop = this.self_Value.picTopHeight + this.self_Value.picPartTxtHeight;
					if (y >= paneTop && y < paneTop + this.self_Value.oneHeight)
					{
						double lineValue = (this.self_Value.oneMaxValue - this.self_Value.oneMinValue) / this.self_Value.oneHeight;
						lineValue = this.self_Value.oneMaxValue - lineValue * (y - paneTop);
						lineValue = ZdFunction.getPictureLineValue(this.self_Value.comUnit, lineValue, this.self_Value.dotLen);
						this.DrawText(dc, lineValue.ToString(this.self_Value.marketDotLen), y);
						return;
					}
				}
				if (this.self_Value.drawPicPart >= 2)
				{
					// Pane 2 begins at the first divider's Y plus the caption row. Each pane k
					// from 2 to 6 uses divider k - 2 and its own height, max and min fields.
					double paneTop = this.self_Value.picGapLine[0].GetYValue() + this.self_Value.picPartTxtHeight;
					if (y >= paneTop && y < this.self_Value.twoHeight + paneTop)
					{
						// Only the first part assigned to this pane decides the label, because
						// every path through the loop body returns. If the pane has no parts, the
						// method goes on to the lower-pane checks.
						List<PicPart> twoPaneParts = this.self_Value.picPartDrawContent.FindAll((PicPart p) => p.pic_Id == 2);
						for (int i = 0; i < Enumerable.Count<PicPart>(twoPaneParts); i++)
						{
							PicPart picPart = twoPaneParts[i];
							double lineValue;
							if (picPart.pic_Name == "MACD")
							{
								// An indicator part named "MACD" uses a scale that is symmetric
								// around the pane's middle, with ±twoMaxValue at the edges. For
								// example, with height 100, max 2 and top 300, the middle is 350,
								// y = 325 gives (350 - 325) × 2/50 = 1.0, and y = 375 gives -1.0.
								double middleY = paneTop + this.self_Value.twoHeight / 2.0;
								string macdLabel = "";
								// Only a pointer exactly on the middle line shows "0". Positions
								// near it go through the formula and may show a small signed
								// value.
								if (y == middleY)
								{
									macdLabel = "0";
								}
								else
								{
									lineValue = this.self_Value.twoMaxValue / (this.self_Value.twoHeight / 2.0);
									lineValue = (middleY - y) * lineValue;
									lineValue = ZdFunction.getPictureLineValue(this.self_Value.comUnit, lineValue, this.self_Value.dotLen);
									macdLabel = lineValue.ToString(this.self_Value.marketDotLen);
								}
								this.DrawText(dc, macdLabel, y);
								return;
							}
							// Other parts use the same linear top-to-bottom interpolation as pane
							// 1, with this pane's max and min.
							lineValue = (this.self_Value.twoMaxValue - this.self_Value.twoMinValue) / this.self_Value.twoHeight;
							lineValue = this.self_Value.twoMaxValue - lineValue * (y - paneTop);
							string paneLabel = "";
							// A part named "TradeVol" is shown as a whole number. It skips
							// getPictureLineValue and the market decimal format.
							if (picPart.pic_Name == "TradeVol")
							{
								paneLabel = lineValue.ToString("f0");
							}
							else
							{
								lineValue = ZdFunction.getPictureLineValue(this.self_Value.comUnit, lineValue, this.self_Value.dotLen);
								paneLabel = lineValue.ToString(this.self_Value.marketDotLen);
							}
							this.DrawText(dc, paneLabel, y);
							return;
						}
					}
				}
				if (this.self_Value.drawPicPart >= 3)
				{
					// Pane 3 follows the same rules as pane 2, measured from the second divider.
					double paneTop = this.self_Value.picGapLine[1].GetYValue() + this.self_Value.picPartTxtHeight;
					if (y >= paneTop && y < this.self_Value.threeHeight + paneTop)
					{
						List<PicPart> threePaneParts = this.self_Value.picPartDrawContent.FindAll((PicPart p) => p.pic_Id == 3);
						for (int i = 0; i < Enumerable.Count<PicPart>(threePaneParts); i++)
						{
							PicPart picPart = threePaneParts[i];
							double lineValue;
							// Same symmetric scale as pane 2, using threeMaxValue and threeHeight.
							if (picPart.pic_Name == "MACD")
							{
								double middleY = paneTop + this.self_Value.threeHeight / 2.0;
								string macdLabel = "";
								if (y == middleY)
								{
									macdLabel = "0";
								}
								else
								{
									lineValue = this.self_Value.threeMaxValue / (this.self_Value.threeHeight / 2.0);
									lineValue = (middleY - y) * lineValue;
									lineValue = ZdFunction.getPictureLineValue(this.self_Value.comUnit, lineValue, this.self_Value.dotLen);
									macdLabel = lineValue.ToString(this.self_Value.marketDotLen);
								}
								this.DrawText(dc, macdLabel, y);
								return;
							}
							// Same linear interpolation and TradeVol rule as pane 2, with pane 3's
							// range.
							lineValue = (this.self_Value.threeMaxValue - this.self_Value.threeMinValue) / this.self_Value.threeHeight;
							lineValue = this.self_Value.threeMaxValue - lineValue * (y - paneTop);
							string paneLabel = "";
							if (picPart.pic_Name == "TradeVol")
							{
								paneLabel = lineValue.ToString("f0");
							}
							else
							{
								lineValue = ZdFunction.getPictureLineValue(this.self_Value.comUnit, lineValue, this.self_Value.dotLen);
								paneLabel = lineValue.ToString(this.self_Value.marketDotLen);
							}
							this.DrawText(dc, paneLabel, y);
							return;
						}
					}
				}
				if (this.self_Value.drawPicPart >= 4)
				{
					// Pane 4 follows the same rules, measured from the third divider.
					double paneTop = this.self_Value.picGapLine[2].GetYValue() + this.self_Value.picPartTxtHeight;
					if (y >= paneTop && y < this.self_Value.fourHeight + paneTop)
					{
						List<PicPart> fourPaneParts = this.self_Value.picPartDrawContent.FindAll((PicPart p) => p.pic_Id == 4);
						for (int i = 0; i < Enumerable.Count<PicPart>(fourPaneParts); i++)
						{
							PicPart picPart = fourPaneParts[i];
							double lineValue;
							// Same symmetric scale around the pane middle, using fourMaxValue and
							// fourHeight.
							if (picPart.pic_Name == "MACD")
							{
								double middleY = paneTop + this.self_Value.fourHeight / 2.0;
								string macdLabel = "";
								if (y == middleY)
								{
									macdLabel = "0";
								}
								else
								{
									lineValue = this.self_Value.fourMaxValue / (this.self_Value.fourHeight / 2.0);
									lineValue = (middleY - y) * lineValue;
									lineValue = ZdFunction.getPictureLineValue(this.self_Value.comUnit, lineValue, this.self_Value.dotLen);
									macdLabel = lineValue.ToString(this.self_Value.marketDotLen);
								}
								this.DrawText(dc, macdLabel, y);
								return;
							}
							// Same linear interpolation and TradeVol rule, with pane 4's range.
							lineValue = (this.self_Value.fourMaxValue - this.self_Value.fourMinValue) / this.self_Value.fourHeight;
							lineValue = this.self_Value.fourMaxValue - lineValue * (y - paneTop);
							string paneLabel = "";
							if (picPart.pic_Name == "TradeVol")
							{
								paneLabel = lineValue.ToString("f0");
							}
							else
							{
								lineValue = ZdFunction.getPictureLineValue(this.self_Value.comUnit, lineValue, this.self_Value.dotLen);
								paneLabel = lineValue.ToString(this.self_Value.marketDotLen);
							}
							this.DrawText(dc, paneLabel, y);
							return;
						}
					}
				}
				if (this.self_Value.drawPicPart >= 5)
				{
					// Pane 5 follows the same rules, measured from the fourth divider.
					double paneTop = this.self_Value.picGapLine[3].GetYValue() + this.self_Value.picPartTxtHeight;
					if (y >= paneTop && y < this.self_Value.fiveHeight + paneTop)
					{
						List<PicPart> fivePaneParts = this.self_Value.picPartDrawContent.FindAll((PicPart p) => p.pic_Id == 5);
						for (int i = 0; i < Enumerable.Count<PicPart>(fivePaneParts); i++)
						{
							PicPart picPart = fivePaneParts[i];
							double lineValue;
							// Same symmetric scale around the pane middle, using fiveMaxValue and
							// fiveHeight.
							if (picPart.pic_Name == "MACD")
							{
								double middleY = paneTop + this.self_Value.fiveHeight / 2.0;
								string macdLabel = "";
								if (y == middleY)
								{
									macdLabel = "0";
								}
								else
								{
									lineValue = this.self_Value.fiveMaxValue / (this.self_Value.fiveHeight / 2.0);
									lineValue = (middleY - y) * lineValue;
									lineValue = ZdFunction.getPictureLineValue(this.self_Value.comUnit, lineValue, this.self_Value.dotLen);
									macdLabel = lineValue.ToString(this.self_Value.marketDotLen);
								}
								this.DrawText(dc, macdLabel, y);
								return;
							}
							// Same linear interpolation and TradeVol rule, with pane 5's range.
							lineValue = (this.self_Value.fiveMaxValue - this.self_Value.fiveMinValue) / this.self_Value.fiveHeight;
							lineValue = this.self_Value.fiveMaxValue - lineValue * (y - paneTop);
							string paneLabel = "";
							if (picPart.pic_Name == "TradeVol")
							{
								paneLabel = lineValue.ToString("f0");
							}
							else
							{
								lineValue = ZdFunction.getPictureLineValue(this.self_Value.comUnit, lineValue, this.self_Value.dotLen);
								paneLabel = lineValue.ToString(this.self_Value.marketDotLen);
							}
							this.DrawText(dc, paneLabel, y);
							return;
						}
					}
				}
				if (this.self_Value.drawPicPart >= 6)
				{
					// Pane 6 follows the same rules, measured from the fifth divider.
					double paneTop = this.self_Value.picGapLine[4].GetYValue() + this.self_Value.picPartTxtHeight;
					if (y >= paneTop && y < this.self_Value.sixHeight + paneTop)
					{
						List<PicPart> sixPaneParts = this.self_Value.picPartDrawContent.FindAll((PicPart p) => p.pic_Id == 6);
						for (int i = 0; i < Enumerable.Count<PicPart>(sixPaneParts); i++)
						{
							PicPart picPart = sixPaneParts[i];
							double lineValue;
							// Same symmetric scale around the pane middle, using sixMaxValue and
							// sixHeight.
							if (picPart.pic_Name == "MACD")
							{
								double middleY = paneTop + this.self_Value.sixHeight / 2.0;
								string macdLabel = "";
								if (y == middleY)
								{
									macdLabel = "0";
								}
								else
								{
									lineValue = this.self_Value.sixMaxValue / (this.self_Value.sixHeight / 2.0);
									lineValue = (middleY - y) * lineValue;
									lineValue = ZdFunction.getPictureLineValue(this.self_Value.comUnit, lineValue, this.self_Value.dotLen);
									macdLabel = lineValue.ToString(this.self_Value.marketDotLen);
								}
								this.DrawText(dc, macdLabel, y);
								return;
							}
							// Same linear interpolation and TradeVol rule, with pane 6's range.
							lineValue = (this.self_Value.sixMaxValue - this.self_Value.sixMinValue) / this.self_Value.sixHeight;
							lineValue = this.self_Value.sixMaxValue - lineValue * (y - paneTop);
							string paneLabel = "";
							if (picPart.pic_Name == "TradeVol")
							{
								paneLabel = lineValue.ToString("f0");
							}
							else
							{
								lineValue = ZdFunction.getPictureLineValue(this.self_Value.comUnit, lineValue, this.self_Value.dotLen);
								paneLabel = lineValue.ToString(this.self_Value.marketDotLen);
							}
							this.DrawText(dc, paneLabel, y);
							return;
						}
					}
				}
			}
			catch (Exception ex)
			{
				PicErrLogFile.picErrorLog.log(5, "MouseMoveCanvas|drawRightData|" + ex.ToString());
			}
		}

		/// <summary>
		/// Finds the bar under x, publishes its index in mouseSelectDataIndex for drawLeftTopData,
		/// and draws that bar's time in a box on the bottom margin. The index is reset to -1 first,
		/// so a pointer left of the plot or a failure leaves "no bar" for the data box.
		/// </summary>
		private void drawBottomData(DrawingContext dc, double x, double y)
		{
			try
			{
				this.self_Value.mouseSelectDataIndex = -1;
				if (x > this.self_Value.picLeftWidth && x < base.ActualWidth)
				{
					Pen pen = new Pen();
					Brush brush = new SolidColorBrush(this.self_Value.tenCursorTextColor);
					pen.Brush = brush;
					Brush brush2 = new SolidColorBrush(this.self_Value.tenCursorRectColor);
					FontFamily font = new FontFamily(this.self_Value.tenFontName);
					string timeText = "";
					if (this.self_Value.drawKLinePicList != null && Enumerable.Count<KLinePicDraw>(self_Value.drawKLinePicList) > 0)
					{
						int barCount = Enumerable.Count<KLinePicDraw>(self_Value.drawKLinePicList);
						this.self_Value.mouseSelectDataIndex = -1;
						// A bar claims the slot from picX - kPicWidth - kPicGap/2 (exclusive) to
						// picX + kPicWidth + kPicGap/2 (inclusive). For example, with picX 100,
						// kPicWidth 3 and gap 2, that is (96, 104]. The first matching bar wins.
						for (int i = 0; i < barCount; i++)
						{
							double picX = this.self_Value.drawKLinePicList[i].picX;
							if (picX - this.self_Value.kPicWidth - this.self_Value.kPicGap / 2.0 < x && x <= picX + this.self_Value.kPicWidth + this.self_Value.kPicGap / 2.0)
							{
								this.self_Value.mouseSelectDataIndex = i;
								break;
							}
						}
						// A pointer right of the last bar gets an index equal to the bar count,
						// one past the end. drawLeftTopData reads that value as "newest record".
						if (this.self_Value.mouseSelectDataIndex == -1 && x > Enumerable.Last<KLinePicDraw>(self_Value.drawKLinePicList).picX)
						{
							this.self_Value.mouseSelectDataIndex = Enumerable.Count<KLinePicDraw>(self_Value.drawKLinePicList);
						}
						// picBeforeData shifts the index on screen to the index in
						// calDrawDataList. If the result is past that list, or no bar matched, the
						// time comes from the last record of calLastDataList.
						int dataIndex = this.self_Value.picBeforeData + this.self_Value.mouseSelectDataIndex;
						MarketData marketData;
					    if (this.self_Value.mouseSelectDataIndex != -1 && dataIndex < Enumerable.Count<MarketData>(this.self_Value.calDrawDataList))
					    {
					        marketData = this.self_Value.calDrawDataList[dataIndex];
					    }
					    else
					    {
					        marketData = Enumerable.Last<MarketData>(this.self_Value.calLastDataList);
					    }
						timeText = marketData.dateTime.Trim();
						timeText = this.dealTimeString(timeText);
					}
					// The label is drawn only when dealTimeString produced text and a bar, or the
					// past-end slot, was found. A failed format returns "" and hides the label.
					if (!(timeText == "") && this.self_Value.mouseSelectDataIndex != -1)
					{
						FormattedText formattedText = new FormattedText(timeText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.tenFontSize, brush);
						Rect rectangle;
						// The box starts at the pointer when it fits within 2 px of the right
						// edge. Otherwise it is pushed left to end there. For example, with width
						// 800, text width 60 and x 760, 821.5 > 798, so the box starts at 738.
						if (x + 1.5 + formattedText.Width <= base.ActualWidth - 2.0)
						{
							rectangle = new Rect(new Point(x, base.ActualHeight - this.self_Value.picBottomHeight + 1.0), new Point(x + 1.5 + formattedText.Width, base.ActualHeight - 2.0));
						}
						else
						{
							x = base.ActualWidth - 2.0 - formattedText.Width;
							rectangle = new Rect(new Point(x, base.ActualHeight - this.self_Value.picBottomHeight + 1.0), new Point(x + 1.5 + formattedText.Width, base.ActualHeight - 2.0));
						}
						dc.DrawRectangle(brush2, pen, rectangle);
						dc.DrawText(formattedText, new Point(x + 0.5, base.ActualHeight - this.self_Value.picBottomHeight + 2.0));
					}
				}
			}
			catch (Exception ex)
			{
				PicErrLogFile.picErrorLog.log(5, "MouseMoveCanvas|drawBottomData|" + ex.ToString());
			}
		}

		/// <summary>
		/// Formats a record's time text for the bottom label according to picTimeType. Any
		/// exception, such as text too short for a Substring or unparsable by DateTime.Parse, is
		/// logged and returns "", and the caller then draws no label.
		/// </summary>
		private string dealTimeString(string strV)
		{
			try
			{
				// For picTimeType 1, a trailing "00:00:00" is removed. Compact eight-digit dates
				// get dashes inserted after the fourth and sixth digits. The date is parsed, and a
				// one-character weekday suffix in parentheses is appended.
				if (this.self_Value.picTimeType == 1)
				{
					strV = strV.Replace("00:00:00", "").Trim();
					if (strV.IndexOf("-") == -1)
					{
						strV = strV.Substring(0, 4) + "-" + strV.Substring(4, 2) + "-" + strV.Substring(6, 2);
					}
					DateTime dateTime = DateTime.Parse(strV);
					if (dateTime.DayOfWeek == DayOfWeek.Monday)
					{
						strV += "(一)";
					}
					else if (dateTime.DayOfWeek == DayOfWeek.Tuesday)
					{
						strV += "(二)";
					}
					else if (dateTime.DayOfWeek == DayOfWeek.Wednesday)
					{
						strV += "(三)";
					}
					else if (dateTime.DayOfWeek == DayOfWeek.Thursday)
					{
						strV += "(四)";
					}
					else if (dateTime.DayOfWeek == DayOfWeek.Friday)
					{
						strV += "(五)";
					}
					else if (dateTime.DayOfWeek == DayOfWeek.Saturday)
					{
						strV += "(六)";
					}
					else if (dateTime.DayOfWeek == DayOfWeek.Sunday)
					{
						strV += "(日)";
					}
					return strV;
				}
				else
				{
					// For types other than 1 through 5, the result is characters 4–5, a dash, then
					// 11 characters from index 6. Input shorter than 17 characters throws and
					// yields "".
					if (this.self_Value.picTimeType != 2 && this.self_Value.picTimeType != 3 && this.self_Value.picTimeType != 4 && this.self_Value.picTimeType != 5)
					{
						return strV.Substring(4, 2) + "-" + strV.Substring(6, 11);
					}
					// Types 2 through 5 get the same zero-time removal and dash insertion as type
					// 1, without the weekday suffix.
					strV = strV.Replace("00:00:00", "").Trim();
					if (strV.IndexOf("-") == -1)
					{
						strV = strV.Substring(0, 4) + "-" + strV.Substring(4, 2) + "-" + strV.Substring(6, 2);
					}
					return strV;
				}
			}
			catch (Exception ex)
			{
				PicErrLogFile.picErrorLog.log(5, "MouseMoveCanvas|dealTimeString|" + ex.ToString());
				return "";
			}
		}

		/// <summary>
		/// Draws the data box in the left margin for the bar chosen by drawBottomData: date, time,
		/// open, high, low, close, volume, holding and percent change, one row every 15 px from
		/// (8,54) inside a 250 px tall box at (4,50). It depends on mouseSelectDataIndex being set
		/// earlier in the same render, and it does nothing when calDrawDataList is null or empty.
		/// </summary>
		private void drawLeftTopData(DrawingContext dc, double x, double y)
		{
			try
			{
				if (this.self_Value.calDrawDataList == null || Enumerable.Count<MarketData>(self_Value.calDrawDataList) <= 0)
				{
					return;
				}
				int prevIndex = 0;
				int dataIndex = this.self_Value.picBeforeData + this.self_Value.mouseSelectDataIndex;
				MarketData prevData;
				// prevData is the previous bar and serves as the reference for colours and the
				// change figure. For the very first record (dataIndex 0) the reference is
				// calDrawDataList[0], so the change is measured against that record.
				if (this.self_Value.mouseSelectDataIndex != -1 && dataIndex - 1 >= 0)
				{
				    prevIndex = dataIndex - 1;
				    prevData = this.self_Value.calDrawDataList[prevIndex];
				}
				else if (this.self_Value.mouseSelectDataIndex == -1)
				{
				    prevData = Enumerable.Last<MarketData>(this.self_Value.calDrawDataList);
				}
				else
				{
				    prevData = this.self_Value.calDrawDataList[0];
				}
				MarketData barData;
				// dataIndex equal to the list count is the "past last bar" case from drawBottomData,
				// and the newest record from calLastDataList is used.
				if (this.self_Value.mouseSelectDataIndex != -1 && dataIndex <= Enumerable.Count<MarketData>(this.self_Value.calDrawDataList))
				{
				    if (dataIndex == Enumerable.Count<MarketData>(this.self_Value.calDrawDataList))
				    {
				        barData = Enumerable.Last<MarketData>(this.self_Value.calLastDataList);
				    }
				    else
				    {
				        barData = this.self_Value.calDrawDataList[dataIndex];
				    }
				}
				else
				{
				    barData = Enumerable.Last<MarketData>(this.self_Value.calDrawDataList);
				}
				Brush brush = new SolidColorBrush(this.self_Value.mouseSelectDataRectColor);
				Pen pen = new Pen();
				pen.Thickness = 0.8;
				Brush textBrush = new SolidColorBrush(this.self_Value.mouseSelectDataTxtColor);
				pen.Brush = textBrush;
				FontFamily font = new FontFamily(this.self_Value.mouseSelectDataFontName);
				Rect rectangle = new Rect(new Point(4.0, 50.0), new Size(this.self_Value.picLeftWidth, 250.0));
				dc.DrawRectangle(brush, pen, rectangle);
				Point origin = default(Point);
				origin.X = 8.0;
				origin.Y = 54.0;
				string cellText = "";
				// The first row is the first eight characters of the time text with dashes
				// removed. The second row is everything after them. Time text shorter than eight
				// characters throws here, and the rest of the box is skipped for that frame.
				if (this.self_Value.mouseSelectDataIndex != -1)
				{
					cellText = barData.dateTime.Replace("-", "").Trim().Substring(0, 8);
				}
				else
				{
					cellText = "--";
				}
				FormattedText formattedText = new FormattedText(cellText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, textBrush);
				dc.DrawText(formattedText, origin);
				if (cellText != "--")
				{
					origin.Y += 15.0;
					cellText = barData.dateTime.Replace("-", "").Trim().Substring(8);
					formattedText = new FormattedText(cellText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, textBrush);
					dc.DrawText(formattedText, origin);
				}
				// Price cells are coloured by comparing with the previous record's close. A
				// strictly higher value uses upColor, and an equal or lower one uses downColor.
				Brush upBrush = new SolidColorBrush(this.self_Value.upColor);
				Brush downBrush = new SolidColorBrush(this.self_Value.downColor);
				// Row captions come from klineText when set. Each falls back to built-in default
				// text when that field is null.
				origin.Y += 15.0;
				formattedText = new FormattedText(self_Value.klineText.Text_CrossBox_Open ?? "开 盘", CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, textBrush);
				dc.DrawText(formattedText, origin);
				origin.Y += 15.0;
				// With no bar selected, each value cell shows "--". Its colour is still computed,
				// from the last record compared with itself.
				if (this.self_Value.mouseSelectDataIndex != -1)
				{
					cellText = ZdFunction.getPictureLineValue(this.self_Value.comUnit, barData.openPrice, this.self_Value.dotLen).ToString(this.self_Value.marketDotLen);
				}
				else
				{
					cellText = "--";
				}
				if (prevData.closePrice < barData.openPrice)
				{
					formattedText = new FormattedText(cellText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, upBrush);
				}
				else
				{
					formattedText = new FormattedText(cellText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, downBrush);
				}
				dc.DrawText(formattedText, origin);
				origin.Y += 15.0;
				formattedText = new FormattedText(self_Value.klineText.Text_CrossBox_High ?? "最 高", CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, textBrush);
				dc.DrawText(formattedText, origin);
				origin.Y += 15.0;
				if (this.self_Value.mouseSelectDataIndex != -1)
				{
					cellText = ZdFunction.getPictureLineValue(this.self_Value.comUnit, barData.highPrice, this.self_Value.dotLen).ToString(this.self_Value.marketDotLen);
				}
				else
				{
					cellText = "--";
				}
				// The high is coloured against the previous close by the same rule as the open.
				if (prevData.closePrice < barData.highPrice)
				{
					formattedText = new FormattedText(cellText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, upBrush);
				}
				else
				{
					formattedText = new FormattedText(cellText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, downBrush);
				}
				dc.DrawText(formattedText, origin);
				origin.Y += 15.0;
				formattedText = new FormattedText(self_Value.klineText.Text_CrossBox_Low ?? "最 低", CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, textBrush);
				dc.DrawText(formattedText, origin);
				origin.Y += 15.0;
				if (this.self_Value.mouseSelectDataIndex != -1)
				{
					cellText = ZdFunction.getPictureLineValue(this.self_Value.comUnit, barData.lowPrice, this.self_Value.dotLen).ToString(this.self_Value.marketDotLen);
				}
				else
				{
					cellText = "--";
				}
				// The low is coloured against the previous close by the same rule.
				if (prevData.closePrice < barData.lowPrice)
				{
					formattedText = new FormattedText(cellText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, upBrush);
				}
				else
				{
					formattedText = new FormattedText(cellText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, downBrush);
				}
				dc.DrawText(formattedText, origin);
				origin.Y += 15.0;
				formattedText = new FormattedText(self_Value.klineText.Text_CrossBox_Close ?? "收盘价", CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, textBrush);
				dc.DrawText(formattedText, origin);
				origin.Y += 15.0;
				if (this.self_Value.mouseSelectDataIndex != -1)
				{
					cellText = ZdFunction.getPictureLineValue(this.self_Value.comUnit, barData.closePrice, this.self_Value.dotLen).ToString(this.self_Value.marketDotLen);
				}
				else
				{
					cellText = "--";
				}
				// The close is coloured against the previous close by the same rule.
				if (prevData.closePrice < barData.closePrice)
				{
					formattedText = new FormattedText(cellText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, upBrush);
				}
				else
				{
					formattedText = new FormattedText(cellText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, downBrush);
				}
				dc.DrawText(formattedText, origin);
				origin.Y += 15.0;
				formattedText = new FormattedText(self_Value.klineText.Text_CrossBox_TradedVol ?? "成交量", CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, textBrush);
				dc.DrawText(formattedText, origin);
				origin.Y += 15.0;
				if (this.self_Value.mouseSelectDataIndex != -1)
				{
					// Volume and holding are printed as whole numbers in the plain text colour,
					// with no up or down colouring.
					cellText = barData.tradeVol.ToString("f0");
				}
				else
				{
					cellText = "--";
				}
				formattedText = new FormattedText(cellText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, textBrush);
				dc.DrawText(formattedText, origin);
				origin.Y += 15.0;
				formattedText = new FormattedText(self_Value.klineText.Text_CrossBox_Hold ?? "持 仓", CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, textBrush);
				dc.DrawText(formattedText, origin);
				origin.Y += 15.0;
				if (this.self_Value.mouseSelectDataIndex != -1)
				{
					cellText = barData.holdVol.ToString("f0");
				}
				else
				{
					cellText = "--";
				}
				formattedText = new FormattedText(cellText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, textBrush);
				dc.DrawText(formattedText, origin);
				origin.Y += 15.0;
				formattedText = new FormattedText(self_Value.klineText.Text_CrossBox_UpdownRatio ?? "幅 度", CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, textBrush);
				dc.DrawText(formattedText, origin);
				origin.Y += 15.0;
				// Percent change of close against the previous close. For example, a previous
				// close of 50 and a close of 51 give 2.0000. A previous close of 0 gives 0, which
				// avoids dividing by zero.
				double changePercent = 0.0;
				if (prevData.closePrice != 0.0)
				{
					changePercent = (barData.closePrice - prevData.closePrice) / prevData.closePrice * 100.0;
				}
				else
				{
					changePercent = 0.0;
				}
				if (this.self_Value.mouseSelectDataIndex != -1)
				{
					cellText = changePercent.ToString("f4");
				}
				else
				{
					cellText = "--";
				}
				// Zero change counts as up, so an unchanged close is shown in upColor.
				if (changePercent >= 0.0)
				{
					formattedText = new FormattedText(cellText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, upBrush);
				}
				else
				{
					formattedText = new FormattedText(cellText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface(font.ToString()), this.self_Value.mouseSelectDataFontSize, downBrush);
				}
				dc.DrawText(formattedText, origin);
			}
			catch (Exception ex)
			{
				PicErrLogFile.picErrorLog.log(5, "MouseMoveCanvas|drawLeftTopData|" + ex.ToString());
			}
		}

		/// <summary>
		/// Reports whether a point lies strictly inside the plot area used for the crosshair and
		/// labels: below the top margin, above the bottom margin, right of picLeftWidth and left of
		/// picWidth - picRigthWidth. For example, with picWidth 800 and a right strip of 70, X =
		/// 750 is outside even though mouseInDrawScal accepts it.
		/// </summary>
		private bool mouseInDraw(double x, double y)
		{
			try
			{
				bool result = false;
				if (this.self_Value.picTopHeight < y && y < base.ActualHeight - this.self_Value.picBottomHeight && this.self_Value.picLeftWidth < x && x < this.self_Value.picWidth - this.self_Value.picRigthWidth)
				{
					result = true;
				}
				else
				{
					return false;
				}
				if (this.self_Value.picLeftWidth < x && x < this.self_Value.picWidth - this.self_Value.picRigthWidth)
				{
					result = true;
				}
				else
				{
					return false;
				}
				return result;
			}
			catch (Exception ex)
			{
				PicErrLogFile.picErrorLog.log(5, "MouseMoveCanvas|mouseInDraw|" + ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// Starts placing a new drawing of the given type. It resets the click counter, stores the
		/// type and appends a matching drawing object with no points to selfDrawPicList.
		/// selfDrawMouseDown and selfDrawMouseMove later fill in the points of that last list item,
		/// so this call has to come first. Type 255 clears every drawing instead. Any other type
		/// only records the type and resets the counter.
		/// </summary>
		public void SetDrawSelfPic(int drawType)
		{
			try
			{
				this.self_Value.MouseDownCount = 0;
				this.self_Value.DrawPicType = drawType;
				float leftWidth = (float)this.self_Value.picLeftWidth;
				switch (this.self_Value.DrawPicType)
				{
				// Types 1 to 6 share DrawLinePic and differ only in how the second point is
				// constrained. The drawable width excludes the left margin and picFiveWidth, and
				// the height is pane 1's height.
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				    DrawLinePic drawLinePic = new DrawLinePic(this.self_Value.selfDColor, this.selfDWidth, this.self_Value.DrawPicType, base.ActualWidth - this.self_Value.picFiveWidth - (double)leftWidth, this.self_Value.oneHeight, this.self_Value.picTopHeight, this.self_Value.picLeftWidth, 50.0);
				    this.self_Value.selfDrawPicList.Add(drawLinePic);
				    drawLinePic.SetSelected(false);
				    break;
				// The rectangle drawing is given the full width minus the left margin, without
				// subtracting picFiveWidth.
				case 7:
				    DrawRectPic rec = new DrawRectPic(this.self_Value.selfDColor, this.selfDWidth, this.self_Value.DrawPicType, base.ActualWidth - (double)leftWidth, this.self_Value.oneHeight, this.self_Value.picTopHeight, this.self_Value.picLeftWidth);
				    this.self_Value.selfDrawPicList.Add(rec);
				    break;
				case 8:
				    DrawSinPic sin = new DrawSinPic(this.self_Value.selfDColor, this.selfDWidth, this.self_Value.DrawPicType, base.ActualWidth - this.self_Value.picFiveWidth - (double)leftWidth, this.self_Value.oneHeight, this.self_Value.picTopHeight, this.self_Value.picLeftWidth);
				    this.self_Value.selfDrawPicList.Add(sin);
				    break;
				case 9:
				    DrawArcPic arc = new DrawArcPic(this.self_Value.selfDColor, this.selfDWidth, this.self_Value.DrawPicType, base.ActualWidth - this.self_Value.picFiveWidth - (double)leftWidth, this.self_Value.oneHeight, this.self_Value.picTopHeight, this.self_Value.picLeftWidth);
				    this.self_Value.selfDrawPicList.Add(arc);
				    break;
				case 10:
				    DrawSpeedPic speed = new DrawSpeedPic(this.self_Value.selfDColor, this.selfDWidth, this.self_Value.DrawPicType, base.ActualWidth - this.self_Value.picFiveWidth - (double)leftWidth, this.self_Value.oneHeight, this.self_Value.picTopHeight, this.self_Value.picLeftWidth);
				    this.self_Value.selfDrawPicList.Add(speed);
				    break;
				case 11:
				    DrawGannPic gann = new DrawGannPic(this.self_Value.selfDColor, this.selfDWidth, this.self_Value.DrawPicType, base.ActualWidth - this.self_Value.picFiveWidth - (double)leftWidth, this.self_Value.oneHeight, this.self_Value.picTopHeight, this.self_Value.picLeftWidth);
				    this.self_Value.selfDrawPicList.Add(gann);
				    break;
				case 12:
				    DrawGoldPic gold = new DrawGoldPic(this.self_Value.selfDColor, this.selfDWidth, this.self_Value.DrawPicType, base.ActualWidth - this.self_Value.picFiveWidth - (double)leftWidth, this.self_Value.oneHeight, this.self_Value.picTopHeight, this.self_Value.picLeftWidth);
				    this.self_Value.selfDrawPicList.Add(gold);
				    break;
				case 13:
				    DrawPerPic per = new DrawPerPic(this.self_Value.selfDColor, this.selfDWidth, this.self_Value.DrawPicType, base.ActualWidth - this.self_Value.picFiveWidth - (double)leftWidth, this.self_Value.oneHeight, this.self_Value.picTopHeight, this.self_Value.picLeftWidth);
				    this.self_Value.selfDrawPicList.Add(per);
				    break;
				case 14:
				    DrawPercentPic perc = new DrawPercentPic(this.self_Value.selfDColor, this.selfDWidth, this.self_Value.DrawPicType, base.ActualWidth - this.self_Value.picFiveWidth - (double)leftWidth, this.self_Value.oneHeight, this.self_Value.picTopHeight, this.self_Value.picLeftWidth);
				    this.self_Value.selfDrawPicList.Add(perc);
				    break;
				case 15:
				    DrawCycleLinePic cycle = new DrawCycleLinePic(this.self_Value.selfDColor, this.selfDWidth, this.self_Value.DrawPicType, base.ActualWidth - this.self_Value.picFiveWidth - (double)leftWidth, this.self_Value.oneHeight, this.self_Value.picTopHeight, this.self_Value.picLeftWidth);
				    this.self_Value.selfDrawPicList.Add(cycle);
				    break;
				// The cycle drawing also receives the bar pitch, kPicWidth + kPicGap, which the
				// other drawing types do not get.
				case 16:
				    DrawFeiBonaCyclePic fconaCycle = new DrawFeiBonaCyclePic(this.self_Value.selfDColor, this.selfDWidth, this.self_Value.DrawPicType, base.ActualWidth - this.self_Value.picFiveWidth - (double)leftWidth, this.self_Value.oneHeight, this.self_Value.picTopHeight, this.self_Value.picLeftWidth, this.self_Value.kPicWidth + this.self_Value.kPicGap);
				    this.self_Value.selfDrawPicList.Add(fconaCycle);
				    break;
				// Clears every drawing, leaves drawing mode and repaints at once, because no mouse
				// event may follow to trigger a repaint.
				case 255:
				    this.self_Value.selfDrawPicList.Clear();
				    this.self_Value.DrawPicType = 0;
				    this.InvalidateVisual();
				    break;
				}
			}
			catch (Exception ex)
			{
				PicErrLogFile.picErrorLog.log(5, "MouseMoveCanvas|SetDrawSelfPic|" + ex.ToString());
			}
		}

		/// <summary>
		/// Handles a click while a drawing is being placed, updating the caller's type and counter
		/// through ref. Most types take two clicks. The first sets drawPointF and sets the counter
		/// to 1. The second sets drawPointS, resets the type and counter to 0 and returns true to
		/// signal completion. picDrawType is synced to the type at the end, so it becomes 0 when a
		/// drawing finishes.
		/// </summary>
		public bool selfDrawMouseDown(Point e, ref int DrawPicType, ref int MouseDownCount)
		{
			try
			{
				bool result = false;
				switch (DrawPicType)
				{
				case 1:
				case 2:
				case 3:
				{
					DrawLinePic drawLinePic;
				    if (MouseDownCount == 0)
				    {
				        drawLinePic = (DrawLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        drawLinePic.drawPointF = point;
				        MouseDownCount++;
				    }
				    else
				    {
				        drawLinePic = (DrawLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point2 = default(Point);
				        point2.X = e.X;
				        point2.Y = e.Y;
				        drawLinePic.drawPointS = point2;
				        DrawPicType = 0;
				        MouseDownCount = 0;
				        result = true;
				    }
				    break;
				}
				// Type 4: the second point keeps the first point's Y, so the line is horizontal
				// whatever the click height.
				case 4:
				{
					DrawLinePic drawLinePic;
				    if (MouseDownCount == 0)
				    {
				        drawLinePic = (DrawLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        drawLinePic.drawPointF = point;
				        MouseDownCount++;
				    }
				    else
				    {
				        drawLinePic = (DrawLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point2 = default(Point);
				        point2.X = e.X;
				        point2.Y = drawLinePic.drawPointF.Y;
				        drawLinePic.drawPointS = point2;
				        DrawPicType = 0;
				        MouseDownCount = 0;
				        result = true;
				    }
				    break;
				}
				// Type 5: the second point keeps the first point's X, so the line is vertical.
				case 5:
				{
					DrawLinePic drawLinePic;
				    if (MouseDownCount == 0)
				    {
				        drawLinePic = (DrawLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        drawLinePic.drawPointF = point;
				        MouseDownCount++;
				    }
				    else
				    {
				        drawLinePic = (DrawLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point2 = default(Point);
				        point2.X = drawLinePic.drawPointF.X;
				        point2.Y = e.Y;
				        drawLinePic.drawPointS = point2;
				        DrawPicType = 0;
				        MouseDownCount = 0;
				        result = true;
				    }
				    break;
				}
				// Type 6: the second point's vertical offset equals its horizontal distance, in
				// the direction of the click, giving a 45° line in screen pixels. For example,
				// with a first point at (100,200), a click at (130,220) gives (130,230), and a
				// click at (130,150) gives (130,170).
				case 6:
				{
					DrawLinePic drawLinePic;
				    if (MouseDownCount == 0)
				    {
				        drawLinePic = (DrawLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        drawLinePic.drawPointF = point;
				        MouseDownCount++;
				    }
				    else
				    {
				        drawLinePic = (DrawLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point drawPointF = drawLinePic.drawPointF;
				        Point point2 = default(Point);
				        if (e.Y > drawPointF.Y)
				        {
				            point2.X = e.X;
				            point2.Y = drawPointF.Y + Math.Abs(drawPointF.X - e.X);
				        }
				        else
				        {
				            point2.X = e.X;
				            point2.Y = drawPointF.Y - Math.Abs(drawPointF.X - e.X);
				        }
				        drawLinePic.drawPointS = point2;
				        DrawPicType = 0;
				        MouseDownCount = 0;
				        result = true;
				    }
				    break;
				}
				case 7:
				{
					DrawRectPic rectPic;
				    if (MouseDownCount == 0)
				    {
				        rectPic = (DrawRectPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        rectPic.drawPointF = point;
				        MouseDownCount++;
				    }
				    else
				    {
				        rectPic = (DrawRectPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point2 = default(Point);
				        point2.X = e.X;
				        point2.Y = e.Y;
				        rectPic.drawPointS = point2;
				        DrawPicType = 0;
				        MouseDownCount = 0;
				        result = true;
				    }
				    break;
				}
				case 8:
				{
					DrawSinPic sinPic;
				    if (MouseDownCount == 0)
				    {
				        sinPic = (DrawSinPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        sinPic.drawPointF = point;
				        MouseDownCount++;
				    }
				    else
				    {
				        sinPic = (DrawSinPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point2 = default(Point);
				        point2.X = e.X;
				        point2.Y = e.Y;
				        sinPic.drawPointS = point2;
				        DrawPicType = 0;
				        MouseDownCount = 0;
				        result = true;
				    }
				    break;
				}
				// Type 9 takes three clicks. The first sets drawPointF and marks drawPointS with
				// (-1,-1).
				case 9:
				{
				    if (MouseDownCount == 0)
				    {
				        DrawArcPic drawArcPic = (DrawArcPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        drawArcPic.drawPointF = point;
				        drawArcPic.drawPointS = new Point(-1.0, -1.0);
				        MouseDownCount++;
				    }
				    else if (MouseDownCount == 1)
				    {
				        // The second click sets drawPointS and startPoint to the same point and
				        // raises the counter twice, from 1 to 3. The third click then matches the
				        // count-3 branch.
				        DrawArcPic drawArcPic = (DrawArcPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        drawArcPic.drawPointS = point;
				        MouseDownCount++;
				        point.X = e.X;
				        point.Y = e.Y;
				        drawArcPic.startPoint = point;
				        MouseDownCount++;
				    }
				    else if (MouseDownCount == 3)
				    {
				        // The third click sets sweepPoint and finishes the drawing.
				        DrawArcPic drawArcPic = (DrawArcPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
						drawArcPic.sweepPoint = point;
				        MouseDownCount = 0;
				        DrawPicType = 0;
				        result = true;
				    }
				    break;
				}
				case 10:
				{
					DrawSpeedPic speedPic;
				    if (MouseDownCount == 0)
				    {
				        speedPic = (DrawSpeedPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        speedPic.drawPointF = point;
				        MouseDownCount++;
				    }
				    else
				    {
				        speedPic = (DrawSpeedPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point2 = default(Point);
				        point2.X = e.X;
				        point2.Y = e.Y;
				        speedPic.drawPointS = point2;
				        DrawPicType = 0;
				        MouseDownCount = 0;
				        result = true;
				    }
				    break;
				}
				case 11:
				{
					DrawGannPic gannPic;
				    if (MouseDownCount == 0)
				    {
				        gannPic = (DrawGannPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        gannPic.drawPointF = point;
				        MouseDownCount++;
				    }
				    else
				    {
				        gannPic = (DrawGannPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point2 = default(Point);
				        point2.X = e.X;
				        point2.Y = e.Y;
				        gannPic.drawPointS = point2;
				        DrawPicType = 0;
				        MouseDownCount = 0;
				        result = true;
				    }
				    break;
				}
				case 12:
				{
					DrawGoldPic goldPic;
				    if (MouseDownCount == 0)
				    {
				        goldPic = (DrawGoldPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        goldPic.drawPointF = point;
				        MouseDownCount++;
				    }
				    else
				    {
				        goldPic = (DrawGoldPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point2 = default(Point);
				        point2.X = e.X;
				        point2.Y = e.Y;
				        goldPic.drawPointS = point2;
				        DrawPicType = 0;
				        MouseDownCount = 0;
				        result = true;
				    }
				    break;
				}
				case 13:
				{
					DrawPerPic perPic;
				    if (MouseDownCount == 0)
				    {
				        perPic = (DrawPerPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        perPic.drawPointF = point;
				        MouseDownCount++;
				    }
				    else
				    {
				        perPic = (DrawPerPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point2 = default(Point);
				        point2.X = e.X;
				        point2.Y = e.Y;
				        perPic.drawPointS = point2;
				        DrawPicType = 0;
				        MouseDownCount = 0;
				        result = true;
				    }
				    break;
				}
				case 14:
				{
					DrawPercentPic percPic;
				    if (MouseDownCount == 0)
				    {
				        percPic = (DrawPercentPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        percPic.drawPointF = point;
				        MouseDownCount++;
				    }
				    else
				    {
				        percPic = (DrawPercentPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point2 = default(Point);
				        point2.X = e.X;
				        point2.Y = e.Y;
				        percPic.drawPointS = point2;
				        DrawPicType = 0;
				        MouseDownCount = 0;
				        result = true;
				    }
				    break;
				}
				case 15:
				{
					DrawCycleLinePic cyclePic;
				    if (MouseDownCount == 0)
				    {
				        cyclePic = (DrawCycleLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        cyclePic.drawPointF = point;
				        MouseDownCount++;
				    }
				    else
				    {
				        cyclePic = (DrawCycleLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point2 = default(Point);
				        point2.X = e.X;
				        point2.Y = e.Y;
				        cyclePic.drawPointS = point2;
				        DrawPicType = 0;
				        MouseDownCount = 0;
				        result = true;
				    }
				    break;
				}
				// Type 16 finishes on a single click. It sets drawPointF and the type to 0, and
				// leaves the counter at 0.
				case 16:
				{
					DrawFeiBonaCyclePic fConaCyclePic;
				    if (MouseDownCount == 0)
				    {
				        fConaCyclePic = (DrawFeiBonaCyclePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        fConaCyclePic.drawPointF = point;
				        DrawPicType = 0;
				        result = true;
				    }
				    break;
				}
				}
				// Even when no case matched, picDrawType is overwritten with the current type.
				this.self_Value.picDrawType = DrawPicType;
				return result;
			}
			catch (Exception ex)
			{
				PicErrLogFile.picErrorLog.log(5, "MouseMoveCanvas|selfDrawMouseDown|" + ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// Live preview while a drawing is half placed. When the counter shows the first point is
		/// set, the second point of the last drawing follows the pointer with the same constraint
		/// the finishing click will apply. OnMouseMove also calls this in crosshair mode with a
		/// counter of 0. Then no point changes, but picDrawType is still set to DrawPicType at the
		/// end.
		/// </summary>
		public void selfDrawMouseMove(Point e, int DrawPicType, ref int MouseDownCount)
		{
			try
			{
				switch (DrawPicType)
				{
				case 1:
				case 2:
				case 3:
				{
				    if (MouseDownCount == 1)
				    {
				        DrawLinePic drawLinePic = (DrawLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        drawLinePic.drawPointS = point;
				    }
				    break;
				}
				// The horizontal-line preview also recomputes the line's price on every move
				// through CalYPrice.
				case 4:
				{
					DrawLinePic drawLinePic;
				    if (MouseDownCount == 1)
				    {
				        drawLinePic = (DrawLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = drawLinePic.drawPointF.Y;
				        drawLinePic.drawPointS = point;
				        drawLinePic.CalYPrice(self_Value);
				    }
				    break;
				}
				case 5:
				{
					DrawLinePic drawLinePic;
				    if (MouseDownCount == 1)
				    {
				        drawLinePic = (DrawLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = drawLinePic.drawPointF.X;
				        point.Y = e.Y;
				        drawLinePic.drawPointS = point;
				    }
				    break;
				}
				// Preview of the 45° constraint, mirroring the second click in selfDrawMouseDown.
				case 6:
				{
				    if (MouseDownCount == 1)
				    {
				        DrawLinePic drawLinePic = (DrawLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point drawPointF = drawLinePic.drawPointF;
				        Point point =  default(Point);
				        if (e.Y > drawPointF.Y)
				        {
				            point.X = e.X;
				            point.Y = drawPointF.Y + Math.Abs(drawPointF.X - e.X);
				        }
				        else
				        {
				            point.X = e.X;
				            point.Y = drawPointF.Y - Math.Abs(drawPointF.X - e.X);
				        }
				        drawLinePic.drawPointS = point;
				    }
				    break;
				}
				case 7:
				{
					DrawRectPic rectPic;
					this.self_Value.picDrawType = 2;
				    if (MouseDownCount == 1)
				    {
				        rectPic = (DrawRectPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        rectPic.drawPointS = point;
				    }
				    break;
				}
				case 8:
				{
					DrawSinPic sinPic;
				    if (MouseDownCount == 1)
				    {
				        sinPic = (DrawSinPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        sinPic.drawPointS = point;
				    }
				    break;
				}
				// Type 9 preview. At count 1, drawPointS follows the pointer and the arc points
				// are reset to the (-1,-1) marker. At count 2, startPoint follows. At count 3,
				// sweepPoint follows until the final click.
				case 9:
				{
				    if (MouseDownCount == 1)
				    {
				        DrawArcPic drawArcPic = (DrawArcPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        drawArcPic.drawPointS = point;
				        Point point2 = new Point(-1.0, -1.0);
				        drawArcPic.startPoint = point2;
				        drawArcPic.sweepPoint = point2;
				    }
				    else if (MouseDownCount == 2)
				    {
				        DrawArcPic drawArcPic = (DrawArcPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        drawArcPic.startPoint = point;
				        drawArcPic.sweepPoint = new Point(-1.0, -1.0);
				    }
				    else if (MouseDownCount == 3)
				    {
				        DrawArcPic drawArcPic = (DrawArcPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        drawArcPic.sweepPoint = point;
				    }
				    break;
				}
				case 10:
				{
					DrawSpeedPic speedPic;
				    if (MouseDownCount == 1)
				    {
				        speedPic = (DrawSpeedPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        speedPic.drawPointS = point;
				    }
				    break;
				}
				case 11:
				{
					DrawGannPic gannPic;
				    if (MouseDownCount == 1)
				    {
				        gannPic = (DrawGannPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        gannPic.drawPointS = point;
				    }
				    break;
				}
				case 12:
				{
					DrawGoldPic goldPic;
				    if (MouseDownCount == 1)
				    {
				        goldPic = (DrawGoldPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        goldPic.drawPointS = point;
				    }
				    break;
				}
				case 13:
				{
					DrawPerPic perPic;
				    if (MouseDownCount == 1)
				    {
				        perPic = (DrawPerPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        perPic.drawPointS = point;
				    }
				    break;
				}
				case 14:
				{
					DrawPercentPic percPic;
				    if (MouseDownCount == 1)
				    {
				        percPic = (DrawPercentPic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        percPic.drawPointS = point;
				    }
				    break;
				}
				case 15:
				{
					DrawCycleLinePic cyclePic;
				    if (MouseDownCount == 1)
				    {
				        cyclePic = (DrawCycleLinePic)Enumerable.Last<InPicture>(self_Value.selfDrawPicList);
				        Point point = default(Point);
				        point.X = e.X;
				        point.Y = e.Y;
				        cyclePic.drawPointS = point;
				    }
				    break;
				}
				}
				this.self_Value.picDrawType = DrawPicType;
			}
			catch (Exception ex)
			{
				PicErrLogFile.picErrorLog.log(5, "MouseMoveCanvas|selfDrawMouseMove|" + ex.ToString());
			}
		}

		/// <summary>
		/// Outlines the pane selected by mouseSelectPart with a 2 px red frame along the left
		/// margin. Pane 1 starts at picTopHeight, and panes 2 to 5 start at dividers 0 to 3. Any
		/// other value frames pane 6 from divider 4. That indexing throws, and is logged, when
		/// fewer than five dividers exist.
		/// </summary>
		private void drawSelectLog(DrawingContext dc)
		{
			try
			{
				Pen pen = new Pen();
				pen.Thickness = 2.0;
				pen.Brush = Brushes.Red;
				Rect rect;
				if (self_Value.mouseSelectPart == 1)
				{
					// The frame height is the pane height plus its caption row. WPF's Rect rejects
					// negative sizes, so a non-positive height or margin width falls back to a 1×1
					// rectangle at the pane's top.
					if (this.self_Value.oneHeight + this.self_Value.picPartTxtHeight > 0.0 && this.self_Value.picLeftWidth - 1.0 > 0.0)
					{
						rect = new Rect(1.0, this.self_Value.picTopHeight, this.self_Value.picLeftWidth - 1.0, this.self_Value.oneHeight + this.self_Value.picPartTxtHeight);
					}
					else
					{
						rect = new Rect(1.0, this.self_Value.picTopHeight, 1.0, 1.0);
					}
				}
				else if (this.self_Value.mouseSelectPart == 2)
				{
					if (this.self_Value.twoHeight + this.self_Value.picPartTxtHeight > 0.0 && this.self_Value.picLeftWidth - 1.0 > 0.0)
					{
						rect = new Rect(1.0, this.self_Value.picGapLine[0].GetYValue(), this.self_Value.picLeftWidth - 1.0, this.self_Value.twoHeight + this.self_Value.picPartTxtHeight);
					}
					else
					{
						rect = new Rect(1.0, this.self_Value.picGapLine[0].GetYValue(), 1.0, 1.0);
					}
				}
				else if (this.self_Value.mouseSelectPart == 3)
				{
					if (this.self_Value.threeHeight + this.self_Value.picPartTxtHeight > 0.0 && this.self_Value.picLeftWidth - 1.0 > 0.0)
					{
						rect = new Rect(1.0, this.self_Value.picGapLine[1].GetYValue(), this.self_Value.picLeftWidth - 1.0, this.self_Value.threeHeight + this.self_Value.picPartTxtHeight);
					}
					else
					{
						rect = new Rect(1.0, this.self_Value.picGapLine[1].GetYValue(), 1.0, 1.0);
					}
				}
				else if (this.self_Value.mouseSelectPart == 4)
				{
					if (this.self_Value.fourHeight + this.self_Value.picPartTxtHeight > 0.0 && this.self_Value.picLeftWidth - 1.0 > 0.0)
					{
						rect = new Rect(1.0, this.self_Value.picGapLine[2].GetYValue(), this.self_Value.picLeftWidth - 1.0, this.self_Value.fourHeight + this.self_Value.picPartTxtHeight);
					}
					else
					{
						rect = new Rect(1.0, this.self_Value.picGapLine[2].GetYValue(), 1.0, 1.0);
					}
				}
				else if (this.self_Value.mouseSelectPart == 5)
				{
					if (this.self_Value.fiveHeight + this.self_Value.picPartTxtHeight > 0.0 && this.self_Value.picLeftWidth - 1.0 > 0.0)
					{
						rect = new Rect(1.0, this.self_Value.picGapLine[3].GetYValue(), this.self_Value.picLeftWidth - 1.0, this.self_Value.fiveHeight + this.self_Value.picPartTxtHeight);
					}
					else
					{
						rect = new Rect(1.0, this.self_Value.picGapLine[3].GetYValue(), 1.0, 1.0);
					}
				}
				else if (this.self_Value.sixHeight + this.self_Value.picPartTxtHeight > 0.0 && this.self_Value.picLeftWidth - 1.0 > 0.0)
				{
					rect = new Rect(1.0, this.self_Value.picGapLine[4].GetYValue(), this.self_Value.picLeftWidth - 1.0, this.self_Value.sixHeight + this.self_Value.picPartTxtHeight);
				}
				else
				{
					rect = new Rect(1.0, this.self_Value.picGapLine[4].GetYValue(), 1.0, 1.0);
				}
				dc.DrawRectangle(null, pen, rect);
			}
			catch (Exception ex)
			{
				PicErrLogFile.picErrorLog.log(5, "MouseMoveCanvas|drawSelectLog|" + ex.ToString());
			}
		}

		/// <summary>
		/// Moves the stored point to (-1,-1) and repaints, so the crosshair and labels disappear
		/// when the pointer leaves the chart, as long as the top and left margins are not negative.
		/// Outside crosshair mode the stored point is left unchanged.
		/// </summary>
		public void DrawMouseLeavePicture()
		{
			if (this.self_Value.drawTenCursor)
			{
				this.x = -1.0;
				this.y = -1.0;
				this.InvalidateVisual();
			}
		}

		/// <summary>
		/// Managed copy of the Win32 INPUT record: a type code followed by the event union. Its
		/// field order and sizes must match what SendInput expects, because the calls pass
		/// Marshal.SizeOf of this struct as the record size.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct INPUT
		{
			internal int type;

			internal MouseMoveCanvas.INPUTUNION union;
		}

		/// <summary>
		/// Explicit layout puts both members at offset 0, so they overlap as the C union does. Only
		/// the member that matches INPUT.type is meaningful.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		internal struct INPUTUNION
		{
			[FieldOffset(0)]
			internal MouseMoveCanvas.MOUSEINPUT mouseInput;

			[FieldOffset(0)]
			internal MouseMoveCanvas.KEYBDINPUT keyboardInput;
		}

		/// <summary>
		/// Keyboard event fields in Win32 order. wVk and wScan are 16-bit to match WORD, and
		/// dwExtraInfo is pointer-sized so the layout matches on 32-bit and 64-bit.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct KEYBDINPUT
		{
			internal short wVk;

			internal short wScan;

			internal int dwFlags;

			internal int time;

			internal IntPtr dwExtraInfo;
		}

		/// <summary>
		/// Mouse event fields in Win32 order. dx and dy are relative unless the Absolute flag is
		/// set.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct MOUSEINPUT
		{
			internal int dx;

			internal int dy;

			internal int mouseData;

			internal int dwFlags;

			internal int time;

			internal IntPtr dwExtraInfo;
		}

		/// <summary>
		/// Named bits for MOUSEINPUT.dwFlags. SendMouseMove writes the literal 1, which is Move
		/// here.
		/// </summary>
		[Flags]
		internal enum SendMouseInputFlags
		{
			Move = 1,
			LeftDown = 2,
			LeftUp = 4,
			RightDown = 8,
			RightUp = 16,
			MiddleDown = 32,
			MiddleUp = 64,
			XDown = 128,
			XUp = 256,
			Wheel = 2048,
			Absolute = 32768
		}
	}
}
