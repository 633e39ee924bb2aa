/*
 * Wraps one run of data acquisition so that disposing the session stops the device again. The
 * constructor does nothing unless acquisition is idle and no test data is pending. Otherwise it
 * settles on a service type, asking the user through a probe-selection dialog when probes are not
 * confirmed good. It then configures low-level acquisition and the power and display pairs, and
 * optionally starts acquisition. Dispose or the finalizer stops acquisition only if this session
 * started it, and disposes the power object it created. m_shouldStop is the flag shared by start,
 * stop, the public property and disposal.
 */
using System;
using Utility;

namespace Product
{
    public sealed class DataAcquisitionSession : IDisposable
    {
        /// <summary>
        /// True only between StartAcquisition and StopAcquisition of this session; it stays false
        /// when the constructor skipped all work or was called with reallyStart false.
        /// </summary>
        public bool DidStartDataAcqusition
        {
            get
            {
                return m_shouldStop;
            }
        }


        /// <summary>
        /// Overload that always starts acquisition by passing reallyStart as true.
        /// </summary>
        public DataAcquisitionSession(DataAcquisition.Mode desiredMode, MeasurementPairList powerPairOverride, 
            bool checkForGoodProbes, bool isPhantomLoadMeterTest, bool isMultipleMeterTest)
            : this(desiredMode, powerPairOverride, checkForGoodProbes, true, isPhantomLoadMeterTest, isMultipleMeterTest)
        {
        }
        public DataAcquisitionSession(DataAcquisition.Mode desiredMode, MeasurementPairList powerPairOverride,
            bool checkForGoodProbes, bool reallyStart, bool isPhantomLoadMeterTest, bool isMultipleMeterTest)
        {

            // If acquisition is busy or test data is waiting, the session is left inert: m_power
            // stays null and m_shouldStop false, so disposal does nothing.
            if (!DataAcquisition.Busy && !DataAcquisition.TestDataAvailable)
            {
                Context context = Program.Current;

                SiteInfo site = context.Site;
                // A site that is invalid or lacks a service type counts as no site, which later
                // decides whether the chosen service type is stored as temporary.
                if (!(site.IsValid && site.HasServiceType))
                {
                    site = null;
                }

                ServiceType serviceType = context.ServiceType;

                //Don't do normal probe detection on the 8-series if desiredMode is a Normal test.
                bool show8SeriesMillivolts8 = LowLevel.DataDll.TORDENIA_IsEightSeries() && 
                                            desiredMode == DataAcquisition.Mode.NORMAL_TEST;

                bool probesAreAllGood = false;
                // Probes count as good when a service type exists, the 8-series normal-test case
                // is excluded, and either checking is off or detection finds zero bad probes;
                // multiple-meter tests accept any count of bad probes. Example: an 8-series unit
                // in NORMAL_TEST skips detection, leaves the flag false and goes to the dialog.
                if (serviceType != null && !show8SeriesMillivolts8)
                {
                    if (checkForGoodProbes)
                    {
                        int badProbes = serviceType.DetectProbes(desiredMode == DataAcquisition.Mode.CT);
                        if (badProbes == 0 || isMultipleMeterTest)
                        {
                            probesAreAllGood = true;
                        }
                    }
                    else
                    {
                        probesAreAllGood = true;
                    }
                }

                if (!probesAreAllGood)
                {
                    
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Cancel;
                    // On four-series units no dialog is shown, result stays Cancel, and the code
                    // below falls back to ServiceType.Default.
                    if (!LowLevel.DataDll.TORDENIA_IsFourSeries())
                    {
                        using (Product.Forms.frmProbeSelectForComponentTest dialog = new Product.Forms.frmProbeSelectForComponentTest(serviceType))
                        {
                            result = dialog.ShowDialog();
                            if (result == System.Windows.Forms.DialogResult.OK)
                            {
                                serviceType = dialog.ServiceType;
                            }
                        }
                    }

                    // After this step serviceType is never null, which the configuration calls
                    // below rely on.
                    if (serviceType == null || result != System.Windows.Forms.DialogResult.OK)
                    {
                        serviceType = ServiceType.Default;
                    }

                    // Without a usable site, the selected type is recorded on the context as
                    // temporary.
                    if (site == null)
                    {
                        context.TemporaryServiceType = serviceType;
                    }
                }

                m_power = new DataAcquisition.Power();

                serviceType.NotifyLowLevel();
                serviceType.ConfigureDataAcquisition(isPhantomLoadMeterTest);


                // Only these four modes set power and display pairs, with an override list
                // replacing the predefined pairs; other modes such as CT keep what the
                // configuration step left.
                switch (desiredMode)
                {
                    case DataAcquisition.Mode.NORMAL_TEST:
                    case DataAcquisition.Mode.METER_TEST:
                    case DataAcquisition.Mode.RADIAN_CALIBRATION:
                    case DataAcquisition.Mode.BURDEN_MEASURE:
                        {
                            if (powerPairOverride != null)
                            {
                                serviceType.SetPowerAndDisplayPairs(powerPairOverride, true, true);
                            }
                            else
                            {
                                serviceType.SetPredefinedPowerAndDisplayPairs();
                            }
                        }
                        break;
                }



                if (reallyStart)
                {
                    StartAcquisition(desiredMode);
                }
                else
                {
                    // With reallyStart false nothing is started, so disposal will not call Stop.
                    m_shouldStop = false;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DataAcquisitionSession()
        {
            Dispose(false);
        }



        private bool m_disposed = false;
        private bool m_shouldStop = false;
        private DataAcquisition.Power m_power = null;


        /// <summary>
        /// The flag is set only after Start returns, so if Start throws, the session will not try
        /// to stop.
        /// </summary>
        private void StartAcquisition(DataAcquisition.Mode mode)
        {
            
            DataAcquisition.Start(mode);
            
            m_shouldStop = true;
        }

        private void StopAcquisition()
        {
           
            DataAcquisition.Stop();
           
            m_shouldStop = false;
        }

        /// <summary>
        /// The disposing flag is not consulted, so the finalizer path also stops acquisition and
        /// disposes m_power; m_disposed makes repeat calls no-ops.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                if (m_shouldStop)
                {
                    StopAcquisition();
                }
                if (m_power != null)
                {
                    m_power.Dispose();
                    m_power = null;
                }

                m_disposed = true;
            }
        }
    }
}
