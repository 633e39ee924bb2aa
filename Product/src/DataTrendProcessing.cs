/*
 * Turns a stream of measurements, one x value with one y value per signal, into a DataTrendView's
 * fixed-width pixel memory. Create picks one of two subclasses: DataTrendScanner stores each
 * in-range point as it is, and DataTrendCompressor reduces each pixel-wide x chunk to its first,
 * minimum, maximum and final y per signal. Every Scan call also updates each signal's greatest
 * change from its reference value. It also feeds a per-signal detector that records runs of High
 * or Low values as events. Dispose(true) runs FinishScan, which closes open events, flags the
 * stored points inside them and sets the view's greatest percent change, so it must come after the
 * last Scan.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Product.Resources;

namespace Product
{
    /// <summary>
    /// Compresses or copies the data points into the view's memory.
    /// </summary>
    public abstract class DataTrendProcessor : IDisposable
    {
        /// <summary>
        /// Makes Dispose run FinishScan and clear the references only once.
        /// </summary>
        private bool m_disposed;
        protected DataTrendView m_view;
        /// <summary>
        /// Holds one detector per signal, indexed the same way as the view's SignalArray and
        /// Signal.Index.
        /// </summary>
        private PowerQualityEventDetector[] m_detectorArray;
        /// <summary>
        /// Holds the full x range requested: the scanner drops measurements outside it, and the
        /// compressor aligns its chunks to its start.
        /// </summary>
        protected readonly double m_allStartX;
        protected readonly double m_allEndX;

        public abstract void Scan(float xMeasurement, float[] yMeasurements);

        public bool IsFull
        {
            get
            {
                // Also reports full once Dispose has cleared m_view.
                return (m_view == null || m_view.IsFull);
            }
        }

        public DataTrendProcessor(DataTrendView view, 
                                  double startX, double endX,
                                  double positiveChangeRatioThreshold,
                                  double negativeChangeRatioThreshold,
                                  float[] referenceMeasurements)
        {
            // The thresholds are used as fractions, and Abs lets either sign be passed: with 0.1
            // and 0.05 and a reference of 120, TooHigh is 132 and TooLow is 114.
            double tooHighRatio = 1 + Math.Abs(positiveChangeRatioThreshold);
            double tooLowRatio = 1 - Math.Abs(negativeChangeRatioThreshold);
            m_view = view;
            m_allStartX = startX;
            m_allEndX = endX;
            int numSignals = view.NumSignals;
            m_detectorArray = new PowerQualityEventDetector[numSignals];
            DataTrendView.Signal[] signalArray = m_view.SignalArray;
            // referenceMeasurements needs at least NumSignals entries; each one is also copied
            // into its Signal for later change tracking.
            for (int i = 0; i < numSignals; i++)
            {
                var referenceMeasurement = referenceMeasurements[i];
                signalArray[i].ReferenceMeasurement = referenceMeasurement;
                m_detectorArray[i] = new PowerQualityEventDetector(referenceMeasurement * tooHighRatio,
                                                                   referenceMeasurement * tooLowRatio);
            }
        }

        public static DataTrendProcessor Create(DataTrendView view,
                                                long numRepresentedPoints, 
                                                double startX, double endX,
                                                double positivePercentChangeThreshold,
                                                double negativePercentChangeThreshold,
                                                float[] referenceMeasurements)
        {
            // CompressionRatio is represented points per pixel: 2000 points over 500 pixels gives
            // 4, which reaches NUM_Y_PER_X and picks the compressor, while 1500 gives 3 and picks
            // the scanner.
            view.CompressionRatio = (float)((double)numRepresentedPoints / view.MaxXPixels);
            if (view.CompressionRatio >= DataTrendCompressor.NUM_Y_PER_X)
            {
                return new DataTrendCompressor(view, numRepresentedPoints, startX, endX,
                                               positivePercentChangeThreshold, negativePercentChangeThreshold, 
                                               referenceMeasurements);
            }
            else
            {
                // The scanner keeps one memory slot per point, so the count is cast to int here.
                return new DataTrendScanner(view, (int)numRepresentedPoints, startX, endX,
                                            positivePercentChangeThreshold, negativePercentChangeThreshold, 
                                            referenceMeasurements);
            }
        }

        /// <summary>
        /// Tracks the greatest change of a signal from its reference measurement
        /// and records the power quality events of the signal.
        /// </summary>
        protected void Scan(DataTrendView.Signal signal,
                                  float x, float y)
        {
            // Change is tracked as an absolute distance, so a drop and a rise of the same size
            // count alike.
            float change = Math.Abs(y - signal.ReferenceMeasurement);
            if (change > signal.MaxAbsoluteChange)
            {
                signal.MaxAbsoluteChange = change;
            }
            PowerQualityEventDetector detector = m_detectorArray[signal.Index];
            List<PowerQualityEvent> events = detector.PowerQualityEvents;
            // Once a detector holds MAX_POWER_QUALITY_EVENTS events, detection stops for that
            // signal; an event still open then is closed in FinishScan with the final x it had at
            // that point.
            if (events.Count < PowerQualityEventDetector.MAX_POWER_QUALITY_EVENTS)
            {
                var tooHigh = detector.TooHigh;
                var tooLow = detector.TooLow;
                // Both bounds are multiples of the reference, so a zero reference makes them equal
                // and a negative one inverts them; such signals never produce events.
                if (tooHigh > tooLow)
                {
                    PowerQuality powerQualityStatus;
                    // Low is tested first, and a value exactly on a bound counts as out of range.
                    if (y <= tooLow)
                    {
                        powerQualityStatus = PowerQuality.Low;
                    }
                    else if (y >= tooHigh)
                    {
                        powerQualityStatus = PowerQuality.High;
                    }
                    else
                    {
                        powerQualityStatus = PowerQuality.Ok;
                    }
                    // Statuses Ok, High, High, Ok at x 1, 2, 3, 4 store one High event from 2 to
                    // 3: the change at 2 opens it, 3 extends it, and the change at 4 closes it.
                    if (powerQualityStatus != detector.Status)
                    {
                        detector.ChangeEventStatus(powerQualityStatus, x);
                    }
                    else
                    {
                        detector.EventFinalX = x;
                    }
                }
            }
        }

        //--------------------------------------------------------------------

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer passes false, so FinishScan runs only on an explicit Dispose.
        /// </summary>
        ~DataTrendProcessor()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                if (disposing)
                {
                    // Runs before m_view is cleared, because FinishScan writes its results into
                    // the view.
                    FinishScan();
                }
                // Clear references.
                m_detectorArray = null;
                m_view = null;
                    
                m_disposed = true;
            }
        }

        protected virtual void FinishScan()
        {
            int numSignals = m_view.NumSignals;
            DataTrendView.Signal[] signalArray = m_view.SignalArray;
            DataTrendView.DataPoint[] dataPointArray = m_view.DataPointArray;
            var indexOfMaxAbsoluteChangeInAllTests = 0;
            var maxOfMaxAbsoluteChangeInAllTests = 0.0f;

            var numPointsInMemory = m_view.NumPointsInMemory;
            for (int s = 0; s < numSignals; s++)
            {
                PowerQualityEventDetector detector = m_detectorArray[s];
                // Make sure that the last event isn't still running.
                detector.ChangeEventStatus(PowerQuality.Ok, 0); // Parameter doesn't matter since no event will start.
                DataTrendView.Signal signal = signalArray[s];

                // Transfer power quality events to view.
                List<PowerQualityEvent> events = detector.PowerQualityEvents;
                events.TrimExcess();
                // The view's signal takes this list itself, trimmed to its count.
                signal.PowerQualityEvents = events;

                // Detect exceptional points, which must be flagged in case
                // they are displayed when the display is compressed.
                byte signalExceptionalBit = (byte)(1 << s);
                // p is not reset per event, which relies on events and points both being in
                // increasing x order. With points at x 1 to 10 and events [2,3] and [6,8], the
                // first pass marks 2 and 3 and stops at 4, and the second resumes there and marks
                // 6, 7 and 8.
                int p = 0;
                foreach (var powerQualityEvent in events)
                {
                    var xStart = powerQualityEvent.Start;
                    var xEnd = powerQualityEvent.End;
                    for (; p < numPointsInMemory; p++)
                    {
                        DataTrendView.DataPoint point = dataPointArray[p];
                        var pointX = point.X;
                        if (pointX > xEnd)
                        {
                            break;
                        }
                        if (pointX >= xStart)
                        {
                            point.ExceptionalSignals |= signalExceptionalBit;
                        }
                    }
                }
                // If no signal's value is above zero, index 0 stays selected and its value is
                // stored.
                if (signal.MaxPercentChange > maxOfMaxAbsoluteChangeInAllTests)
                {
                    maxOfMaxAbsoluteChangeInAllTests = signal.MaxPercentChange;
                    indexOfMaxAbsoluteChangeInAllTests = s;
                }
            }
            m_view.GreatestPercentChange = signalArray[indexOfMaxAbsoluteChangeInAllTests].MaxPercentChange;
        }

        //--------------------------------------------------------------------

        internal class PowerQualityEventDetector
        {
            /// <summary>
            /// Caps each signal's event list; Scan enforces the cap, not ChangeEventStatus.
            /// </summary>
            internal const int MAX_POWER_QUALITY_EVENTS = 100;
            internal readonly double TooHigh;
            internal readonly double TooLow;
            /// <summary>
            /// Any status other than Ok means an event is open, running from EventFirstX to
            /// EventFinalX.
            /// </summary>
            internal PowerQuality Status;
            internal double EventFirstX;
            internal double EventFinalX;
            internal List<PowerQualityEvent> PowerQualityEvents;

            internal PowerQualityEventDetector(double tooHigh, double tooLow)
            {
                TooHigh = tooHigh;
                TooLow = tooLow;
                Status = PowerQuality.Ok;
                PowerQualityEvents = new List<PowerQualityEvent>(MAX_POWER_QUALITY_EVENTS);
                EventFirstX = EventFinalX = 0;
            }

            /// <summary>
            /// Stores the open event, if any, as a PowerQualityEvent, then starts tracking the new
            /// status from x.
            /// </summary>
            internal void ChangeEventStatus(PowerQuality status, double x)
            {
                if (Status != PowerQuality.Ok)
                {
                    PowerQualityEvents.Add(new PowerQualityEvent((float)EventFirstX, (float)EventFinalX, Status));
                }
                Status = status;
                EventFirstX = EventFinalX = x;
            }
        }
    }

    //========================================================================

    public class DataTrendScanner : DataTrendProcessor
    {
        /// <summary>
        /// m_xFactor and m_xOffset map an x value linearly onto a pixel column.
        /// </summary>
        private readonly double m_xFactor;
        private readonly double m_xOffset;


        public DataTrendScanner(DataTrendView view,
                                int numPoints,
                                double startX, double endX,
                                double positivePercentChangeThreshold,
                                double negativePercentChangeThreshold,
                                float[] referenceMeasurements
            )
            : base(view, startX, endX, positivePercentChangeThreshold, 
                   negativePercentChangeThreshold, referenceMeasurements)
        {
            // Allocates one slot per point with a single y value each.
            m_view.AllocateArrays(numPoints, 1);
            // With MaxXPixels 500, startX 10 and endX 20, the factor is 50 and the offset is -500;
            // x 15 maps to pixel 250, and x 20 maps to 500, which the pixel test rejects.
            m_xFactor = view.MaxXPixels / (endX - startX);
            m_xOffset = -startX * m_xFactor;
        }

        public override void Scan(float xMeasurement, float[] yMeasurements)
        {
            if (xMeasurement < m_allStartX || xMeasurement > m_allEndX)
            {
                return;
            }
            int x = (int)(xMeasurement * m_xFactor + m_xOffset);
            if (x < 0 || x >= m_view.MaxXPixels)
            {
                return;
            }
            // The value passed the preceding filter, so record it.
            int memoryIndex = m_view.NumPointsInMemory;
            DataTrendView.DataPoint dataPoint = m_view.DataPointArray[memoryIndex];
            dataPoint.X = xMeasurement;
            dataPoint.PixelOffset = x;
            int numSignals = m_view.NumSignals;
            DataTrendView.Signal[] signalArray = m_view.SignalArray;
            for (var s = 0; s < numSignals; s++)
            {
                var y = yMeasurements[s];
                DataTrendView.Signal signal = signalArray[s];
                Scan(signal, xMeasurement, y);
                signal.Y[memoryIndex] = y;
            }
            memoryIndex++;
            m_view.NumPointsInMemory = memoryIndex;
            // Each stored point stands only for itself, so both counts are equal.
            m_view.NumPointsRepresented = memoryIndex;
        }

        /// <summary>
        /// Numbers the stored points consecutively from the view's StartPointIndex, then runs the
        /// shared event pass.
        /// </summary>
        protected override void FinishScan()
        {
            long representedIndex;
            var numPointsInMemory = m_view.NumPointsInMemory;
            var rawDataIndex = m_view.StartPointIndex;
            DataTrendView.DataPoint[] dataPointArray = m_view.DataPointArray;

            for (var i = 0; i < numPointsInMemory; i++)
            {
                DataTrendView.DataPoint point = dataPointArray[i];
                representedIndex = rawDataIndex++;
                point.RepresentedPointIndex = representedIndex;
            }

            base.FinishScan();
        }
    }


    //========================================================================

    public class DataTrendCompressor : DataTrendProcessor
    {
        /// <summary>
        /// Matches the four values CurveCompressor writes per pixel: first, minimum, maximum and
        /// final.
        /// </summary>
        public const int NUM_Y_PER_X = 4;

        /// <summary>
        /// A chunk is the x interval covered by one pixel column.
        /// </summary>
        private readonly double m_chunkStepX;
        private double m_chunkStartX;
        private double m_chunkEndX;
        private int m_chunkXPixel;
        /// <summary>
        /// Holds the previous point's x, which is used to interpolate y at a chunk edge.
        /// </summary>
        private double m_priorX;
        private long m_currentPointIndex;
        /// <summary>
        /// Becomes the RepresentedPointIndex of the data point emitted for the chunk.
        /// </summary>
        private long m_chunkStartPointIndex;
        private readonly CurveCompressor[] m_curveArray;

        public DataTrendCompressor(DataTrendView view,
                                   long numRepresentedPoints,
                                   double startX, double endX,
                                   double positivePercentChangeThreshold,
                                   double negativePercentChangeThreshold,
                                   float[] referenceMeasurements)
            :
            base(view, startX, endX, positivePercentChangeThreshold, 
                 negativePercentChangeThreshold, referenceMeasurements)
        {
            var numXPixels = (int)Math.Min(m_view.MaxXPixels, numRepresentedPoints);
            // With x from 0 to 99 over 100 pixels, the step is 1.0, so x 99 falls in the last
            // chunk, 99.
            m_chunkStepX = (endX - startX)/(numXPixels - 1);
            m_view.AllocateArrays(numXPixels, NUM_Y_PER_X);
            m_currentPointIndex = m_view.StartPointIndex;
            SetChunkStartX(m_allStartX, m_currentPointIndex);
            int numSignals = m_view.NumSignals;
            DataTrendView.Signal[] signalArray = m_view.SignalArray;
            m_curveArray = new CurveCompressor[numSignals];
            for (var s = 0; s < numSignals; s++)
            {
                m_curveArray[s] = new CurveCompressor(signalArray[s]);
            }
        }

        public override void Scan(float x, float[] yArray)
        {
            DataTrendView.Signal[] signalArray = m_view.SignalArray;
            int numSignals = m_view.NumSignals;
            // Passed to SetChunkStartX when this point opens a new chunk.
            long chunkPointIndex = m_currentPointIndex + 1;
            if (x > m_chunkEndX)
            {
                // Ratio is where the chunk end lies between the prior and current x: with prior
                // 9.5, end 10 and x 10.5 it is 0.5, so the closing final value is midway between
                // the two y values.
                var ratio = (m_chunkEndX - m_priorX) / (x - m_priorX);
                int s;
                for (s = 0; s < numSignals; s++)
                {
                    m_curveArray[s].RecordWeighted(false, yArray[s], ratio);
                }
                CopyResults();
                var edgeX = m_chunkEndX;
                // If x skips several chunks, the skipped pixels get no entries, and the new chunk
                // is the one holding x.
                var stillFits = SetChunkStartX(x, chunkPointIndex);
                // Points past the last pixel column are dropped after the final in-range chunk is
                // emitted; m_priorX and the point counter are not advanced for them.
                if (!stillFits)
                {
                    return;
                }
                // With edge 10, step 1 and x 12.5, the new chunk starts at 12 and the ratio is
                // 0.8. That interpolates between the edge value just recorded and the current y to
                // give the value at 12, which opens the chunk.
                ratio = (m_chunkStartX - edgeX) / (x - edgeX);
                for (s = 0; s < numSignals; s++)
                {
                    m_curveArray[s].RecordWeighted(true, yArray[s], ratio);
                }
            }
            for (int s = 0; s < numSignals; s++)
            {
                var y = yArray[s];
                Scan(signalArray[s], x, y);
                m_curveArray[s].Record(y);
            }
            m_priorX = x;
            m_currentPointIndex++;
        }

        private bool SetChunkStartX(double x, long startPointIndex)
        {
            // Truncation snaps x to the pixel grid: with start 0 and step 0.5, x 1.3 gives pixel 2
            // and the chunk [1.0, 1.5).
            m_chunkXPixel = (int)((x - m_allStartX) / m_chunkStepX);
            m_chunkStartX = m_chunkXPixel * m_chunkStepX + m_allStartX;
            m_chunkEndX = m_chunkStartX + m_chunkStepX;
            m_chunkStartPointIndex = startPointIndex;
            return (m_chunkXPixel < m_view.MaxXPixels);
        }

        private void CopyResults()
        {
            // Chunks at or beyond the last pixel column are not written.
            if (m_chunkXPixel < m_view.MaxXPixels)
            {
                int numSignals = m_view.NumSignals;
                var curveIndex = m_view.NumPointsInMemory;
                for (var s = 0; s < numSignals; s++)
                {
                    // Each stored data point owns NUM_Y_PER_X consecutive slots in every signal's
                    // Y array.
                    m_curveArray[s].CopyResults(curveIndex * NUM_Y_PER_X);
                }

                DataTrendView.DataPoint dataPoint = m_view.DataPointArray[curveIndex];
                dataPoint.X = (float)m_chunkStartX;
                dataPoint.PixelOffset = m_chunkXPixel;
                dataPoint.RepresentedPointIndex = m_chunkStartPointIndex;
                m_view.NumPointsInMemory++;
            }
        }

        protected override void FinishScan()
        {
            // All curves start chunks together, so checking signal 0 stands for all; this needs at
            // least one signal.
            if (m_curveArray[0].HasResults)
            {
                CopyResults();
            }
            base.FinishScan();
        }

        //--------------------------------------------------------------------

        public class CurveCompressor
        {
            private bool m_startChunk;
            private double m_chunkFirstY;
            private double m_chunkMinY;
            private double m_chunkMaxY;
            private double m_chunkFinalY;
            private readonly DataTrendView.Signal m_signal;

            public bool HasResults
            {
                get
                {
                    // False only until the first value is recorded; every later call leaves the
                    // flag false.
                    return !m_startChunk;
                }
            }

            public CurveCompressor(DataTrendView.Signal signal)
            {
                m_startChunk = true;
                m_signal = signal;
            }

            /// <summary>
            /// Starts the chunk with this point if a new chunk is pending.
            /// Otherwise, records the extremes of the chunk.
            /// </summary>
            public void Record(double y)
            {
                // The first value of a chunk sets first, minimum and maximum alike, so the else-if
                // tests apply only from the second value on.
                m_chunkFinalY = y;
                if (m_startChunk)
                {
                    m_startChunk = false;
                    m_chunkFirstY = m_chunkMinY = m_chunkMaxY = y;
                }
                else if (y < m_chunkMinY)
                {
                    m_chunkMinY = y;
                }
                else if (y > m_chunkMaxY)
                {
                    m_chunkMaxY = y;
                }
            }

            /// <summary>
            /// Performs a weighted record in order to set values
            /// at the chunk edges.
            /// </summary>
            /// <param name="atStartOfChunk">Can be true or false.</param>
            /// <param name="y">Value at the edge of the chunk.</param>
            /// <param name="weight">Position of the chunk edge expressed as a fraction
            /// of the interval between the prior value and the current value.</param>
            public void RecordWeighted(bool atStartOfChunk, double y, double weight)
            {
                m_startChunk = atStartOfChunk;
                // This interpolates linearly from the last recorded y: with a last y of 100, a new
                // y of 110 and a weight of 0.25, it records 102.5.
                Record(m_chunkFinalY * (1 - weight) + y * weight);
            }

            public void CopyResults(int yIndex)
            {
                try
                {
                    float[] yArray = m_signal.Y;
                    double y;
                    // The order here is the slot order within a pixel's block of NUM_Y_PER_X
                    // values.
                    var values = new [] { m_chunkFirstY, m_chunkMinY, m_chunkMaxY, m_chunkFinalY };
                    for (var i = 0; i < values.Length; i++)
                    {
                        y = values[i];
                        yArray[yIndex++] = (float) y;
                    }
                }
                catch (IndexOutOfRangeException ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }
    }
}
