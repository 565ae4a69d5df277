using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AC_MiddleTierPublic;
using BrireZo;
using TORVATIA.D3DControls;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace AC_DisplayControl
{
    /// <summary>
    /// Eye-diagram trace: every segment of NumEyePlottingPoints samples is drawn over the same X
    /// positions, so segments overlay each other to form the eye.
    /// </summary>
    class TimeEyeDiagramDrawingTrace : FrequencyBasedDrawingTrace
    {
        /// <summary>
        /// The member to keep the color table of 256 colors
        /// </summary>
        private List<int> ColorTable = new List<int>();

        /// <summary>
        /// The color table is built once per instance; it is indexed by byte level, so it must hold
        /// exactly 256 entries.
        /// </summary>
        public TimeEyeDiagramDrawingTrace(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn)
            : base(scaling, dataEnum, color, isOn)
        {
            this.BuildColorTable();
        }

        /// <summary>
        /// Build the color table of 256 colors to use for each data point amplitude level 
        /// </summary>
        private void BuildColorTable()
        {
            // Inclusive bound gives 256 entries, indices 0 to 255, one for every possible byte
            // value.
            for (int i = 0; i <= 255; i++)
            {
                //call the method to determine the color 
                ColorTable.Add(LevelToColor(i, 255));
            }
        }

        /// <summary>
        /// Return the RGB value from the number passed.
        /// </summary>
        /// <param name="dataIn"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private int LevelToColor(int dataIn, int max)
        {
            //RGB Form 
            int[,] colorMap = { {0, 0, 1}, {0, 1, 0}, {1, 1, 0}, {1, 0, 0} };

            // Maps a level onto a blue, green, yellow, red ramp; each of the three segments spans
            // one third of max.
            float ratio = (float)dataIn / max;
            int i1, i2;
            float fract = 0;
            if (ratio <= 0)
            {
                // At or below zero both ends are blue and fract stays 0, so the result is pure
                // blue.
                i1 = i2 = 0;
            }
            else if (ratio >= 1)
            {
                // At or above max both ends are red, giving pure red without indexing past the
                // map.
                i1 = i2 = 3;
            }
            else
            {
                // Scales the ratio to the three gaps between four map entries. Example: level 128
                // of 255 gives 0.502 * 3 = 1.506, so i1 = 1 (green), i2 = 2 (yellow), fract =
                // 0.506.
                ratio *= (4 - 1);
                i1 = (int)System.Math.Floor(ratio);
                i2 = i1 + 1;
                fract = ratio - i1;
            }
            // Linear blend between the two neighbouring map colors; each channel result stays
            // within 0 to 1.
            float rResult = ((colorMap[i2, 0] - colorMap[i1, 0]) * fract) + colorMap[i1, 0];
            float gResult = ((colorMap[i2, 1] - colorMap[i1, 1]) * fract) + colorMap[i1, 1];
            float bResult = ((colorMap[i2, 2] - colorMap[i1, 2]) * fract) + colorMap[i1, 2];

            // Alpha 100 makes points partly transparent, so dense overlapping segments build up
            // visibly.
            return Color.FromArgb(100, (int)(rResult * 255), (int)(gResult * 255), (int)(bResult * 255)).ToArgb();


        }
        /// <summary>
        /// Update the display of the the eye diagram data
        /// </summary>
        /// <param name="hostTrace"></param>
        protected override void DrawRealTrace(Trace hostTrace)
        {
            // The whole update runs while holding the final-data object lock, so data producers
            // that also lock on it cannot change the list mid-draw.
            IRenderingSources rc = hostTrace.RenderingResources;

            IFinalData finalData = this.GetFinalData(hostTrace);

            //lock the trace data 
            lock (finalData)
            {
                try
                {
                    //get the Number of Eye Plotting points from the controller and assign it to the member
                    this.NumberOfPoint = hostTrace.NumEyePlottingPoints;
                    //check to see if the number of point changed or the display size was changed
                    //if yes then re-build the point list
                    try
                    {
                        // A changed point count needs both new X positions and a reconfigured
                        // vertex buffer; a size change only needs new X positions.
                        if (this.LastNumPoint != this.NumberOfPoint)
                        {
                            // A false result means the point count is zero or negative; the frame
                            // is skipped and LastNumPoint is left unchanged, so the rebuild is
                            // tried again on the next draw.
                            if (!this.BuildFrequencyList(hostTrace))
                            {
                                return;
                            }

                            this.ConfigVectorBuffer();

                        } //end if 
                        if (this.IsSizeChanged)
                        {
                            if (!this.BuildFrequencyList(hostTrace))
                            {
                                return;
                            }

                            // The flag is cleared only after a successful rebuild so a failed
                            // rebuild is retried.
                            this.IsSizeChanged = false;
                        } //end if
                        //(Changed to Number of Divisions) The X-axis has been maximized or normalized, the Unswept Time Segment makes
                        //the change in the number of bins in the X- axis, to deal with the change
                        //we call BuildFrequency, BuildVectorBuffer.
                        if (this.IsXAxisChanged)
                        {
                            if (!this.BuildFrequencyList(hostTrace))
                            {
                                return;
                            }
                            this.ConfigVectorBuffer();
                            this.IsXAxisChanged = false;
                        }

                    }
                    catch (Exception ex)
                    {
                        // Rebuild errors are only logged here; drawing goes on with whatever point
                        // list and buffer are already in place.
                        ManagedEventLog.Instance.WriteInfoToCajaNueva("Temporary index out of range in FrequencyBasedDrawing class" + ex.Message);
                    } //end if

                    //get the list data from the final data object
                    List<float> traceData = finalData[this.finalDataEnum];

                    //Setup the D3d device first
                    ConfigD3dDrawingSurface(rc);

                    //check to see if the list is empty then display nothing
                    bool noData = true;
                    // Only the count decides noData; UpdateVectorBufferFull itself treats a single
                    // sample as no data as well.
                    if (traceData.Count > 0)
                    {
                        noData = false;
                    } //end if

                    // draw the trace
                    this.UpdateVectorBufferFull(hostTrace, traceData, noData, traceData.Count);
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    // An out-of-range index means the data and the point layout disagree; setting
                    // IsXAxisChanged forces a full rebuild next frame, and the cursor is not drawn
                    // this frame.
                    System.Diagnostics.Trace.WriteLine(string.Format("#11 {0}", ex.Message));
                    //rebuild the point list on the next draw
                    this.IsXAxisChanged = true;
                    return;
                }

                //turn the flag off for indicating last draw done
                LastNumPoint = this.NumberOfPoint;

                //draw the cursors
                this.DrawCursor(hostTrace);
            }//end lock

        } //end RealUpdateDisplay


        /// <summary>
        /// Build a list of frequency point
        /// </summary>
        protected override bool BuildFrequencyList(Trace hostTrace)
        {
            // X positions spread the plotting points evenly across the grid width with no gaps
            // between divisions.
            IRenderingSources rc = hostTrace.RenderingResources;
            //find the display area
            Rectangle rect = rc.RectCalculator.GetGridDrawRectangle(rc.D3dDevice, hostTrace.IsDualAxisDisplay);
            //find how many point for each
            this.xAxisPointList.Clear();
            int plotPointCount = hostTrace.NumEyePlottingPoints;
            // Dividing by a double keeps the division in floating point.
            double denom = (double)hostTrace.NumEyePlottingPoints; // cast to double otherwise sometimes it will throw overflow exception
            if (denom <= 0)
            {
                return false;
            }
            // Example: width 800 with 400 points gives res 2.0, so point i sits at 2i + 1 pixels.
            double res = (rect.Width / denom);

            //Because TimeEyeDiagramDrawingTrace only deals with the real data then we do not need the gap between the divisions
            for (int i = 0; i < plotPointCount; i++)
            {
                float screenx = (float)(i * res);
                this.xAxisPointList.Add(new FreqPointList(i,screenx + 1, i));
            }

            //Set the default location of cursor on the screen,it should be in the middle of the screen
            //Once the user does maximize or normalize X-axis, the cursor should be in the middle of the screen, too.
            singlePointScreenX = (rect.Width / 2) + 80f;

            // singlePointScreenX is the grid-width midpoint plus 80 pixels, the same 80 offset
            // DrawCursor adds.
            return true;
        }

        /// <summary>
        /// Set the color of each vertex
        /// </summary>
        /// <param name="hostTrace"></param>
        /// <param name="vertIndex"></param>
        /// <param name="dataIndex"></param>
        protected virtual void SetVertexColor(Trace hostTrace, int vertIndex, int dataIndex)
        {
            // Failed points are drawn pure opaque red; passing points and untested traces take the
            // level color from ByteValues.
            if (hostTrace.LimitLineController.LimitCollection.IsTesting)
            {
                //check the signaling format
                //for NONE, paint the red dots when it's failed the limit test, simply.
                if (hostTrace.SignalingFormat == MTEnum.SignalingFormat.NONE)
                {
                    // dataIndex is the index of the sample in the whole trace, so the result
                    // arrays must be at least as long as the trace data.
                    if (hostTrace.LimitLineController.LimitCollection.EyeLimitResultUpper[dataIndex] ||
                        hostTrace.LimitLineController.LimitCollection.EyeLimitResultLower[dataIndex] ||
                        hostTrace.LimitLineController.LimitCollection.EyeLimitResultPolygon[dataIndex])
                    {
                        verts[vertIndex].Color = Color.FromArgb(255, 0, 0).ToArgb();
                    }
                    else
                    {
                        verts[vertIndex].Color = this.ColorTable[hostTrace.TraceData.ByteValues[dataIndex]];
                    } //end if
                }
                else if (hostTrace.SignalingFormat == MTEnum.SignalingFormat.PAM_4)
                {
                    //PAM4 limit line
                    //For PAM4, you need to check the result from PAM4 collection object
                    if (hostTrace.LimitLineController.LimitCollection.EyeLimitResultUpper[dataIndex] ||
                        hostTrace.LimitLineController.LimitCollection.EyeLimitResultLower[dataIndex] ||
                        hostTrace.LimitLineController.LimitCollection.Pam4EyeLimitResultPolygon[MTEnum.LimitTestType.TOP_AND_BOTTOM_EYE_POLYGON_RESULT].ElementAt<bool>(dataIndex) ||
                        hostTrace.LimitLineController.LimitCollection.Pam4EyeLimitResultPolygon[MTEnum.LimitTestType.CENTER_EYE_POLYGON_RESULT].ElementAt<bool>(dataIndex) ||
                        hostTrace.LimitLineController.LimitCollection.Pam4EyeLimitResultPolygon[MTEnum.LimitTestType.CROSSING_EYE_POLYGON_RESULT].ElementAt<bool>(dataIndex) )
                    {
                        verts[vertIndex].Color = Color.FromArgb(255, 0, 0).ToArgb();
                    }
                    else
                    {
                        verts[vertIndex].Color = this.ColorTable[hostTrace.TraceData.ByteValues[dataIndex]];
                    } //end if
                } //end if
            }
            else
            {
                // ByteValues are used as indices into the 256-entry color table, so each must be
                // in 0 to 255.
                verts[vertIndex].Color = this.ColorTable[hostTrace.TraceData.ByteValues[dataIndex]];
            } //end if
        }//end SetVertexColor()

        /// <summary>
        /// Update the vertex with the data
        /// </summary>
        /// <param name="traceData"></param>
        /// <param name="noData"></param>
        /// <param name="traceDataCount">The trace data count passed must be a multiple of the number of allowed points</param>
        private void UpdateVectorBufferFull(Trace hostTrace, List<float> traceData, bool noData, int traceDataCount)
        {
            // Every exception in here is swallowed, so a failure only means this frame is partly
            // drawn or not drawn at all.
            try
            {
                float fAmplitude = 0;
                float fScreen = 0;

                // Each pass of the outer loop refills the same vertices, the first
                // NumEyePlottingPoints of them, and draws them at once, one draw per segment. A
                // trailing partial segment would read past the end of the data, and the catch
                // below silently ends the frame.
                if (traceData.Count > 1)
                {
                    //The X-axis points are based on the NumberOfPoints property
                    // Therefore the number of points in the VectorBuffer is equal to the number of points in the 
                    // traceData list times the number of PlottingPoints slider in the test setup dialog box.
                    // We must verify that the traceData count is a multiple of NumEyePlottingPoints, the current 
                    // resolution setting in the test setup dialog box. 

                    //The trace data list is basically a byte of data for the amplitude and the clock reference
                    for (int segmentDataCount = 0; segmentDataCount < traceDataCount; segmentDataCount += hostTrace.NumEyePlottingPoints)
                    {
                        for (int pixelXaxis = 0; pixelXaxis < hostTrace.NumEyePlottingPoints; pixelXaxis++)
                        {
                            fScreen = this.xAxisPointList[pixelXaxis].screenX;
                            fAmplitude = (float)traceData[segmentDataCount + pixelXaxis];

                            //Make all points which are NaN equal to zero
                            if (float.IsNaN(fAmplitude))
                            {
                                // NaN samples are drawn at amplitude 0 rather than being left out,
                                // so the line strip stays continuous.
                                fAmplitude = 0f;
                            } //end if (traceDataCount)
                            //call the method to set the color each vertex - the method will update the vertex if the color different
                            this.SetVertexColor(hostTrace, pixelXaxis, segmentDataCount + pixelXaxis);

                            //update both amplitude and screenX properties of a vertex
                            this.verts[pixelXaxis].Position = new Vector3(fScreen, fAmplitude, 1.0f);
                        } //end for - loop through the NumEyePlottingPointsSetting

                        //draw the vector buffer
                        this.DrawVectorBuffer(hostTrace.RenderingResources, hostTrace);
                    } //end for - loop through the each segment in the trace buffer
                }
                else
                {
                    //There is no data - the first time thru
                    //add the trace color to each vertex

                    for (int pixelXaxis = 0; pixelXaxis < hostTrace.NumEyePlottingPoints; pixelXaxis++)
                    {
                        //get the screen x
                        fScreen = this.xAxisPointList[pixelXaxis].screenX;
                        // With no data a flat line at zero is drawn in the plain trace color.
                        fAmplitude = 0;

                        //set the color
                        this.verts[pixelXaxis].Color = this.TraceColor.ToArgb();
                        this.verts[pixelXaxis].Position = new Vector3(fScreen, fAmplitude, 1.0f);
                    }//end for

                    //draw the vector buffer
                    this.DrawVectorBuffer(hostTrace.RenderingResources, hostTrace);

                } //end if

            }
            catch
            {
            } //end try/catch block


        } //end UpdateVectorBufferFull

        /// <summary>
        /// Draw the vertex buffer
        /// </summary>
        protected override void DrawVectorBuffer(IRenderingSources rc, Trace hostTrace)
        {
            //resume the vertex format
            rc.D3dDevice.VertexFormat = CustomVertex.PositionColored.Format;

            // Rendering takes the first vertex count from the vertex array length, not from
            // NumberOfPoint; both are assumed to match after ConfigVectorBuffer.
            if ((NumberOfPoint > 1))
            {
                // Thickness 0 draws a single untransformed line strip; any other value draws
                // several screen-space copies shifted by small offsets.
                if (hostTrace.TraceThickness == 0)
                {
                    //Draw the buffer out as a list of lines
                    rc.D3dDevice.DrawUserPrimitives(PrimitiveType.LineStrip, this.verts.Length - 1, this.verts);
                }
                else //TRACE_THICKNESS > 0 and channel (see frequency based drawing trace)
                {
                    // Screen-space vertices are cached and rebuilt only when the vertex count
                    // changes.
                    Device device = rc.D3dDevice;

                    // redefine the buffer only if the length of data has changed
                    if ((traceVertexlist == null) || (traceVertexlist.Length != this.verts.Length))
                    {
                        // new vertex buffer and color list from normal trace verts
                        traceVertexlist = new CustomVertex.TransformedColored[this.verts.Length];
                        // The managed pool lets the buffer survive a device reset without being
                        // rebuilt.
                        traceVertexBuffer = new VertexBuffer(typeof(CustomVertex.TransformedColored), traceVertexlist.Length, device, Usage.WriteOnly | Usage.SoftwareProcessing, VertexFormats.Transformed | VertexFormats.Diffuse, Pool.Managed);
                    }

                    
                    //Get
                    Rectangle screenRect = rc.RectCalculator.GetTraceDrawReferenceRectangle(hostTrace.IsDualAxisDisplay);


                    // Number of offset passes grows with division height and thickness. Example:
                    // height 500, 10 divisions, thickness 3 gives 1 + 50 * 0.1 = 6 passes. The
                    // height / division step is integer division.
                    float midPoint = 1 + ((screenRect.Height / hostTrace.NumberOfDivision) * (hostTrace.TraceThickness / 30.0f));
                    float offset1 = 0;
                    float diffY = 0;
                    float offsetX = 0, offset2 = 0;
                    float diffX = 0;
                    float TraceThickness_X = 0;

                    // Pass 1 uses zero offset; odd passes then step 0.5 down and left, even passes
                    // step 0.3 up and left, so the copies fan out around the original line.
                    for (int i = 1; i <= midPoint; i++)
                    {
                        for (int x = 0; x <= this.verts.Length - 1; x++)
                        {
                            PointF temp_point = DataPointToScreenPoint(hostTrace, rc, this.verts[x].X, this.verts[x].Y, this.verts.Length);
                            // CustomVertex.TransformedColored is a struct, so this test is always
                            // false and the else branch always runs.
                            if ((traceVertexlist[x].Equals(null)))
                            {
                                //Build the trace
                                traceVertexlist[x] = new CustomVertex.TransformedColored(temp_point.X + TraceThickness_X, temp_point.Y + diffY, 0, 10.0f, this.verts[x].Color);
                            }
                            else
                            {
                                traceVertexlist[x].X = temp_point.X + TraceThickness_X;
                                traceVertexlist[x].Y = temp_point.Y + diffY;
                                traceVertexlist[x].Z = 0;
                                traceVertexlist[x].Rhw = 10.0f;
                                traceVertexlist[x].Color = this.verts[x].Color;
                            }
                        }
                        // The offset is computed here but only applies on the next pass.
                        if ((i % 2) == 0)
                        {
                            offset2 -= (0.3f);
                            diffY = offset2;
                            offsetX -= (0.3f);
                            TraceThickness_X = offsetX;
                        }
                        else
                        {
                            offset1 += (0.5f);
                            diffY = offset1;
                            diffX -= (0.5f);
                            TraceThickness_X = diffX;
                        }

                        // The buffer is rewritten and drawn once per pass.
                        traceVertexBuffer.SetData(traceVertexlist, 0, LockFlags.None);
                        device.VertexFormat = CustomVertex.TransformedColored.Format;

                        device.RenderState.FillMode = FillMode.Solid;
                        device.SetStreamSource(0, traceVertexBuffer, 0);
                        device.DrawPrimitives(PrimitiveType.LineStrip, 0, traceVertexlist.Length - 1);
                    }
                }
            } // if NumberOfPoint>1
            else                                           
            {
                // A single plotting point still draws two line segments, so verts must hold at
                // least three vertices.
                rc.D3dDevice.DrawUserPrimitives(PrimitiveType.LineStrip, 2, this.verts);
            } //end if
        }//end DrawVectorBuffer()

        /// <summary>
        /// Draw the Cursors and/or Markers
        /// </summary>
        protected override void DrawCursor(Trace hostTrace)
        {
            // The cursor uses the last available X position, since NumEyePlottingPoints is clamped
            // to the list size, plus the same 80-pixel offset used in BuildFrequencyList.
            if (this.isShowCursor)
            {
                try
                {
                    // With no X positions yet there is nothing to place the cursor on.
                    if (this.xAxisPointList.Count < 1)
                    {
                        return;
                    }

                    IFinalData finalData = this.GetFinalData(hostTrace);

                    //actually, no data for this drawing - for white space cursor
                    List<float> traceData = finalData[this.finalDataEnum];
                    int channel = hostTrace.NumEyePlottingPoints;

                    if (channel >= this.xAxisPointList.Count)
                    {
                        channel = this.xAxisPointList.Count - 1;
                    }

                    //It should be the screen position plus the marker reference offset
                    float screenX = this.xAxisPointList[channel].screenX + 80f;

                    //draw the cursor
                    this.cursor.Draw(screenX, hostTrace);
                }
                catch (NullReferenceException ex)
                {
                    // Cursor errors are only traced so that a failed cursor never stops the trace
                    // from drawing.
                    System.Diagnostics.Trace.WriteLine((ex.InnerException ?? ex).StackTrace);
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    System.Diagnostics.Trace.WriteLine((ex.InnerException ?? ex).StackTrace);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine((ex.InnerException ?? ex).StackTrace);
                }
            } //end if
        } //end DrawCursor
    }
}
