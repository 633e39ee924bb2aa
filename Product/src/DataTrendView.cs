/*
 * Holds one trend graph's signals and compressed data points, and maps them to screen pixels and
 * back to source record indices. AllocateArrays sizes the arrays. BeginProcessing attaches a
 * DataTrendProcessor built from this view, Process feeds it one measurement row at a time, and
 * EndProcessing disposes it; LoadFromStream runs that sequence over a file. Afterwards
 * GenerateTraces turns each signal's Y values into pixel points scaled as percent change from its
 * reference measurement. GetPixelOffsets and GetPointIndexBracket translate between record indices
 * and pixel columns.
 */
namespace Product {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Ui;
    using Utility;

    public class DataTrendView {
        public readonly TestConst.MeasurementId[] SignalIdArray;
        public readonly int NumSignals;
        public readonly int MaxXPixels;
        public Signal[] SignalArray;
        /// <summary>
        /// Filled up to NumPointsInMemory; slots past that count are preallocated but never read.
        /// </summary>
        public DataPoint[] DataPointArray;
        public long StartPointIndex;
        public int NumPointsInMemory;
        public long NumPointsRepresented;
        /// <summary>
        /// Number of Y values each signal stores per data point, so Y index i belongs to data point
        /// i / NumYPerPoint; zero until AllocateArrays runs.
        /// </summary>
        public int NumYPerPoint;
        public float CompressionRatio;
        private float m_greatestPercentChange;
        private float m_defaultYScaleMax;
        /// <summary>
        /// Per-pixel cache built lazily by ExceptionalPixelArray; only AllocateArrays clears it.
        /// </summary>
        private byte[] m_exceptionalPixelArray;
        private DataTrendProcessor m_processor;

        public bool IsFull {
            // Valid only after AllocateArrays, since DataPointArray is null until then.
            get { return this.NumPointsInMemory >= this.DataPointArray.GetLength(0); }
        }

        public byte[] ExceptionalPixelArray {
            get {
                // Built on first read from the points in memory at that moment, then returned
                // unchanged until AllocateArrays discards it.
                if (this.m_exceptionalPixelArray == null) {
                    this.m_exceptionalPixelArray = new byte[this.MaxXPixels];
                    var lastX = 0;
                    byte lastExceptionalSignals = 0;
                    for (var dataPointIndex = 0; dataPointIndex < this.NumPointsInMemory; dataPointIndex++) {
                        var dataPoint = this.DataPointArray[dataPointIndex];
                        var x = dataPoint.PixelOffset;
                        var exceptionalSignals = dataPoint.ExceptionalSignals;
                        if (exceptionalSignals != 0) {
                            // When this point is the first or follows another exceptional point,
                            // the fill spans back to the previous point's pixel, so a run of
                            // exceptional points is marked without gaps; otherwise only this
                            // point's own pixel is set. Example: mask 1 at pixels 2 and 5 fills
                            // pixels 0 to 5, and a following mask-0 point at pixel 8 adds nothing.
                            var firstInGroup = dataPointIndex == 0 || lastExceptionalSignals != 0;
                            for (var xIndex = firstInGroup ? lastX : x; xIndex <= x; xIndex++)
                                this.m_exceptionalPixelArray[xIndex] |= exceptionalSignals;
                        }
                        lastX = x;
                        lastExceptionalSignals = exceptionalSignals;
                    }

                    // Pixels from the last point's column to the right edge are overwritten, not
                    // ORed, with the last point's mask, so a trailing exceptional point extends to
                    // the edge.
                    for (var i = lastX; i < this.MaxXPixels; i++)
                        this.m_exceptionalPixelArray[i] = lastExceptionalSignals;
                }
                return this.m_exceptionalPixelArray;
            }
        }

        public DataPoint FinalPointInMemory {
            // Throws IndexOutOfRangeException when no points are in memory.
            get { return this.DataPointArray[this.NumPointsInMemory - 1]; }
        }

        private DataTrendProcessor Processor {
            get { return this.m_processor; }
            set {
                // Disposes the current processor, if any, before replacing it; a using block on
                // null does nothing, so assigning null just ends processing.
                using (this.m_processor) this.m_processor = null;
                this.m_processor = value;
            }
        }

        public bool IsProcessing {
            get { return this.m_processor != null; }
        }

        public float GreatestPercentChange {
            get { return this.m_greatestPercentChange; }
            set {
                this.m_greatestPercentChange = value;
                // Each assignment also recomputes the default Y scale from the rounded value.
                this.m_defaultYScaleMax = (float)Calculation.SmartRound(this.m_greatestPercentChange);
            }
        }

        public float DefaultYScaleMax {
            get { return this.m_defaultYScaleMax; }
        }

        /// <summary>
        /// Creates one Signal per id, keeping the id's position as its Index; Y and data point
        /// arrays do not exist until AllocateArrays.
        /// </summary>
        public DataTrendView(TestConst.MeasurementId[] signalIdArray, int maxXPixels) {
            this.MaxXPixels = maxXPixels;
            this.SignalIdArray = signalIdArray;
            this.NumSignals = this.SignalIdArray.GetLength(0);
            this.SignalArray = new Signal[this.NumSignals];
            for (int signalIndex = 0; signalIndex < this.NumSignals; signalIndex++)
                this.SignalArray[signalIndex] = new Signal(this.SignalIdArray[signalIndex], signalIndex);
            this.NumPointsInMemory = 0;
            this.NumYPerPoint = 0;
        }

        public DataTrendView(SelectedSignalList signalList, int maxXPixels)
            : this(signalList.MeasurementIds, maxXPixels) { }

        /// <summary>
        /// Resets the count of points in memory and discards the exceptional-pixel cache, so it
        /// must run before a new set of points is loaded.
        /// </summary>
        public void AllocateArrays(int numCompressedPoints, int numYPerPoint) {
            this.NumPointsInMemory = 0;
            this.NumYPerPoint = numYPerPoint;
            // With one Y per point the arrays hold numCompressedPoints entries, otherwise one
            // entry per horizontal pixel. Example: MaxXPixels 300 and NumYPerPoint 2 give 300 data
            // points and 600 Y values per signal.
            var sizeMultiplier = this.NumYPerPoint == 1 ? numCompressedPoints : this.MaxXPixels;
            foreach (var signal in this.SignalArray)
            signal.Y = new float[sizeMultiplier * this.NumYPerPoint];

            this.DataPointArray = new DataPoint[sizeMultiplier];
            for (int i = 0; i < sizeMultiplier; i++)
                this.DataPointArray[i] = new DataPoint();
            
            this.m_exceptionalPixelArray = null;
        }

        /// <summary>
        /// Returns one point array per signal, NumPointsInMemory * NumYPerPoint points long, with x
        /// shifted by rect.Left.
        /// </summary>
        public Point[][] GenerateTraces(double yScaleMax, Rectangle rect) {
            var traces = new Point[this.NumSignals][];
            var numYToTrace = this.NumPointsInMemory * this.NumYPerPoint;
            var top = rect.Top;
            var bottom = rect.Bottom;
            var left = rect.Left;
            var y0UnscaledPixel = (top + bottom) / 2;
            // Scaled so that +yScaleMax% maps to rect.Top and -yScaleMax% maps to rect.Bottom:
            // half the pane's height stands for yScaleMax%.
            var y0PercentChange = (bottom - top) / 2 / yScaleMax * 100;
            
            // A percent change of 0% is represented by the center pixel
            // A percent change of +yScaleMax%, or -yScale%, is represented by the top, or bottom pixel
            var baseY = y0PercentChange + y0UnscaledPixel;
            
            // Allocate scratch arrays.
            var xOfDataPoint = new int[this.NumPointsInMemory];
            
            // Intialize scratch array.
            for (int i = 0; i < this.NumPointsInMemory; i++)
                xOfDataPoint[i] = this.DataPointArray[i].PixelOffset;

            for (var signalIndex = 0; signalIndex < this.NumSignals; signalIndex++) {
                var points = new List<Point>(this.NumPointsInMemory);
                var signal = this.SignalArray[signalIndex];
                double reference = signal.ReferenceMeasurement;
                // A zero reference would divide by zero, so both the reference and each Y value
                // are shifted by 1 and the ratio becomes (y + 1) / 1.
                double approxZero = reference == 0 ? 1f : 0f;
                reference += approxZero;
                // pixelY works out to the center row minus y0PercentChange * (y / reference - 1).
                // Example: rect 0 to 200 and yScaleMax 10 give y0PercentChange 1000; with
                // reference 50, y 55 (+10%) maps to 55 * -20 + 1100 = 0, the top row, and y 50
                // maps to the center row 100.
                var scaleYY1 = -y0PercentChange / reference;
                var yArray = signal.Y;
                for (var yIndex = 0; yIndex < numYToTrace; yIndex++) {
                    var y = yArray[yIndex] + approxZero;
                    var pixelY = (int)(y * scaleYY1 + baseY);
                    // Each data point owns NumYPerPoint consecutive Y values, all drawn at that
                    // point's pixel column.
                    var xOffset = yIndex / this.NumYPerPoint;
                    points.Add(new Point(xOfDataPoint[xOffset] + left, pixelY));
                }
                traces[signalIndex] = points.ToArray();
            }
            return traces;
        }

        /// <summary>
        /// Maps record indices to pixel columns, with -1 for a request past the last point in
        /// memory. When any request is at or after StartPointIndex, Array.Sort reorders the
        /// caller's array in place, and the results line up with that sorted order.
        /// </summary>
        public int[] GetPixelOffsets(long[] recordIndices) {
            if (recordIndices == null)
                return new int[0];

            var numRequests = recordIndices.GetLength(0);
            var pixelOffsets = new int[numRequests];

            // Parallel scan the two ordered lists for intersection between requests and data points
            var startScanIndex = -1;

            for (var requestIndex = 0; requestIndex < numRequests; requestIndex++) {
                pixelOffsets[requestIndex] = -1;
                // startScanIndex only records whether some request is at or after StartPointIndex;
                // if none is, every result stays -1 and the array is left unsorted.
                if (startScanIndex < 0 && recordIndices[requestIndex] >= this.StartPointIndex) startScanIndex = requestIndex;
            }

            if (startScanIndex <= -1) return pixelOffsets;

            Array.Sort(recordIndices);
            var requestIndex2 = 0;
            var lowerPixelIndex = 0;

            for (var dataIndex = 0; dataIndex < this.NumPointsInMemory; dataIndex++) {
                var point = this.DataPointArray[dataIndex];
                var requestedIndex = recordIndices[requestIndex2];
                var dataPointIndex = point.RepresentedPointIndex;
                var thisPixelIndex = point.PixelOffset;
                // Both lists ascend, so each request is settled by the first data point at or
                // above it. An exact match takes that point's column, otherwise the previous
                // point's column (0 before the first point). Example: points 0, 10, 20 at columns
                // 0, 4, 8 and requests 10, 15, 25 give 4, 4 and -1.
                while (dataPointIndex >= requestedIndex) {
                    var pixelIndex = dataPointIndex == requestedIndex ? thisPixelIndex : lowerPixelIndex;
                    pixelOffsets[requestIndex2] = pixelIndex;
                    // Returns as soon as every request has been answered.
                    if (++requestIndex2 == numRequests) return pixelOffsets;
                    requestedIndex = recordIndices[requestIndex2];
                }
                lowerPixelIndex = thisPixelIndex;
            }
            return pixelOffsets;
        }

        /// <summary>
        /// Converts a pixel span, given in either order, to the record indices it covers. The lower
        /// bound is the index of the last point at or left of the smaller pixel, or StartPointIndex
        /// if there is none. The upper bound is one less than the index of the first point right of
        /// the larger pixel, or the final point's index if there is none. Needs at least one point
        /// in memory.
        /// </summary>
        public long[] GetPointIndexBracket(int pixelIndexA, int pixelIndexB) {
            var minPixelIndex = Math.Min(pixelIndexA, pixelIndexB);
            var maxPixelIndex = Math.Max(pixelIndexA, pixelIndexB);
            var lowerPointIndex = this.StartPointIndex;
            var upperPointIndex = this.FinalPointInMemory.RepresentedPointIndex;
            for (var dataIndex = 0; dataIndex < this.NumPointsInMemory; dataIndex++) {
                var dataPoint = this.DataPointArray[dataIndex];
                var pixelIndex = dataPoint.PixelOffset;
                if (pixelIndex > maxPixelIndex) {
                    upperPointIndex = dataPoint.RepresentedPointIndex - 1;
                    break;
                }
                if (pixelIndex <= minPixelIndex)
                    lowerPointIndex = dataPoint.RepresentedPointIndex;
            }
            return new[] {lowerPointIndex, upperPointIndex};
        }

        /// <summary>
        /// Records the range being loaded, replaces any running processor with one created for this
        /// view, and restarts the point count at zero.
        /// </summary>
        public void BeginProcessing(long startPointIndex, long numPointsRepresented, double startX, double endX, double positivePercentChangeThreshold, double negativePercentChangeThreshold, float[] referenceMeasurements) {
            this.StartPointIndex = startPointIndex;
            this.NumPointsRepresented = numPointsRepresented;
            this.Processor = DataTrendProcessor.Create(this, numPointsRepresented, startX, endX, positivePercentChangeThreshold, negativePercentChangeThreshold, referenceMeasurements);
            this.NumPointsInMemory = 0;
        }

        // Normally, this is called many times to accumulate results
        public void Process(float xMeasurement, float[] yMeasurements) {
            // Throws NullReferenceException unless called between BeginProcessing and
            // EndProcessing.
            this.m_processor.Scan(xMeasurement, yMeasurements);
        }

        public void EndProcessing() {
            // Disposes the processor through the Processor setter, after which IsProcessing reads
            // false.
            this.Processor = null;
        }

        /// <summary>
        /// Takes the largest MaxPercentChange over all signals, never below 0. It assigns it only
        /// when it differs, so the default Y scale is recomputed only on a change.
        /// </summary>
        public void UpdateGreatestPercentChange() {
            var greatestPercentChange = 0f;
            foreach (var signal in this.SignalArray)
            greatestPercentChange = Math.Max(greatestPercentChange, signal.MaxPercentChange);
            if (this.GreatestPercentChange != greatestPercentChange)
                this.GreatestPercentChange = greatestPercentChange;
        }

        /// <summary>
        /// Reads numPointsRepresented rows from the file and feeds each to Process while a popup
        /// shows progress; EndProcessing runs in finally, so the processor is disposed even if a
        /// read throws.
        /// </summary>
        public void LoadFromStream(DataTrendFileReader fileInfo, long startPointIndex, long numPointsRepresented, float eventHighRatio, float eventLowRatio) {
            var times = fileInfo.ReadStartAndEndTimes(startPointIndex, numPointsRepresented);
            this.BeginProcessing(startPointIndex, numPointsRepresented, times[0], times[1], eventHighRatio, eventLowRatio, fileInfo.GetReferenceMeasurements(this.SignalIdArray));

            try {
                using (var popup = new PopupMessageForm(Resources.Strings.ReadingDataTrendFile, LowLevel.DataDll.TORDENIA_IsSmallScreen())) {
                    int progressSteps = 1;
                    // Uses the first of 100, 50 or 10 steps that is smaller than the point count;
                    // with 10 points or fewer there is one step, and the progress bar is never set
                    // up or advanced.
                    foreach (var requestedSteps in new[] {100, 50, 10}) {
                        if (numPointsRepresented > requestedSteps) {
                            progressSteps = requestedSteps;
                            popup.ProgressSetRange(0, progressSteps);
                            break;
                        }
                    }

                    // When progressSteps is above 1 the point count exceeds it, so this is at
                    // least 1 and the modulo below never divides by zero; with one step the check
                    // short-circuits first. Example: 1000 points and 100 steps advance the bar
                    // every 10 points.
                    var updateLoadPoints = numPointsRepresented / progressSteps;
                    float xMeasurement;
                    for (long dataIndex = 0; dataIndex < numPointsRepresented; dataIndex++) {
                        var yMeasurements = fileInfo.ReadSignalsFromStream(this.SignalIdArray, out xMeasurement);
                        this.Process(xMeasurement, yMeasurements);
                        if (progressSteps > 1 && (dataIndex + 1) % updateLoadPoints == 0)
                            popup.ProgressAdvance();
                    }
                } // end using
            }
            finally {
                this.EndProcessing();
            }
        }

        /// <summary>
        /// One trend signal: its measurement id, position, reference value, Y samples, events and
        /// greatest absolute change.
        /// </summary>
        public class Signal {
            public readonly TestConst.MeasurementId Id;
            public readonly int Index;
            public float ReferenceMeasurement;
            public float[] Y;
            public List<PowerQualityEvent> PowerQualityEvents;
            public float MaxAbsoluteChange;

            public float MaxPercentChange {
                get {
                    var approxZero = this.ReferenceMeasurement == 0 ? 1 : 0;
                    double lo = this.ReferenceMeasurement + approxZero;
                    double hi = this.MaxAbsoluteChange + lo;
                    // Equals the absolute value of 100 * MaxAbsoluteChange / reference, with a
                    // zero reference treated as 1. Example: reference 200 and MaxAbsoluteChange 10
                    // give 5.
                    return (float)Math.Abs(100 * (hi / lo - 1));
                }
            }

            public Signal(TestConst.MeasurementId id, int index) {
                this.Id = id;
                this.Index = index;
                this.MaxAbsoluteChange = 0;
                this.Y = null;
            }
        }

        /// <summary>
        /// One compressed point: its X value, its pixel column, the record index it represents, and
        /// a byte of exceptional-signal flags that ExceptionalPixelArray ORs into its columns.
        /// </summary>
        public class DataPoint {
            public float X;
            public int PixelOffset;
            public long RepresentedPointIndex;
            public byte ExceptionalSignals;

            public override string ToString() {
                return string.Format("X={0} PixelOffset={1} Start at Point Index {2}", this.X, this.PixelOffset, this.RepresentedPointIndex);
            }
        }

    }
}
