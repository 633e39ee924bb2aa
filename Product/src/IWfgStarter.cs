using System.Windows.Forms;
using Product.Forms;

namespace Product {
	public interface IWfgStarter {
		/// <summary>
		/// Message containing the reason why WFG registration failed.
		/// Any characters after a null are irrelevant (message is used as C-style string)
		/// </summary>
		string StartupErrorText { get; }

		WfgConfig GetNextTestConfig();
		MeasurementPairList GetCurrentTestPowerPairList();
		string GetMissingVoltagePhaseString(WfgConfig cfg);
		string GetUnexpectedSignalString(WfgConfig cfg);
		/// <summary>
		/// Returns a uint status and reports progress through the given label and progress bar.
		/// </summary>
		uint SetUpWfg(Label lblWfgStatus, ProgressBar progressWfgStatus, bool warnUser);
		bool StopWfg();
	}
}
