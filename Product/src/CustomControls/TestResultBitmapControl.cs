/*
 * A bitmap control that tracks whether a test is wanted and whether it is done. ShouldTest also
 * sets visibility, clearing Tested erases the bitmap, and NeedTest is true only while a wanted
 * test is not yet done.
 */
using Ui;

namespace Product.CustomControls
{
    public class TestResultBitmapControl : BitmapControl {
        bool m_shouldTest;
        public bool ShouldTest {   get {   return m_shouldTest;  }
            set {   m_shouldTest = value;   Visible = value;    }   }

        bool m_tested;
        public bool Tested {   get {   return m_tested;  }
            set {   m_tested = value;   if ( !m_tested)  { Erase();  }  }  }

        public bool NeedTest { get { return ShouldTest  &&  !Tested; } }
        //------------------------------------------------------------------------------------------------
        public TestResultBitmapControl(bool shouldTest) {
            // Setting Tested to false through the property calls Erase, so the control starts with
            // a blank bitmap.
            ShouldTest = shouldTest;    Tested = false;
        }
    }// Class TestResultBitmapControl
}// Namespace Product.CustomControls
