using System;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// A list of options that fills combo boxes and reads back which option is chosen. Each
    /// option shows a text and stands for an internal value of type T.
    /// </summary>
    public interface IComboBoxFiller<T>
    {
        void ConnectTo(ListControl listControl);

        void FillComboBox(ComboBox cbo);

        void FillComboBoxSelectInternalValue(ComboBox cbo, T internalValue);

        T GetSelectedValue(ComboBox cbo, T defaultValue);

        void SetSelectedValue(ComboBox cbo, T internalValue);
    }
}
