using System;
using System.Collections.Generic;

using Product.CustomControls;
using Utility;

namespace Product
{
    public class DataTrendSetup
    {
        private const uint SEC_PER_MINUTE = 60;
        private const uint SEC_PER_HOUR = 3600;

        public string DataTrendFileSpec;
        public string SiteId;
        public bool PulseMode;
        public int IntervalLength;
        public int Hours;
        public int Minutes;
        public int Seconds;
        public SelectedSignalList Signals;
        public float EventHighRatio;
        public float EventLowRatio;
        /// <summary>
        /// The signals available in the signal selector.
        /// </summary>
        private string MeasurementsAvailable; 
        /// <summary>
        /// The signals selected from the signal selector.
        /// </summary>
        private string MeasurementsSelected;

        /// <summary>
        /// The concatenation of several other strings necessary to 
        /// completely describe this DataTrendSetup object.
        /// 
        /// The other strings included in this property are:
        /// SignalSelectorStatus
        /// </summary>
        public string ConfigurationString
        {
            get
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary["Site"] = SiteId;
                dictionary["PulseMode"] = PulseMode.ToString();
                dictionary["IntervalLength"] = IntervalLength.ToString();
                dictionary["TestTime"] = EstimatedSecondsForTest.ToString();
                dictionary["EventHighRatio"] = EventHighRatio.ToString();
                dictionary["EventLowRatio"] = EventLowRatio.ToString();

                dictionary["MeasurementsAvailable"] = MeasurementsAvailable;
                dictionary["MeasurementsSelected"] = MeasurementsSelected;
                return StringDictionaryStringizer.ConvertToString(dictionary);
            }

            set
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                StringDictionaryStringizer.FillFromString(dictionary, value);
                foreach (KeyValuePair<string, string> kvp in dictionary)
                {
                    string key = kvp.Key;
                    string val = kvp.Value;
                    if (key == "Site")
                    {
                        SiteId = val;
                    }
                    else if (key == "PulseMode")
                    {
                        // Anything other than exactly "True" reads as false, matching
                        // bool.ToString output.
                        PulseMode = val == "True";
                    }
                    else if (key == "IntervalLength")
                    {
                        // Numeric values that fail to parse fall back to 0.
                        IntervalLength = ConvertString.ToInt32(val, 0);
                    }
                    else if (key == "TestTime")
                    {
                        // Setting the test time splits it back into Hours, Minutes and Seconds.
                        EstimatedSecondsForTest = ConvertString.ToUInt32(val, 0);
                    }
                    else if (key == "EventHighRatio") 
                    {
                        EventHighRatio = ConvertString.ToSingle(val, 0);
                    }
                    else if (key == "EventLowRatio")
                    {
                        EventLowRatio = ConvertString.ToSingle(val, 0);
                    }
                    else if (key == "MeasurementsAvailable")
                    {
                        MeasurementsAvailable = val;
                    }
                    else if (key == "MeasurementsSelected")
                    {
                        MeasurementsSelected = val;
                    }
                }

                // Signals is rebuilt from the selector status, so it must be set after both
                // measurement strings have been read.
                using (DataTrendSignalSelector selector = new DataTrendSignalSelector())
                {
                    selector.StatusString = SignalSelectorStatus;
                    this.Signals = selector.SelectedSignals;
                }
            }
        }
        
        /// <summary>
        /// Holds only the two measurement strings; a missing key becomes an empty string rather
        /// than null.
        /// </summary>
        public string SignalSelectorStatus 
        {
            get
            {
                return String.Format("MeasurementsAvailable={0};MeasurementsSelected={1}", MeasurementsAvailable, MeasurementsSelected);
            }

            set
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                StringDictionaryStringizer.FillFromString(dictionary, value);
                if (!dictionary.TryGetValue("MeasurementsAvailable", out MeasurementsAvailable))
                {
                    MeasurementsAvailable = "";
                }
                if (!dictionary.TryGetValue("MeasurementsSelected", out MeasurementsSelected))
                {
                    MeasurementsSelected = "";
                }
            }
        }

        /// <summary>
        /// Gets or sets the estimates amount of seconds for the trend.  This can can be set
        /// using hours, minutes, and seconds separately because this is what the UI specifies,
        /// but we store in seconds.
        /// </summary>
        public uint EstimatedSecondsForTest
        {
            // For 1 h 2 min 5 s this is 3600 + 120 + 5 = 3725. A negative part is not rejected and
            // wraps when cast to uint.
            get { return (uint)(Hours * SEC_PER_HOUR + Minutes * SEC_PER_MINUTE + Seconds); }
            set 
            {
                // For 3725 this gives Hours 1, Minutes 2, Seconds 5; hours are not capped at 24.
                uint sec = value;
                Hours = (int)(sec / SEC_PER_HOUR);
                sec %= SEC_PER_HOUR;
                Minutes = (int)(sec / SEC_PER_MINUTE);
                sec %= SEC_PER_MINUTE;
                Seconds = (int)sec;
            }
        }

        /// <summary>
        /// Initializes a new instance of the DataTrendSetup class with defaults.
        /// </summary>
        /// <param name="trendDataFileSpec">The file spec of the file to store the data into.</param>
        public DataTrendSetup(string trendDataFileSpec)
            : this (trendDataFileSpec, "", false, 0, 0, 0, 0, null, 0, 0, "")
        { 
        }

        /// <summary>
        /// Initializes a new instance of the DataTrendSetup class with the specified values.
        /// </summary>
        /// <param name="trendDataFileSpec">The file spec of the file to store the data into.</param>
        /// <param name="siteId">The selected site name</param>
        /// <param name="pulseMode">Indicates if the data acquisition should be in pulse mode.</param>
        /// <param name="intervalLength">The number of seconds at which data will be collected.</param>
        /// <param name="hours">The estimated number of hours needed for the test.</param>
        /// <param name="minutes">The estimated number of minutes needed for the test.</param>
        /// <param name="seconds">The estimated number of seconds needed for the test.</param>
        /// <param name="signals">The signals to record.</param>
        /// <param name="eventHighRatio">The highest point at which the event limits are.</param>
        /// <param name="eventLowRatio">The lowest point at which the event limits are.</param>
        /// <param name="selectorStatus">The selector status string.</param>
        public DataTrendSetup(string trendDataFileSpec, 
                              string siteId, 
                              bool pulseMode, 
                              int intervalLength, 
                              int hours, 
                              int minutes, 
                              int seconds, 
                              SelectedSignalList signals,
                              float eventHighRatio,
                              float eventLowRatio,
                              string selectorStatus)
        {
            DataTrendFileSpec = trendDataFileSpec;
            SiteId = siteId;
            Signals = signals;
            Hours = hours;
            Minutes = minutes;
            Seconds = seconds;
            IntervalLength = intervalLength;
            PulseMode = pulseMode;
            // Passes through the setter so missing keys in the status become empty strings.
            SignalSelectorStatus = selectorStatus;
            EventHighRatio = eventHighRatio;
            EventLowRatio = eventLowRatio;
        }
    }
}
