/*
 * Supplies the main plotting form's menu and event handlers: two help boxes, an Esc-key flag, a
 * point picker that loads chosen points into the plot arrays, a raw data lister, a resize hook and
 * a helper that pairs plot coordinates for fitting. The picker and the lister both fill a
 * frmPickBox list from the shared GlobalVars coordinate arrays by index. While they work, a
 * stand-by form shows progress and Application.DoEvents keeps the window responsive. The picker's
 * results go into NameCoordToPlot and the X/Y/Z plot arrays, which PlotPoints draws and
 * Package2DcoordinatesForFitting later reads according to the chosen horizontal and vertical axes.
 */
using ZedGraph;

using System;



using System.Drawing;

using System.Resources;


using System.Windows.Forms;


namespace PntBreak2
{
	public partial class frmPntBreak2 : System.Windows.Forms.Form
	{
		
		// ***************
		private void helpToolStripMenuItem1_Click_1(object sender, EventArgs e)
		{
			
			// Builds the input-format help text piece by piece and shows it in one message box;
			// the coordinate limit it states is read from GlobalVars.aMaxAxisValue each time the
			// box is shown.
			string tmpMessage = "PntBreak2 input file format:\n";
			
			tmpMessage += "\n";
			
			tmpMessage += "_ASCII TEXT file.\n";
			
			tmpMessage += "_ONE text line (record) per entity.\n";
			
			tmpMessage += "_COMMA or TAB delimited fields.\n";
			
			tmpMessage += "\n";
			
			tmpMessage += "Point entity:\n";
			
			tmpMessage += "_FIELD1 = point Name.\n";
			
			tmpMessage += "_FIELD2 = point Coordinate for Axis1 (~X).\n";
			
			tmpMessage += "_FIELD3 = point Coordinate for Axis2 (~Y).\n";
			
			tmpMessage += "_FIELD4 = point Coordinate for Axis3 (~Z).\n";
			
			tmpMessage += "\n";
			
			tmpMessage += "Additional fields ignored.\n";
			
			tmpMessage += "\n";
			
			tmpMessage += "ex records:\n";
			
			tmpMessage += "P1,100.0005,200,-123.9, Point named 'P1'\n";
			
			tmpMessage += "Control1,-234.56785,-987.6543,210\n";
			
			tmpMessage += "..... etc.....\n";
			
			tmpMessage += "\n";
			
			tmpMessage += "Coordinate values should be within +- ~ " + GlobalVars.aMaxAxisValue.ToString() + ", else functions may fail.\n";

			tmpMessage += "User external files not allowed when this app is a Trilogy instance.";
			
			MessageBox.Show(tmpMessage);
		}
		
		/// <summary>
		/// Records Esc as the string "ESC" in the shared GlobalVars.aPressedKey for other code to
		/// poll; any other key leaves that value unchanged.
		/// </summary>
		void chart1_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Esc key pressed
			if (e.KeyCode == Keys.Escape)
			{
				//Key is escape key
				GlobalVars.aPressedKey = "ESC";
			}

			// Pumps pending window messages so the key press takes effect promptly, even while
			// long loops elsewhere are running their own DoEvents calls.
			Application.DoEvents();
		}
		
		private void installHardKeyToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			
			string tmpMessage = "PntBreak2 HardKey Install steps:\n";
			
			tmpMessage += "\n";
			
			tmpMessage += "  If the Trilogy metrology software is installed,\n";
			
			tmpMessage += "  Connect HardKey to computer & Re-Start PntBreak2.\n";
			
			tmpMessage += "\n";
			
			tmpMessage += "  If employing PntBreak2 as 'stand-alone' application,\n";
			
			tmpMessage += "  Close PntBreak2 & Run HardKey Install application:\n";
			
			// BaseDirectory is the application folder and normally ends with a path separator, so
			// appending Install.exe yields the full installer path shown to the user.
			string tmpDir = AppDomain.CurrentDomain.BaseDirectory;
			
			tmpMessage += "  " + tmpDir + "Install.exe";
			MessageBox.Show(tmpMessage);
		}
		
		/// <summary>
		/// Lets the user pick points by list index, copies the picked names and coordinates into
		/// the plot arrays, and redraws. PlotPoints runs after the dialog whatever its result, so
		/// on Cancel or an empty pick it draws whatever the plot arrays already held.
		/// </summary>
		private void ShowPoints_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			
			
			//stand-by; wait a moment or two
			PntBreak2.frmStandBy frmStandBy2 = new PntBreak2.frmStandBy();
			// Places the stand-by window 10 pixels right of and below the active form, which
			// therefore has to exist when this handler runs.
			frmStandBy2.Top = Form.ActiveForm.Top + 10;
			frmStandBy2.Left = Form.ActiveForm.Left + 10;
			frmStandBy2.Show();
			
			PickBox.frmPickBox frmPickBox1 = new PickBox.frmPickBox();
			
			frmPickBox1.lblPrompt.Text = "StandBy ....populating";
			
			// The X array's length sets the record count; NameCoord is read with the same index,
			// so the name array must be at least that long.
			int tmpUpper = GlobalVars.XrawCoord.GetLength(0);
			
			frmPickBox1.PickedListBoxRecord = new string[0];
			
			frmPickBox1.ListBoxRecord = new string[0];
			
			Array.Resize(ref frmPickBox1.ListBoxRecord, tmpUpper);
			
			Cursor.Current = Cursors.WaitCursor;
			
			
			double tmpPercent = 0;
			
			frmPickBox1.listBox1.BeginUpdate();
			
			frmPickBox1.btnLoad50K.Enabled = true;
			
			
			string tmpIndex = "";
			
			for (int tmpCoordIdx = 0; tmpCoordIdx <= (tmpUpper - 1); tmpCoordIdx++)
			{
				
				
				tmpIndex = Convert.ToString(tmpCoordIdx);
				
				
				// Each record is the array index, a comma, two spaces and the name, for example 7,
				// P1; the pick parser below reads this index back.
				frmPickBox1.ListBoxRecord[tmpCoordIdx] = tmpIndex 
				+ ",  " + GlobalVars.NameCoord[tmpCoordIdx];

				//update progress; display to stand-by
				tmpPercent = (tmpCoordIdx / Convert.ToDouble(tmpUpper + 1)) * 100;
				// Progress divides by the count plus one, so with 4 points the last pass shows 3 /
				// 5 = 60 %, and the display never reaches 100 %.
				frmStandBy2.theStdBy_Message.Text = "Stand-By; " + tmpPercent.ToString("##0") + " % complete";
				Application.DoEvents();
				
			}
			
			frmPickBox1.listBox1.EndUpdate();
			
			
			//close standby window
			frmStandBy2.Visible = false;

			
			Cursor.Current = Cursors.Default;
			
			frmPickBox1.lblPrompt.Text = "Select Points to Display:\n";
			
			frmPickBox1.lblPrompt.Text += "\n";
			
			frmPickBox1.lblPrompt.Text += "  {hold [Ctrl] for multiple select/de-select}";
			
			
			
			// The plot arrays are only replaced on OK; PickedListBoxRecord holds whatever the pick
			// form returned.
			if (frmPickBox1.ShowDialog(this) == DialogResult.OK)
			{
				//user pressed btnOK on frmPickBox
				
				
				int tmpPickCount = frmPickBox1.PickedListBoxRecord.GetLength(0);
				
				
				if (tmpPickCount > 0)
				{
					//user selected at least one item to plot
					
					
					Cursor.Current = Cursors.WaitCursor;
					
					
					string tmpMessage = "";
					
					//clear prevoiusly plotted items (except axes)
					for (int tmpItem = 0; tmpItem <= chart1.GraphPane.CurveList.Count - 1; tmpItem++)
					{
						// Empties the data of every curve except ScatterPoints while leaving the
						// curve objects in the list, so they can be filled again later.
						if (chart1.GraphPane.CurveList[tmpItem] != ScatterPoints)
						{
							chart1.GraphPane.CurveList[tmpItem].Clear();
						}

					}

					chart1.Refresh();
					
					//clear max/min array
					Array.Resize(ref GlobalVars.CurvePtX, 0);

					Array.Resize(ref GlobalVars.CurvePtY, 0);

					// Resets the stored curve points and hides every curve before the scatter
					// points themselves are cleared in the next loop.
					GlobalMethods.SetAllCurvesShowToFALSE();
					
					Application.DoEvents();
					
					
					for (int tmpItem = 0; tmpItem <= chart1.GraphPane.CurveList.Count - 1; tmpItem++)
					{
						if (chart1.GraphPane.CurveList[tmpItem] == ScatterPoints)
						{
							chart1.GraphPane.CurveList[tmpItem].Clear();
						}

					}

					chart1.Refresh();
					
					// The plot arrays are resized to the number of picks before filling, so the
					// index tmpKept always stays within bounds.
					Array.Resize(ref NameCoordToPlot, tmpPickCount);
					
					Array.Resize(ref XrawCoordToPlot, tmpPickCount);
					
					Array.Resize(ref YrawCoordToPlot, tmpPickCount);
					
					Array.Resize(ref ZrawCoordToPlot, tmpPickCount);
					
					
					tmpPercent = 0;
					
					frmStandBy2.theStdBy_Message.Text = "Stand-By";
					
					frmStandBy2.Visible = true;
					
					
					string[] tmpArray;
					
					int tmpKept = 0;
					
					int tmpSplitOne = 0;
					
					string tmpLine = "";
					
					int tmpBadOnes = 0;
					
					int tmpPointIdx = 0;
					
					
					
					for (int tmpIdx = 0; tmpIdx <= tmpPickCount - 1; tmpIdx++)
					{
						
						//update progress; display to stand-by
						tmpPercent = (tmpIdx / Convert.ToDouble(tmpPickCount + 1)) * 100;
						frmStandBy2.theStdBy_Message.Text = "Stand-By; " + tmpPercent.ToString("##0") + " % complete";
						Application.DoEvents();
						
						//each picked element is formatted; number,NAME
						tmpLine = frmPickBox1.PickedListBoxRecord[tmpIdx].Trim();
						
						// Splitting on commas gives the index and the name; a name that itself
						// contains a comma produces more than two fields, and that record is
						// counted bad.
						tmpArray = tmpLine.Split(Convert.ToChar(","));
						
						
						try
						{
							// This conversion throws on non-numeric text, and the lookups below
							// throw on an index outside the arrays; either case lands in the catch
							// and counts as bad.
							tmpPointIdx = Convert.ToInt32(tmpArray[0]);
							
							//tmpArray(0) should be 'index' to proper element...
							
							if (tmpArray.GetUpperBound(0) == 1)
							{
								
								NameCoordToPlot[tmpKept] = GlobalVars.NameCoord[tmpPointIdx];
								
								XrawCoordToPlot[tmpKept] = GlobalVars.XrawCoord[tmpPointIdx];
								
								YrawCoordToPlot[tmpKept] = GlobalVars.YrawCoord[tmpPointIdx];
								
								ZrawCoordToPlot[tmpKept] = GlobalVars.ZrawCoord[tmpPointIdx];
								
								// tmpKept only advances on a good record. Slots past it, in
								// arrays sized to tmpPickCount, keep their default values: a null
								// name and zero coordinates.
								tmpKept++;
								
							}
							else
							{
								tmpBadOnes++;
							}
							
							// Counts records whose index parsed and whose lookups did not throw,
							// including those the field-count test rejected; with no bad records
							// it equals the pick count.
							tmpSplitOne++;
							
						}
						catch
						{
							tmpBadOnes++;
						}
						
					}
					
					//close stand-by window; loading complete
					frmStandBy2.Close();
					
					// Any bad record replaces the count message with a warning, so the found-count
					// is only reported when every pick succeeded.
					if (tmpBadOnes > 0)
					{
						tmpMessage = "\n" + "Exceptions encoutered while determining Find;\n" + "Points Displayed may not be complete or in error:\n" + "\n";
						
					}
					else
					{
						tmpMessage = "\n" + Convert.ToString(tmpSplitOne) + " of " + Convert.ToString(frmPickBox1.PickedListBoxRecord.GetLength(0)) + " ITEMs found for Display:\n";
					}
					
					
					Cursor.Current = Cursors.Default;
					
					MessageBox.Show(tmpMessage, "PntBreak2; Points to display:");
					
				}
				else
				{
					
					Cursor.Current = Cursors.Default;
					
					MessageBox.Show("Nothing Selected; Display Points procedure terminated.");
				}
				
			}

			//stand-by close
			if ( ! frmStandBy2.IsDisposed)
			{
				
				// The earlier Close after loading disposes the stand-by form only on the
				// OK-with-picks path; here it closes the form that the Cancel and empty-pick paths
				// merely hid.
				frmStandBy2.Close();
			}

			
			//shut-down & release form frmPickBox
			frmPickBox1.Dispose();
			
			// The record arrays are fields of the pick form object, so they can still be reset
			// after Dispose.
			frmPickBox1.PickedListBoxRecord = new string[0];
			
			frmPickBox1.ListBoxRecord = new string[0];
			
			//plot points
			PlotPoints(NameCoordToPlot, XrawCoordToPlot, YrawCoordToPlot, ZrawCoordToPlot);

			// Resets any zoom on the pane to full scale so the newly plotted points come into
			// view.
			chart1.RestoreScale(chart1.GraphPane);
		}
		
		/// <summary>
		/// Lists every point with its coordinates in the pick dialog for viewing; nothing the user
		/// selects there is used.
		/// </summary>
		private void listALLdata_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			
			//stand-by; wait a moment or two
			PntBreak2.frmStandBy frmStandBy2 = new PntBreak2.frmStandBy();
			frmStandBy2.Top = Form.ActiveForm.Top + 10;
			frmStandBy2.Left = Form.ActiveForm.Left + 10;
			frmStandBy2.Show();
			Application.DoEvents();
			
			
			PickBox.frmPickBox frmPickBox1 = new PickBox.frmPickBox();
			
			int tmpUpper = GlobalVars.XrawCoord.GetLength(0);
			
			frmPickBox1.PickedListBoxRecord = new string[0];
			
			frmPickBox1.ListBoxRecord = new string[0];
			
			Array.Resize(ref frmPickBox1.ListBoxRecord, tmpUpper);
			
			Cursor.Current = Cursors.WaitCursor;
			
			// Takes the larger of the horizontal and vertical decimal counts, so 3 and 5 give 5
			// and neither axis is shown with fewer digits than configured.
			int tmpDpoints = GlobalVars.Hdecimal;
			
			if (GlobalVars.Vdecimal > tmpDpoints)
			{
				tmpDpoints = GlobalVars.Vdecimal;
			}

			string tmpDecFormat = "";
			
			// genDecimalFormat turns the digit count into a numeric format string that is applied
			// to all three coordinates.
			genDecimalFormat(tmpDpoints, out tmpDecFormat);
			
			double tmpPercent = 0;
			
			frmPickBox1.listBox1.BeginUpdate();
			
			frmPickBox1.btnLoad50K.Enabled = true;
			
			
			string tmpIndex = "";
			
			for (int tmpCoordIdx = 0; tmpCoordIdx <= (tmpUpper - 1); tmpCoordIdx++)
			{
				
				
				tmpIndex = Convert.ToString(tmpCoordIdx).Trim();
				
				// Each line reads index, colon, two spaces and name, then X, Y and Z, each
				// preceded by a comma and a space.
				frmPickBox1.ListBoxRecord[tmpCoordIdx] = tmpIndex + ":  " + GlobalVars.NameCoord[tmpCoordIdx] 
				+ ", " + GlobalVars.XrawCoord[tmpCoordIdx].ToString(tmpDecFormat) + ", " + GlobalVars.YrawCoord[tmpCoordIdx].ToString(tmpDecFormat) + ", " + GlobalVars.ZrawCoord[tmpCoordIdx].ToString(tmpDecFormat);
				
				//update progress; display to stand-by
				tmpPercent = (tmpCoordIdx / Convert.ToDouble(tmpUpper + 1)) * 100;
				frmStandBy2.theStdBy_Message.Text = "Stand-By; " + tmpPercent.ToString("##0") + " % complete";
				Application.DoEvents();
			}
			
			frmPickBox1.listBox1.EndUpdate();
			
			Cursor.Current = Cursors.Default;
			
			//close stand-by window
			frmStandBy2.Close();
			
			frmPickBox1.lblPrompt.Text = "raw data listed:";
			
			
			// The pick form is disposed however the user closes it.
			if (frmPickBox1.ShowDialog(this) == DialogResult.OK)
			{

				//shut-down & release form frmPickBox
				frmPickBox1.Dispose();
				
				frmPickBox1.PickedListBoxRecord = new string[0];
				
				frmPickBox1.ListBoxRecord = new string[0];
				
				
			}
			else
			{
				frmPickBox1.Dispose();
			}
			
		}
		
		
		/// <summary>
		/// Keeps the axes sized alike on resize, but only while GlobalVars.DoingWhiskers is set.
		/// </summary>
		private void frmPntBreak2_Resize(object sender, System.EventArgs e)
		{
			//determine whiskers Length parameters
			if (GlobalVars.DoingWhiskers)
			{
				SetAxesSizeSame();
			}
			
		}
		
		private void frmPntBreak2_Move(object sender, System.EventArgs e)
		{
			
		}
		
		private void Sine_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Chooses the horizontal and vertical arrays for a best fit from the axis codes 1, 2 and
		/// 3, meaning X, Y and Z; for example HAxisPlot 2 with VAxisPlot 3 gives FitX =
		/// YrawCoordToPlot and FitY = ZrawCoordToPlot. The outputs then refer to the same arrays as
		/// the plot fields, so a change through one shows in the other. For any other code pair the
		/// zero-filled arrays, sized to NameCoordToPlot, are returned.
		/// </summary>
		private void Package2DcoordinatesForFitting(out double[] FitX, out double[] FitY)
		{
			
			
			//package coordinate pairs for best-fit method
			FitX = new double[0];
			
			Array.Resize(ref FitX, NameCoordToPlot.GetLength(0));
			
			
			FitY = new double[0];
			
			Array.Resize(ref FitY, NameCoordToPlot.GetLength(0));
			
			
			if (GlobalVars.HAxisPlot == 1 && GlobalVars.VAxisPlot == 1)
			{
				//X vs X
				FitX = XrawCoordToPlot;
				
				FitY = XrawCoordToPlot;
			}
			else if (GlobalVars.HAxisPlot == 1 && GlobalVars.VAxisPlot == 2)
			{
				//X vs Y
				FitX = XrawCoordToPlot;
				
				FitY = YrawCoordToPlot;
			}
			else if (GlobalVars.HAxisPlot == 1 && GlobalVars.VAxisPlot == 3)
			{
				//X vs Z
				FitX = XrawCoordToPlot;
				
				FitY = ZrawCoordToPlot;
			}
			else if (GlobalVars.HAxisPlot == 2 && GlobalVars.VAxisPlot == 1)
			{
				//Y vs X
				FitX = YrawCoordToPlot;
				
				FitY = XrawCoordToPlot;
			}
			else if (GlobalVars.HAxisPlot == 2 && GlobalVars.VAxisPlot == 2)
			{
				//Y vs Y
				FitX = YrawCoordToPlot;
				
				FitY = YrawCoordToPlot;
			}
			else if (GlobalVars.HAxisPlot == 2 && GlobalVars.VAxisPlot == 3)
			{
				//Y vs Z
				FitX = YrawCoordToPlot;
				
				FitY = ZrawCoordToPlot;
			}
			else if (GlobalVars.HAxisPlot == 3 && GlobalVars.VAxisPlot == 1)
			{
				//Z vs X
				FitX = ZrawCoordToPlot;
				
				FitY = XrawCoordToPlot;
			}
			else if (GlobalVars.HAxisPlot == 3 && GlobalVars.VAxisPlot == 2)
			{
				//Z vs Y
				FitX = ZrawCoordToPlot;
				
				FitY = YrawCoordToPlot;
			}
			else if (GlobalVars.HAxisPlot == 3 && GlobalVars.VAxisPlot == 3)
			{
				//Z vs Z
				FitX = ZrawCoordToPlot;
				
				FitY = ZrawCoordToPlot;
			}
			
		}
		
		private void menuStrip1_ItemClicked(System.Object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			
		}
	}
	
}
