/*
 * Probe selection outcome; None, the zero value, means no fault.
 */
namespace Product.Forms {
    public enum ProbeSelectFault {
        None,
        TooFewSecondaryCurrentInputs,
    }
}
