using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Chart
{
    /// <summary>
    /// Chartの時間軸のスクロールバー (位置 0～100、100 は最新データ)
    /// 通信スレッドからも呼ばれるため状態はフィールドに持ち、表示は Dispatcher で更新する
    /// </summary>
    public partial class ScrollBar : UserControl
    {
        //TimeScale番号ごとの表示時間幅(ms) LineChart.getTimeScaleValue と同じ
        static readonly double[] TIME_SCALE = { 60000, 120000, 180000, 300000, 600000, 900000, 1800000, 3600000, 7200000, 18000000, 36000000, 86400000 };

        public delegate void DelegateValueChanged(int minValue, int maxValue);
        public event DelegateValueChanged onValueChanged;

        //表示範囲の最大 (0 は未設定)
        double mRangeMax;
        /// <summary>
        /// Data time span in ms, set through setScrollBarThumbSize.
        /// </summary>
        double mStartTime, mEndTime;
        double mPosition = 100;
        int mTimeScale;
        bool mIsControlling;

        public ScrollBar()
        {
            InitializeComponent();
        }

        public void init()
        {
            dataReset(0);
        }

        public void SetHorizontalRange(double min, double max)
        {
            mRangeMax = max;
        }

        public double GetHorizontalRangeMax()
        {
            return mRangeMax;
        }

        public double GetScrollBarPosition()
        {
            return mPosition;
        }

        public bool IsControlling()
        {
            return mIsControlling;
        }

        public void setScrollBarThumbSize(double startTime, double endTime)
        {
            mStartTime = startTime;
            mEndTime = endTime;
            update();
        }

        public void SetTimeScale(int no)
        {
            mTimeScale = no;
            mPosition = 100;
            update();
        }

        public void dataReset(int no)
        {
            if (no != -1)
            {
                mTimeScale = no;
            }
            mRangeMax = 0;
            mStartTime = mEndTime = 0;
            mPosition = 100;
            update();
        }

        double getWindow()
        {
            // An index outside TIME_SCALE falls back to the first entry, 60000 ms.
            return mTimeScale >= 0 && mTimeScale < TIME_SCALE.Length ? TIME_SCALE[mTimeScale] : TIME_SCALE[0];
        }

        //データ全体(+1/4の余白)に対する表示幅をつまみの大きさにする
        void update()
        {
            double window = getWindow();
            // The quarter-window padding lets the view scroll a little past the newest data.
            double span = mEndTime - mStartTime + window / 4;
            double position = mPosition;
            // Values are copied into locals first because BeginInvoke runs later on the UI thread,
            // after the fields may have changed.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // Thumb size is relative to the 0–100 track. Example: window 60000 and data 0 to
                // 240000 give span 255000 and size 100 × 60000 / 195000 ≈ 30.8. When the data fits
                // one window, 10000 makes the thumb fill the track.
                scrollBar.ViewportSize = span > window ? 100 * window / (span - window) : 10000;
                scrollBar.Value = position;
            }));
        }

        private void scrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Stays true while the thumb is dragged and clears on EndScroll.
            mIsControlling = e.ScrollEventType != ScrollEventType.EndScroll;
            mPosition = e.NewValue;

            double window = getWindow();
            double span = mEndTime - mStartTime + window / 4;
            // Position 0 starts at mStartTime, and 100 ends a quarter window past mEndTime.
            // Example above: position 100 gives 195000 to 255000. The int casts truncate and hold
            // only about 24.8 days of ms.
            double min = mStartTime + Math.Max(0, span - window) * mPosition / 100;
            onValueChanged?.Invoke((int)min, (int)(min + window));
        }
    }
}
