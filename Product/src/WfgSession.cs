using System;

namespace Product
{
    /// <summary>
    /// Safe management object to provide ownership rights to the WFG processor.
    /// </summary>
    /// <remarks>
    /// This object is not thread safe, and so should be used to work with the
    /// WFG processor from a single thread.  Note that it may be used to modify
    /// more than one WFG, serially.
    /// </remarks>
    public class WfgSession : IDisposable
    {
        private bool m_disposed;

        private WfgConfig m_activeConfig;

        private DataAcquisition.Power m_power = new DataAcquisition.Power();

        /// <summary>
        /// This is the configuration that the session is using to model the device.
        /// The setter of this member may be used to transition the device to a new configuration.
        /// </summary>
        public WfgConfig ActiveConfig
        {
            get { return m_activeConfig; }
            set
            {
                bool stop = false;
                WfgConfig last = m_activeConfig;
                WfgConfig current = value;

                // Determine if the setup is different, and make sure to stop in that case
                if (last != null)
                {
                    // A change of waveform, or a null value, means the running setup no longer
                    // matches and must be stopped first.
                    if (current == null || !current.GetVoltageProfile().SameWaveforms(last.GetVoltageProfile()))
                    {
                        stop = true;
                    }
                    else
                    {
                        // The waveforms match, so compare the ranges of all three voltage phases.
                        // Any difference also forces a stop.
                        for (int i = 0; i < 3; i++)
                        {
                            if (!current.VoltagePhases[i].SameRanges(last.VoltagePhases[i]))
                            {
                                stop = true;
                                break;
                            }
                        }
                    }
                }

                // Do some pre-action to make sure the WFG is in a valid state to start or change run modes
                if (stop)
                {
                    // Retry the stop up to five times, 50 ms apart, so the device gets at most
                    // about 250 ms to accept it. If every attempt fails, the new configuration is
                    // still started below.
                    for (int i = 5; 0 < i; i--)
                    {
                        if (!LowLevel.DataDll.TORDENIA_StopWfg())
                        {
                            System.Threading.Thread.Sleep(50);
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                // Start the processor (or change the run mode)
                if (current != null)
                {
                    // Both flags are true on a first start or after a stop, so the processor is
                    // fully reinitialised. Otherwise only the run mode changes on a setup that is
                    // already running.
                    current.Start(
                        stop || last == null,
                        stop || last == null);
                }

                // The new value is stored even when it is null. The next change then skips the
                // comparison, because there is no previous configuration to compare against.
                m_activeConfig = current;
            }
        }

        /// <summary>
        /// The finalizer stops the generator if Dispose was never called.
        /// </summary>
        ~WfgSession()
        {
            Dispose(false);
        }

        /// <summary>
        /// Use to clean up the session
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // The bulk of the dispose goes here, following a pattern from MSDN
        private void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                // The managed Power object is released only on an explicit Dispose. Managed
                // members must not be touched from the finalizer.
                if (disposing) // Dispose only in this case, not when called from the finalize method
                {
                    using (m_power)
                    {
                        m_power = null;
                    }
                }
                // Stopping the generator happens on both the Dispose and the finalizer paths, so
                // the WFG is halted however the session ends.
                LowLevel.DataDll.TORDENIA_StopWfg();
            }
        }
    }
}
