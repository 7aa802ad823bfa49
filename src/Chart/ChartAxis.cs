/*
 * Draws one edge of a chart onto a WPF Canvas as separate Line and TextBlock children: the axis
 * line, its tick marks, the tick labels and the axis title. All positions come from the chart area
 * rectangle in the shared ChartParam: ChartAreaLeftPosition, ChartAreaTopPosition,
 * ChartAreaWidthSize and ChartAreaHeightSize. The edge chosen in the constructor picks the branch
 * taken in every drawing method. Calling draw() runs the four drawing steps in a fixed order.
 * Nothing here removes earlier children, so each call to draw() adds a fresh set of elements to
 * the canvas.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Chart
{
    class ChartAxis
    {
        Canvas mCanvas;
        ChartParam mChartParam;

        /// <summary>
        /// Edge codes passed to the constructor as pos; every switch on axisPosition branches on
        /// these four values.
        /// </summary>
        public const int TOP = 0;
        public const int BOTTOM = 1;
        public const int LEFT = 2;
        public const int RIGHT = 3;

        /// <summary>
        /// Tick direction codes for scaleSide: OUTSIDE points ticks away from the chart area,
        /// INSIDE points them into it.
        /// </summary>
        public const int OUTSIDE = 0;
        public const int INSIDE = 1;

        /// <summary>
        /// Default only; the constructor always overwrites it with the pos argument.
        /// </summary>
        int axisPosition = BOTTOM;
        /// <summary>
        /// Master switch: when false, draw() returns before anything is added, and drawScale also
        /// checks it.
        /// </summary>
        public bool showFlag = true;
        public double axisThickness = 1.5;

        /// <summary>
        /// Tick length in canvas units, measured from the axis line outward or inward depending on
        /// scaleSide.
        /// </summary>
        int scaleLength = 5;
        /// <summary>
        /// Hides only the tick marks; the axis line, labels and title are still drawn.
        /// </summary>
        public bool scaleShowflag = true;
        public double scaleThickness = 1;

        public int scaleSide = INSIDE;

        public ChartAxis(Canvas canvas, ChartParam param,int pos)
        {
            mCanvas = canvas;
            mChartParam = param;
            axisPosition = pos;
        }

        /// <summary>
        /// Adds one short Line per tick along the chosen edge, using scaleThickness and FrameColor.
        /// Spacing is the chart area size divided by the scale count plus one. Ticks start at the
        /// left or top end, and the far end gets no tick.
        /// </summary>
        void drawScale()
        {
            if (showFlag && scaleShowflag)
            {
                switch (axisPosition)
                {
                    case TOP:
                        // Runs HorizontalAxisScaleNum + 1 times; e.g. with width 400 and a count
                        // of 3, scale_width is 100 and ticks land at left + 0, 100, 200 and 300,
                        // leaving the right end at 400 without a tick.
                        for (int j = 0; j < mChartParam.HorizontalAxisScaleNum + 1; j++)
                        {
                            //折線を作成する
                            Line myLine = new Line();
                            //線の太さを設定する
                            myLine.StrokeThickness = scaleThickness;
                            //線の色を設定する
                            myLine.Stroke = new SolidColorBrush(mChartParam.FrameColor);

                            double scale_width;
                            if (mChartParam.HorizontalAxisScaleNum != -1)
                            {
                                scale_width = mChartParam.ChartAreaWidthSize / (mChartParam.HorizontalAxisScaleNum + 1);

                                myLine.X1 = mChartParam.ChartAreaLeftPosition + scale_width * j;
                                myLine.X2 = mChartParam.ChartAreaLeftPosition + scale_width * j;
                                // OUTSIDE subtracts scaleLength so the tick rises above the top
                                // edge; INSIDE adds it so the tick hangs down into the chart.
                                if (scaleSide == OUTSIDE)
                                {
                                    myLine.Y1 = mChartParam.ChartAreaTopPosition;
                                    myLine.Y2 = mChartParam.ChartAreaTopPosition - scaleLength;
                                }
                                else
                                {
                                    myLine.Y1 = mChartParam.ChartAreaTopPosition;
                                    myLine.Y2 = mChartParam.ChartAreaTopPosition + scaleLength;
                                }
                                mCanvas.Children.Add(myLine);
                            }
                        }
                        break;
                    case BOTTOM:
                        for (int j = 0; j < mChartParam.HorizontalAxisScaleNum + 1; j++)
                        {
                            //折線を作成する
                            Line myLine = new Line();
                            //線の太さを設定する
                            myLine.StrokeThickness = scaleThickness;
                            //線の色を設定する
                            myLine.Stroke = new SolidColorBrush(mChartParam.FrameColor);

                            double scale_width;
                            if (mChartParam.HorizontalAxisScaleNum != -1)
                            {
                                scale_width = mChartParam.ChartAreaWidthSize / (mChartParam.HorizontalAxisScaleNum + 1);

                                myLine.X1 = mChartParam.ChartAreaLeftPosition + scale_width * j;
                                myLine.X2 = mChartParam.ChartAreaLeftPosition + scale_width * j;
                                // On the bottom edge the signs flip: OUTSIDE extends downward past
                                // the bottom, INSIDE extends upward into the chart.
                                if (scaleSide == OUTSIDE)
                                {
                                    myLine.Y1 = mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize;
                                    myLine.Y2 = mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize + scaleLength;
                                }
                                else
                                {
                                    myLine.Y1 = mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize;
                                    myLine.Y2 = mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize - scaleLength;
                                }
                                mCanvas.Children.Add(myLine);
                            }
                        }
                        break;
                    case LEFT:
                        // Vertical ticks run from the top down: j = 0 is the top edge and each
                        // later tick is scale_width further down, so the bottom end gets no tick.
                        for (int j = 0; j < mChartParam.VerticalAxisScaleNum + 1; j++)
                        {
                            //折線を作成する
                            Line myLine = new Line();

                            //線の太さを設定する
                            myLine.StrokeThickness = scaleThickness;
                            //線の色を設定する
                            myLine.Stroke = new SolidColorBrush(mChartParam.FrameColor);
                            double scale_width;
                            if (mChartParam.VerticalAxisScaleNum != -1)
                            {
                                scale_width = mChartParam.ChartAreaHeightSize / (mChartParam.VerticalAxisScaleNum + 1);
                                // OUTSIDE points the tick left of the axis, INSIDE points it right
                                // into the chart; the RIGHT case mirrors this.
                                if (scaleSide == OUTSIDE)
                                {
                                    myLine.X1 = mChartParam.ChartAreaLeftPosition;
                                    myLine.X2 = mChartParam.ChartAreaLeftPosition - scaleLength;
                                }
                                else
                                {
                                    myLine.X1 = mChartParam.ChartAreaLeftPosition;
                                    myLine.X2 = mChartParam.ChartAreaLeftPosition + scaleLength;
                                }
                                // A line's stroke is centred on its coordinate, so the top tick is
                                // moved down by half its thickness to keep the whole stroke below
                                // the chart's top edge.
                                if (j == 0)
                                {
                                    myLine.Y1 = mChartParam.ChartAreaTopPosition + scaleThickness / 2;
                                    myLine.Y2 = mChartParam.ChartAreaTopPosition + scaleThickness / 2;
                                }
                                else
                                {
                                    myLine.Y1 = mChartParam.ChartAreaTopPosition + scale_width * j;
                                    myLine.Y2 = mChartParam.ChartAreaTopPosition + scale_width * j;
                                }

                                mCanvas.Children.Add(myLine);
                            }
                        }
                        break;
                    case RIGHT:
                        for (int j = 0; j < mChartParam.VerticalAxisScaleNum + 1; j++)
                        {
                            //折線を作成する
                            Line myLine = new Line();

                            //線の太さを設定する
                            myLine.StrokeThickness = scaleThickness;
                            //線の色を設定する
                            myLine.Stroke = new SolidColorBrush(mChartParam.FrameColor);
                            double scale_width;
                            if (mChartParam.VerticalAxisScaleNum != -1)
                            {
                                scale_width = mChartParam.ChartAreaHeightSize / (mChartParam.VerticalAxisScaleNum + 1);
                                if (scaleSide == OUTSIDE)
                                {
                                    myLine.X1 = mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize;
                                    myLine.X2 = mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize + scaleLength;
                                }
                                else
                                {
                                    myLine.X1 = mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize;
                                    myLine.X2 = mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize - scaleLength;
                                }
                                if (j == 0)
                                {
                                    myLine.Y1 = mChartParam.ChartAreaTopPosition + scaleThickness / 2;
                                    myLine.Y2 = mChartParam.ChartAreaTopPosition + scaleThickness / 2;
                                }
                                else
                                {
                                    myLine.Y1 = mChartParam.ChartAreaTopPosition + scale_width * j;
                                    myLine.Y2 = mChartParam.ChartAreaTopPosition + scale_width * j;
                                }
                                mCanvas.Children.Add(myLine);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Places the axis title as a TextBlock in FontColor and FontSize. Only BOTTOM and LEFT add
        /// a title, each gated by its own show flag in ChartParam. For TOP and RIGHT the TextBlock
        /// is built but never added.
        /// </summary>
        void drawTitle()
        {
            TextBlock tb = new TextBlock();
            tb.Foreground = new SolidColorBrush(mChartParam.FontColor);
            RotateTransform rotateTransform1 = new RotateTransform();
            tb.RenderTransform = rotateTransform1;
            tb.FontSize = mChartParam.FontSize;

            double posx;
            double posy;
            switch (axisPosition)
            {
                case TOP:
                    break;
                case BOTTOM:

                    if (mChartParam.HorizontalAxisTitleShow)
                    {
                        tb.Text = mChartParam.HorizontalAxisTitle;
                        // Centres the title under the chart; e.g. left 50, width 400 and a
                        // measured text width of 60 give posx = 50 + 200 - 30 = 220.
                        posx = mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize / 2 - ChartUtil.MeasureTextWidth(tb) / 2;
                        // Drops the title two font sizes plus 10 below the bottom edge so it sits
                        // under the tick labels, which start FontSize / 4 below that edge.
                        posy = mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize + mChartParam.FontSize * 2 + 10;
                        Canvas.SetLeft(tb, posx);
                        Canvas.SetTop(tb, posy);
                        mCanvas.Children.Add(tb);
                    }
                    break;
                case LEFT:
                    if (mChartParam.VerticalAxisTitleShow)
                    {
                        tb.Text = mChartParam.VerticalAxisTitle;
                        // The x position equals the measured text height, because after the -90
                        // degree rotation the text's height extends rightward from posx.
                        posx = ChartUtil.MeasureText(mChartParam.VerticalAxisTitle, mChartParam.FontSize).Height;
                        // The rotation turns about the TextBlock's top-left corner, so the text
                        // runs upward from posy. Adding half the text width therefore centres it
                        // vertically; e.g. top 20, height 300 and width 80 give posy 210, spanning
                        // 130 to 210 around the midpoint 170.
                        posy = mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize / 2 + ChartUtil.MeasureTextWidth(tb) / 2;
                        Canvas.SetLeft(tb, posx);
                        Canvas.SetTop(tb, posy);
                        rotateTransform1.Angle = -90;
                        mCanvas.Children.Add(tb);
                    }
                    break;
                case RIGHT:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds numeric or time labels at each tick position. Labels go under the bottom edge, or
        /// to the left of the left edge. TOP and RIGHT get none.
        /// </summary>
        void drawScaleText()
        {
            double scale_width;
            double posx;
            double posy;
            switch (axisPosition)
            {
                case TOP:
                    break;
                case BOTTOM:
                    if (mChartParam.HorizontalAxisTextShow)
                    {
                        // Runs HorizontalAxisScaleNum + 2 times, one more than drawScale, so the
                        // right end also gets a label even though it has no tick.
                        for (int j = 0; j < mChartParam.HorizontalAxisScaleNum + 2; j++)
                        {
                            TextBlock tb = new TextBlock();
                            tb.Foreground = new SolidColorBrush(mChartParam.FontColor);
                            RotateTransform rotateTransform1 = new RotateTransform();
                            tb.RenderTransform = rotateTransform1;
                            tb.FontSize = mChartParam.FontSize;

                            scale_width = mChartParam.ChartAreaWidthSize / (mChartParam.HorizontalAxisScaleNum + 1);
                            // Linear interpolation across the visible range; e.g. min 0, max 1000
                            // and a count of 3 give a step of 250 and labels 0, 250, 500, 750 and
                            // 1000.
                            double scaleValue = (mChartParam.HorizontalShowRangeMax - mChartParam.HorizontalShowRangeMin) / (mChartParam.HorizontalAxisScaleNum + 1) * j + mChartParam.HorizontalShowRangeMin;

                            // When UseTimeScale is set, the value is treated as milliseconds and
                            // shown through dateFormat instead of as a raw number.
                            if (mChartParam.UseTimeScale)
                            {
                                tb.Text = dateFormat(scaleValue);
                            }
                            else
                            {
                                tb.Text = scaleValue.ToString();
                            }

                            // Both branches centre the label on its tick; the 32-bit branch shifts
                            // it a further FontSize / 2 to the left.
                            if (System.Environment.Is64BitProcess == true)
                            {
                                posx = mChartParam.ChartAreaLeftPosition + scale_width * j - ChartUtil.MeasureTextWidth(tb) / 2;
                            }
                            else
                            {
                                posx = mChartParam.ChartAreaLeftPosition + scale_width * j - (ChartUtil.MeasureTextWidth(tb) + mChartParam.FontSize) / 2;
                            }
                            // Places labels a quarter of the font size below the bottom edge.
                            posy = mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize + mChartParam.FontSize / 4;

                            Canvas.SetLeft(tb, posx);
                            Canvas.SetTop(tb, posy);

                            rotateTransform1.Angle = 0;
                            rotateTransform1.CenterX = 0;
                            rotateTransform1.CenterY = 0;
                            mCanvas.Children.Add(tb);
                        }
                    }
                    break;
                case LEFT:
                    // Left-edge labels depend on the series scale type; any type other than
                    // TYPE_LOG or TYPE_LINEAR produces no labels.
                    switch (mChartParam.SeriesScaleType)
                    {
                        case Marker.TYPE_LOG:
                            scale_width = mChartParam.ChartAreaHeightSize / (mChartParam.VerticalAxisScaleNum + 1);
                            for (int j = 0; j < mChartParam.VerticalAxisScaleNum + 2; j++)
                            {
                                TextBlock tb = new TextBlock();
                                tb.Foreground = new SolidColorBrush(mChartParam.FontColor);
                                RotateTransform rotateTransform1 = new RotateTransform();
                                tb.RenderTransform = rotateTransform1;
                                tb.FontSize = mChartParam.FontSize;

                                // Log10(0) is negative infinity, so a zero minimum is replaced by
                                // 1. This writes into the shared ChartParam, and the change stays
                                // visible to every other user of the same param object.
                                if (mChartParam.VerticalShowRangeMin == 0)
                                {
                                    mChartParam.VerticalShowRangeMin = 1;
                                }
                                // Only the scaled decade span is rounded; log10 of the minimum is
                                // added afterwards. E.g. min 1, max 10000 and a count of 3 give a
                                // span of 4, so j = 0 to 4 yields exponents 4, 3, 2, 1 and 0 from
                                // top to bottom.
                                double exponent = System.Math.Round((System.Math.Log10(mChartParam.VerticalShowRangeMax) - System.Math.Log10(mChartParam.VerticalShowRangeMin)) / (mChartParam.VerticalAxisScaleNum + 1) * ((mChartParam.VerticalAxisScaleNum + 1) - j)) + System.Math.Log10(mChartParam.VerticalShowRangeMin);
                                // Zero is special-cased because with the "+#" format section a
                                // zero exponent would print as a bare "+" with no digit.
                                if (exponent == 0)
                                {
                                    tb.Text = "1.0x10+0";
                                }
                                else
                                {
                                    tb.Text = string.Format("1.0x10{0}", exponent.ToString("+#; -#"));
                                }
                                if (System.Environment.Is64BitProcess == true)
                                {
                                    // Right-aligns the label against the axis by subtracting its
                                    // full width, leaving a gap of FontSize / 2, or FontSize in a
                                    // 32-bit process.
                                    posx = mChartParam.ChartAreaLeftPosition - ChartUtil.MeasureTextWidth(tb) - mChartParam.FontSize / 2;
                                }
                                else
                                {
                                    posx = mChartParam.ChartAreaLeftPosition - ChartUtil.MeasureTextWidth(tb) - mChartParam.FontSize;
                                }

                                // Label j sits at the height of tick j, raised by four fifths of
                                // the font size so the text lines up with the tick.
                                posy = mChartParam.ChartAreaTopPosition + scale_width * j - mChartParam.FontSize * 4 / 5;
                                Canvas.SetLeft(tb, posx);
                                Canvas.SetTop(tb, posy);

                                rotateTransform1.Angle = 0;
                                rotateTransform1.CenterX = 0;
                                rotateTransform1.CenterY = 0;
                                mCanvas.Children.Add(tb);
                            }
                            break;
                        case Marker.TYPE_LINEAR:
                            // Scientific formatting splits the maximum into mantissa and exponent;
                            // e.g. 2500 becomes "2.5E+03", giving "2.5" and "+03". If the
                            // formatted text has no 'E', no labels are drawn.
                            string[] str_split = String.Format("{0:0.0E+00}", mChartParam.VerticalShowRangeMax).Split('E');
                            if (str_split.Length > 1)
                            {
                                double ui_val = double.Parse(str_split[0]);
                                // The exponent is lowered by one so the mantissa reads ten times
                                // larger; e.g. 2.5E+03 is shown as 25.0x10+2.
                                int exp_val = int.Parse(str_split[1]) - 1;
                                // Divides the ten-times mantissa into equal steps; e.g. with a
                                // count of 4, each step is 2, giving labels 25.0, 20.0, 15.0,
                                // 10.0, 5.0 and 0.0 from top to bottom when ui_val is 2.5.
                                double scale_label_val = 10.0 / (mChartParam.VerticalAxisScaleNum + 1);

                                scale_width = mChartParam.ChartAreaHeightSize / (mChartParam.VerticalAxisScaleNum + 1);
                                for (int j = 0; j < mChartParam.VerticalAxisScaleNum + 2; j++)
                                {
                                    TextBlock tb = new TextBlock();
                                    tb.Foreground = new SolidColorBrush(mChartParam.FontColor);
                                    RotateTransform rotateTransform1 = new RotateTransform();
                                    tb.RenderTransform = rotateTransform1;
                                    tb.FontSize = mChartParam.FontSize;

                                    // A zero exponent gets a literal "+0", for the same reason as
                                    // in the log branch; e.g. a maximum of 25 gives "2.5E+01", an
                                    // exponent of 0, and a top label of "25.0x10+0".
                                    if (exp_val == 0)
                                    {
                                        tb.Text = string.Format("{0:0.0}x10+0", ui_val * scale_label_val * (mChartParam.VerticalAxisScaleNum + 2 - j - 1));
                                    }
                                    else
                                    {
                                        tb.Text = string.Format("{0:0.0}x10{1:0}", ui_val * scale_label_val * (mChartParam.VerticalAxisScaleNum + 2 - j - 1), exp_val.ToString("+#; -#"));
                                    }
                                    if (System.Environment.Is64BitProcess == true)
                                    {
                                        posx = mChartParam.ChartAreaLeftPosition - ChartUtil.MeasureTextWidth(tb) - mChartParam.FontSize / 2;
                                    }
                                    else
                                    {
                                        posx = mChartParam.ChartAreaLeftPosition - ChartUtil.MeasureTextWidth(tb) - mChartParam.FontSize;
                                    }
                                    // Linear labels are raised by a full font size, unlike the
                                    // four-fifths offset in the log branch.
                                    posy = mChartParam.ChartAreaTopPosition + scale_width * j - mChartParam.FontSize;
                                    Canvas.SetLeft(tb, posx);
                                    Canvas.SetTop(tb, posy);

                                    rotateTransform1.Angle = 0;
                                    rotateTransform1.CenterX = 0;
                                    rotateTransform1.CenterY = 0;
                                    mCanvas.Children.Add(tb);
                                }
                            }
                            break;
                    }
                    break;
                case RIGHT:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Turns a millisecond count into clock text. Output is "hh:mm:ss" for an hour or more, and
        /// "mm:ss" for less than an hour.
        /// </summary>
        string dateFormat(double time)
        {
            // The value is cast to int before dividing, so the division is integer division and
            // any fractional second is dropped; e.g. 125999 becomes 125 seconds.
            TimeSpan ts = new TimeSpan(0, 0, (int)time / 1000);
            string ret_time = ts.ToString();
            // Below one hour the TimeSpan text starts with "00:", and removing three characters
            // leaves minutes and seconds; e.g. 125000 gives "00:02:05", which becomes "02:05".
            if (time < 3600000)
            {
                ret_time = ret_time.Remove(0, 3);
            }
            return ret_time;
        }
        /// <summary>
        /// Draws the single axis line along the chosen edge of the chart area, using axisThickness
        /// and FrameColor.
        /// </summary>
        void drawAxis()
        {
            //折線を作成する
            Line myLine = new Line();
            //線の太さを設定する
            myLine.StrokeThickness = axisThickness;
            //線の色を設定する
            myLine.Stroke = new SolidColorBrush(mChartParam.FrameColor);

            switch (axisPosition)
            {
                case TOP:
                    myLine.X1 = mChartParam.ChartAreaLeftPosition;
                    myLine.X2 = mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize;
                    myLine.Y1 = mChartParam.ChartAreaTopPosition;
                    myLine.Y2 = mChartParam.ChartAreaTopPosition;
                    break;
                case BOTTOM:
                    myLine.X1 = mChartParam.ChartAreaLeftPosition;
                    myLine.X2 = mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize;
                    myLine.Y1 = mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize;
                    myLine.Y2 = mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize;
                    break;
                case LEFT:
                    myLine.X1 = mChartParam.ChartAreaLeftPosition;
                    myLine.X2 = mChartParam.ChartAreaLeftPosition;
                    myLine.Y1 = mChartParam.ChartAreaTopPosition;
                    myLine.Y2 = mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize;
                    break;
                case RIGHT:
                    myLine.X1 = mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize;
                    myLine.X2 = mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize;
                    myLine.Y1 = mChartParam.ChartAreaTopPosition;
                    myLine.Y2 = mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize;
                    break;
            }


            mCanvas.Children.Add(myLine);
        }

        /// <summary>
        /// Children added later are drawn over earlier ones on the canvas. So ticks cover the axis
        /// line, and labels and the title come last.
        /// </summary>
        public void draw()
        {
            if (!showFlag)
            {
                return;
            }
            drawAxis();
            drawScale();
            drawScaleText();
            drawTitle();
        }
    }
}
