/*
 * Three states; Ok is the zero default value.
 */
namespace Product {
    public enum PowerQuality {
        Ok,
        Low,
        High,
    }
}
