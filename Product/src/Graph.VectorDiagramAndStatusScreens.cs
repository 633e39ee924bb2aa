/*
 * Draws a three-phase vector diagram and a group of status screens with System.Drawing, taking
 * every live value from DataDll calls at draw time. The vector diagram normalizes the voltage and
 * current magnitudes, lays out a circle with crosshairs, and hands each phase to the voltage and
 * current line helpers, voltages first and currents second. drawStatusScreen picks one screen from
 * the viewport's StatusDisplay setting. The main screen stacks a text block of site and service
 * details above three side-by-side panels: active measurements, battery and power status. Each
 * panel converts a hardware reading into a coloured circle next to a label.
 */
namespace Product {
    using System;
    using System.Drawing;
    using Product.LowLevel;
    using Product.Resources;

    /// <summary>
    /// This class handles the display of graphs.
    /// </summary>
    public partial class Graph {
        /// <summary>
        /// Convenience wrapper to draw the vector diagram image onto an instance of a Graphics class.
        /// </summary>
        /// <param name="g">A Graphics class instance onto which to draw the current vector diagram.</param>
        /// <param name="vx">X position of top left corner of Graphics class instance to start drawing into.</param>
        /// <param name="vy">Y position of top left corner of Graphics class instance to start drawing into.</param>
        /// <param name="vwidth">Width (in pixels) of Graphics class instance to draw into.</param>
        /// <param name="vheight">Height (in pixels) of Graphics class instance to draw into.</param>
        /// <param name="Va">Fundamental phase A volts.</param>
        /// <param name="ThetaVa">Fundamental phase A volts theta.</param>
        /// <param name="Ia">Fundamental phase A current.</param>
        /// <param name="ThetaIa">Fundamental phase A current theta.</param>
        /// <param name="Vb">Fundamental phase B volts.</param>
        /// <param name="ThetaVb">Fundamental phase B volts theta.</param>
        /// <param name="Ib">Fundamental phase B current.</param>
        /// <param name="ThetaIb">Fundamental phase B current theta.</param>
        /// <param name="Vc">Fundamental phase C volts.</param>
        /// <param name="ThetaVc">Fundamental phase C volts theta.</param>
        /// <param name="Ic">Fundamental phase C current.</param>
        /// <param name="ThetaIc">Fundamental phase C current theta.</param>
        /// <param name="vaDesignator">Designator (A,B, or C) for Va vector.</param>
        /// <param name="vbDesignator">Designator (A,B, or C) for Vb vector.</param>
        /// <param name="vcDesignator">Designator (A,B, or C) for Vc vector.</param>
        /// <param name="iaDesignator">Designator (A,B, or C) for Ia vector.</param>
        /// <param name="ibDesignator">Designator (A,B, or C) for Ib vector.</param>
        /// <param name="icDesignator">Designator (A,B, or C) for Ic vector.</param>
        /// <param name="numGraphs">Number of Vector Diagrams to display (currently 1, 2, or 3).</param>
        private static void drawVectorDiagram(Graphics g, int vx, int vy, int vwidth, int vheight,
                                              float Va, float ThetaVa, float Ia, float ThetaIa,
                                              float Vb, float ThetaVb, float Ib, float ThetaIb,
                                              float Vc, float ThetaVc, float Ic, float ThetaIc,
                                              string vaDesignator, string vbDesignator, string vcDesignator,
                                              string iaDesignator, string ibDesignator, string icDesignator, int numGraphs, bool drawlarge) {

            // Marks which power-pair indexes have already been drawn. Voltages and currents share
            // it, so a later phase whose index is already marked is skipped rather than drawn
            // twice.
            bool[] shown = new bool[16];

            // Code all of our phases into an index...
            int Iadx, Vadx, Ibdx, Vbdx, Icdx, Vcdx;
            byte MeasureRangeSelectFlag;
            // Each index comes back as -1 when that phase has no pair; every drawing step below
            // checks for -1 before using the index.
            DataDll.TORDENIA_GetPowerPairsIndexes(out Vadx, out Iadx, out Vbdx, out Ibdx, out Vcdx, out Icdx, out MeasureRangeSelectFlag);

            int height = vheight;
            int graphicsBorder = 10;
            // Small screens use a narrower margin, so the circle takes more of the available
            // square.
            if (DataDll.TORDENIA_IsSmallScreen()) {
                graphicsBorder = 3;
            }

            // The circle fills the square of side vheight minus a border on each side: vheight 200
            // with border 10 gives diameter 180 and radius 90.
            int diameter = height - (2 * graphicsBorder);

            int radius = (int)(diameter * 0.5);

            int scaleDetails;
            // make it a bit smaller when not drawing a large diagram.
            if (!drawlarge || DataDll.TORDENIA_IsSmallScreen()) {
                // This size goes to the line-and-label helpers; compact diagrams and small screens
                // get the smaller value.
                scaleDetails = 13;
            } else {
                scaleDetails = 20;
            }

            int CENTER_X_OFFSET = graphicsBorder;
            int CENTER_Y_OFFSET = graphicsBorder;

            // The origin is the centre of the circle: with vx 0, border 10 and radius 90, ORIGIN_X
            // is 100.
            int ORIGIN_X = vx + CENTER_X_OFFSET + radius;
            int ORIGIN_Y = vy + CENTER_Y_OFFSET + radius;

            // Both angle offsets go unchanged to the voltage and current helpers; only the voltage
            // offset is adjusted below.
            int ANGLE_MARGIN = 270;
            int CURR_ANGLE_MARGIN = 150;

            Rectangle diagram = new Rectangle(CENTER_X_OFFSET + vx, CENTER_Y_OFFSET + vy, diameter, diameter);

            // With the clock position set to 12, the voltage offset drops from 270 to 180.
            if (DataDll.TORDENIA_VectorClockPosition() == 12) {
                //Center the Voltages on 12:00 vs 9:00...

                ANGLE_MARGIN -= 90;
            }

            // InputA becomes the largest voltage among the phases in use. With numGraphs 3 and Va
            // 120, Vb 118, Vc 121, it is 121.
            float InputA = Va;
            if (numGraphs > 1 && InputA < Vb) {
                InputA = Vb;
            }
            if (numGraphs > 2 && InputA < Vc) {
                InputA = Vc;
            }

            float InputB = Ia;
            if (numGraphs > 1 && InputB < Ib) {
                InputB = Ib;
            }
            if (numGraphs > 2 && InputB < Ic) {
                InputB = Ic;
            }

            // Dividing by the largest voltage puts the biggest voltage vector at length 1. In the
            // example, Vc becomes 1.0 and Va about 0.992. Phases beyond numGraphs are scaled too
            // but never drawn.
            Va = Va / InputA;
            Vb = Vb / InputA;
            Vc = Vc / InputA;

            // Currents are scaled the same way, then shrunk to 0.8 so they stay inside the voltage
            // vectors. With Ia 5 and Ib 4 and numGraphs 2, Ia becomes 0.8 and Ib 0.64.
            Ia = (float)((Ia / InputB) * 0.8);
            Ib = (float)((Ib / InputB) * 0.8);
            Ic = (float)((Ic / InputB) * 0.8);

            // Every pen, brush and font below is registered through Add, which returns the object,
            // inside this using block.
            using (Janitor j = new Janitor()) {
                Pen aPen;
                Pen bPen;
                Pen cPen;

                // Voltage vectors use thin pens, width 2 for the compact diagram and 3 for the
                // large one. Current vectors get thicker pens further down.
                if (!drawlarge) {
                    aPen = j.Add(new Pen(SelectColorFromDesignator('a'), 2.0F));
                    bPen = j.Add(new Pen(SelectColorFromDesignator('b'), 2.0F));
                    cPen = j.Add(new Pen(SelectColorFromDesignator('c'), 2.0F));

                } else {
                    aPen = j.Add(new Pen(SelectColorFromDesignator('a'), 3.0F));
                    bPen = j.Add(new Pen(SelectColorFromDesignator('b'), 3.0F));
                    cPen = j.Add(new Pen(SelectColorFromDesignator('c'), 3.0F));
                }

                // A thin black pen draws the frame, the circle and the crosshairs.
                Pen bPen1 = j.Add(new Pen(Color.Black, 1.0F));

                SolidBrush txtBrush = j.Add(new SolidBrush(Color.Black));

                Font txtFont;
                // The label font depends on both screen size and drawlarge: 5 or 8 point bold for
                // compact diagrams, 8 or 16 point regular for large ones.
                if (DataDll.TORDENIA_IsSmallScreen()) {
                    if (!drawlarge) {
                        txtFont = j.Add(new Font("Tahoma", 5, FontStyle.Bold));
                    } else {
                        txtFont = j.Add(new Font("Tahoma", 8, FontStyle.Regular));
                    }
                } else {
                    if (!drawlarge) {
                        txtFont = j.Add(new Font("Tahoma", 8, FontStyle.Bold));
                    } else {
                        txtFont = j.Add(new Font("Tahoma", 16, FontStyle.Regular));
                    }
                }

                // The frame is a square whose side is vheight, drawn from the top-left corner
                // passed in. The circle and the horizontal and vertical axes through the origin
                // are drawn inside it.
                g.DrawRectangle(bPen1, vx, vy, height, height);
                g.DrawEllipse(bPen1, diagram.Left, diagram.Top, diagram.Width, diagram.Height);
                g.DrawLine(bPen1, ORIGIN_X - radius, ORIGIN_Y, ORIGIN_X + radius, ORIGIN_Y);
                g.DrawLine(bPen1, ORIGIN_X, ORIGIN_Y - radius, ORIGIN_X, ORIGIN_Y + radius);

                // Only the large diagram gets a title, centred over the origin and 18 pixels above
                // the frame.
                Font titleFont = null;
                if (drawlarge) {
                    if (DataDll.TORDENIA_IsSmallScreen()) {
                        titleFont = j.Add(new Font("Tahoma", 12, FontStyle.Regular));
                    } else {
                        titleFont = j.Add(new Font("Tahoma", 24, FontStyle.Regular));
                    }
                    myDrawCenteredText(g, titleFont, txtBrush, Strings.VectorDiagram, ORIGIN_X, vy - 18);
                }

                SolidBrush aBrush = null;

                SolidBrush bBrush = null;

                SolidBrush cBrush = null;

                // Label brushes are coloured from the current designators. The voltage and current
                // of the same slot share a brush, so Va and Ia labels match.
                aBrush = j.Add(new SolidBrush(SelectColorFromIndex(iaDesignator)));

                bBrush = j.Add(new SolidBrush(SelectColorFromIndex(ibDesignator)));

                cBrush = j.Add(new SolidBrush(SelectColorFromIndex(icDesignator)));

                // The first voltage is drawn whenever its index exists, whatever numGraphs says.
                if (Vadx != -1) {
                    myDrawVoltageVectorLineAndLabel(g, SelectPenFromIndex(vaDesignator, aPen, bPen, cPen), ThetaVa, Va, ANGLE_MARGIN, CURR_ANGLE_MARGIN, txtFont, aBrush, vaDesignator, ORIGIN_X, ORIGIN_Y, radius,scaleDetails);
                    shown[Vadx] = true;
                }

                // The B voltage needs numGraphs of at least 2 and an index not already drawn. If
                // Vbdx equals Vadx, that pair is shown only once.
                if (Vbdx != -1 && numGraphs > 1 && shown[Vbdx] != true) {
                    myDrawVoltageVectorLineAndLabel(g, SelectPenFromIndex(vbDesignator, aPen, bPen, cPen), ThetaVb, Vb, ANGLE_MARGIN, CURR_ANGLE_MARGIN, txtFont, bBrush, vbDesignator, ORIGIN_X, ORIGIN_Y, radius,scaleDetails);
                    shown[Vbdx] = true;
                }

                if (Vcdx != -1 && numGraphs > 2 && shown[Vcdx] != true) {
                    myDrawVoltageVectorLineAndLabel(g, SelectPenFromIndex(vcDesignator, aPen, bPen, cPen), ThetaVc, Vc, ANGLE_MARGIN, CURR_ANGLE_MARGIN, txtFont, cBrush, vcDesignator, ORIGIN_X, ORIGIN_Y, radius, scaleDetails);
                    shown[Vcdx] = true;
                }

                // The thin voltage pens are released and replaced with thicker ones (3 compact, 5
                // large) before the currents are drawn.
                aPen.Dispose();
                bPen.Dispose();
                cPen.Dispose();

                aPen = null;
                bPen = null;
                cPen = null;

                if (!drawlarge) {
                    aPen = j.Add(new Pen(SelectColorFromDesignator('a'), 3.0F));
                    bPen = j.Add(new Pen(SelectColorFromDesignator('b'), 3.0F));
                    cPen = j.Add(new Pen(SelectColorFromDesignator('c'), 3.0F));
                } else {
                    aPen = j.Add(new Pen(SelectColorFromDesignator('a'), 5.0F));
                    bPen = j.Add(new Pen(SelectColorFromDesignator('b'), 5.0F));
                    cPen = j.Add(new Pen(SelectColorFromDesignator('c'), 5.0F));
                }

                // Currents are drawn after the voltages, so they paint over any voltage line they
                // overlap. The first current only needs a valid index; it is not checked against
                // the shown flags.
                if (Iadx != -1) {
                    myDrawCurrentVectorLineAndLabel(g, SelectPenFromIndex(iaDesignator, aPen, bPen, cPen), ThetaIa, Ia, ANGLE_MARGIN, CURR_ANGLE_MARGIN, txtFont, aBrush, iaDesignator, ORIGIN_X, ORIGIN_Y, radius, scaleDetails);
                    shown[Iadx] = true;
                }

                // Because the shown flags are shared, a B or C current whose index matches one
                // already marked by a voltage or earlier current is skipped.
                if (Ibdx != -1 && numGraphs > 1 && shown[Ibdx] != true) {
                    myDrawCurrentVectorLineAndLabel(g, SelectPenFromIndex(ibDesignator, aPen, bPen, cPen), ThetaIb, Ib, ANGLE_MARGIN, CURR_ANGLE_MARGIN, txtFont, bBrush, ibDesignator, ORIGIN_X, ORIGIN_Y, radius, scaleDetails);
                    shown[Ibdx] = true;
                }

                if (Icdx != -1 && numGraphs > 2 && shown[Icdx] != true) {
                    myDrawCurrentVectorLineAndLabel(g, SelectPenFromIndex(icDesignator, aPen, bPen, cPen), ThetaIc, Ic, ANGLE_MARGIN, CURR_ANGLE_MARGIN, txtFont, cBrush, icDesignator, ORIGIN_X, ORIGIN_Y, radius, scaleDetails);
                    shown[Icdx] = true;
                }
            }
        }

        /// <summary>
        /// Method to draw the current top-level (first) status screen.
        /// </summary>
        /// <param name="g">Graphics instance to draw onto.</param>
        public static void drawStatusScreen(Graphics g, Product.CustomControls.GraphViewport viewport) {
            // Selects the screen from the viewport's current StatusDisplay. A value not listed in
            // the cases draws nothing.
            switch (viewport.StatusDisplay) {
                default: {
                         break;
                     }
                case GraphConst.StatusDisplay.PMSD_MAIN: {
                         drawMainStatusScreen(g, viewport);
                         break;
                     }
                case GraphConst.StatusDisplay.PMSD_INTERNALS: {
                         drawInternalsStatusScreen(g, viewport);
                         break;
                     }
                case GraphConst.StatusDisplay.PMSD_SOFTWARE: {
                         drawSoftwareStatusScreen(g, viewport);
                         break;
                     }
                case GraphConst.StatusDisplay.PMSD_CONFIG: {
                         drawSystemConfigurationScreen(g, viewport);
                         break;
                     }
                case GraphConst.StatusDisplay.PMSD_DCO_HISTORY: {
                         drawDCOScreen(g, viewport);
                         break;
                     }
                case GraphConst.StatusDisplay.PMSD_CALIBRATION_HISTORY: {
                         drawCalibrationScreen(g, viewport);
                         break;
                     }
            }

        }
        /// <summary>
        /// Method to draw the specific status screen.
        /// </summary>
        /// <param name="g">Graphics instance to draw onto.</param>
        private static void drawMainStatusScreen(Graphics g, Product.CustomControls.GraphViewport viewport) {
            Font myFont;
            int topMargin, leftMargin;
            int maxRegularFontHeigth;
            int siteId, customer, serviceType, dateTime;

            string siteIdText = Strings.ActiveSiteID;
            string customerText = Strings.Customer + ":";
            string serviceTypeText = Strings.ServiceType + ":";
            string dateTimeText = Strings.DateTime;

            // Fixed pixel offsets for the label column and the first text row.
            topMargin = 30;
            leftMargin = 20;

            using (Janitor j = new Janitor()) {
                myFont = j.Add(new Font("Arial", 12, FontStyle.Bold));
                Brush myBlackBrush = j.Add(new SolidBrush(Color.Black));
                // The row pitch is 1.25 times the measured height of the site-ID caption in the
                // bold font. A 20-pixel height gives 25, so the four rows sit at 30, 55, 80 and
                // 105.
                maxRegularFontHeigth = (int)g.MeasureString(siteIdText, myFont).Height;

                maxRegularFontHeigth = maxRegularFontHeigth * 5 / 4;

                siteId = topMargin;

                customer = siteId + maxRegularFontHeigth;
                serviceType = customer + maxRegularFontHeigth;
                dateTime = serviceType + maxRegularFontHeigth;

                // The value column starts a third of the viewport width in, less 10 net pixels:
                // width 600 gives x 190.
                int leftMargin2 = leftMargin + viewport.Width / 3 - 30;

                string idString, filenameString, fullServiceTypeString;

                // The date and time are captured once per draw and formatted with the default
                // culture format.
                DateTime now = DateTime.Now;
                string dtString = now.ToLocalTime().ToString();

                myDrawLeftText(g, myFont, myBlackBrush, siteIdText, leftMargin, siteId);

                myDrawLeftText(g, myFont, myBlackBrush, customerText, leftMargin, customer);

                myDrawLeftText(g, myFont, myBlackBrush, serviceTypeText, leftMargin, serviceType);

                myDrawLeftText(g, myFont, myBlackBrush, dateTimeText, leftMargin, dateTime);

                // If the site is not valid, the site ID and customer show the None string instead.
                myDrawLeftText(g, myFont, myBlackBrush, Program.Current.Site.IsValid ? Program.Current.Site.SiteId : Strings.None, leftMargin2, siteId);

                myDrawLeftText(g, myFont, myBlackBrush, Program.Current.Site.IsValid ? Program.Current.Site.Customer : Strings.None, leftMargin2, customer);

                // The service row joins description and file name with " - ". When no service type
                // is set, both halves are None.
                idString = Program.Current.ServiceType != null ? Program.Current.ServiceType.Description : Strings.None;
                filenameString = Program.Current.ServiceType != null ? Program.Current.ServiceType.FileName : Strings.None;
                fullServiceTypeString = idString + " - " + filenameString;

                myDrawLeftText(g, myFont, myBlackBrush, fullServiceTypeString, leftMargin2, serviceType);

                myDrawLeftText(g, myFont, myBlackBrush, dtString, leftMargin2, dateTime);

                // The three bottom panels share the lower third of the viewport. With height 480
                // and width 600, they start at y 300, each is 145 wide and 150 tall, and their
                // left edges are at 20, 215 and 410.
                int currentStatusY = (viewport.Height - topMargin) * 2 / 3;
                int currentStatusWidth = (viewport.Width - leftMargin) / 4;
                int currentStatusHeight = (viewport.Height - topMargin) / 3;

                drawActiveMeasurementsScreen(g, leftMargin, currentStatusY, currentStatusWidth, currentStatusHeight, viewport);
                drawBatteryScreen(g, (leftMargin + currentStatusWidth + 50), currentStatusY, currentStatusWidth, currentStatusHeight, viewport);
                drawPowerStatusScreen(g, (leftMargin + (currentStatusWidth * 2) + 100), currentStatusY, currentStatusWidth, currentStatusHeight, viewport);
            }
        }

        /// <summary>
        /// Reads the FPGA register bit through DataDll. Any nonzero result picks the first brush
        /// and zero picks the second, so callers choose which state shows green.
        /// </summary>
        private static Brush GetColorForFPGAVal(int reg, int shift, Brush tr, Brush fal) {
            int val = DataDll.TORDENIA_GetFPGAVal(reg, (short)shift);

            if (val != 0) {
                return tr;
            }
            return fal;
        }

        /// <summary>
        /// Only a pin value of exactly 1 selects the high brush; any other value returned selects
        /// the low brush.
        /// </summary>
        private static Brush GetColorForGPIOVal(UInt32 pin, Brush hi, Brush lo) {
            int val = DataDll.TORDENIA_GetGPIOVal(pin);

            if (val == 1) {
                return hi;
            }
            return lo;
        }

        private static void drawActiveMeasurementsScreen(Graphics g, int xMargin, int yMargin, int width,
                                                         int height, Product.CustomControls.GraphViewport viewport) {
            int wStep;
            int hStep;
            int hVariance;

            using (Janitor j = new Janitor()) {
                Font regularFont = j.Add(new Font("Arial", 10, FontStyle.Regular));
                Font underLineFont = j.Add(new Font("Arial", 14, FontStyle.Underline));

                Brush blackBrush = j.Add(new SolidBrush(Color.Black));
                Brush whiteBrush = j.Add(new SolidBrush(Color.White));
                Brush greenBrush = j.Add(new SolidBrush(Color.Green));
                Brush redBrush = j.Add(new SolidBrush(Color.Red));
                Pen graphBorder = j.Add(new Pen(Color.Black));

                string activeMeasurementsText = Strings.ActiveMeasurements;

                // The heading is centred over the panel's width at the panel's top y.
                myDrawCenteredText(g, underLineFont, blackBrush, activeMeasurementsText, xMargin + width / 2, yMargin);

                // The row pitch is 1.25 times the height of the heading text measured in the
                // 10-point font. Five rows follow the heading: phase letters, then one row per
                // quantity.
                wStep = (int)g.MeasureString(activeMeasurementsText, regularFont).Height;
                wStep = wStep * 5 / 4;

                int currentY = yMargin + wStep;
                int currentY2 = currentY + wStep;
                int currentY3 = currentY2 + wStep;
                int currentY4 = currentY3 + wStep;
                int currentY5 = currentY4 + wStep;

                int currentX = xMargin;

                hVariance = 5;
                // The first quarter of the width plus 5 pixels is kept for row labels, and the
                // rest is split into four equal steps. With width 145, hStep is 41, each step is
                // 26, and the A, B, C and N columns fall at 67, 93, 119 and 145. These are
                // computed from width and hStep only.
                hStep = (width / 4) + hVariance;

                int atColumn = hStep + (width - hStep) / 4;
                int btColumn = hStep + ((width - hStep) / 4) * 2;
                int ctColumn = hStep + ((width - hStep) / 4) * 3;
                int ntColumn = hStep + ((width - hStep) / 4) * 4;

                myDrawCenteredText(g, regularFont, blackBrush, Strings.PhaseAChar, atColumn, currentY);

                myDrawCenteredText(g, regularFont, blackBrush, Strings.PhaseBChar, btColumn, currentY);

                myDrawCenteredText(g, regularFont, blackBrush, Strings.PhaseCChar, ctColumn, currentY);

                myDrawCenteredText(g, regularFont, blackBrush, Strings.PhaseNChar, ntColumn, currentY);

                // The two voltage row labels come from Configuration and the two current labels
                // from Strings.
                myDrawLeftText(g, regularFont, blackBrush, Configuration.SecV, currentX, currentY2);

                myDrawLeftText(g, regularFont, blackBrush, Strings.SecI, currentX, currentY3);

                myDrawLeftText(g, regularFont, blackBrush, Configuration.PriV, currentX, currentY4);

                myDrawLeftText(g, regularFont, blackBrush, Strings.PriI, currentX, currentY5);


                // Fills a 4 by 4 grid. Each prefix selects a row and each phase letter a column,
                // and every cell is coloured from DataDll's status for that pair.
                DrawCircleIndicator(g, atColumn, currentY2, GetColorForActiveMeasurement("SV", "a", greenBrush, redBrush, whiteBrush), graphBorder);
                DrawCircleIndicator(g, btColumn, currentY2, GetColorForActiveMeasurement("SV", "b", greenBrush, redBrush, whiteBrush), graphBorder);
                DrawCircleIndicator(g, ctColumn, currentY2, GetColorForActiveMeasurement("SV", "c", greenBrush, redBrush, whiteBrush), graphBorder);
                DrawCircleIndicator(g, ntColumn, currentY2, GetColorForActiveMeasurement("SV", "n", greenBrush, redBrush, whiteBrush), graphBorder);

                DrawCircleIndicator(g, atColumn, currentY3, GetColorForActiveMeasurement("SI", "a", greenBrush, redBrush, whiteBrush), graphBorder);
                DrawCircleIndicator(g, btColumn, currentY3, GetColorForActiveMeasurement("SI", "b", greenBrush, redBrush, whiteBrush), graphBorder);
                DrawCircleIndicator(g, ctColumn, currentY3, GetColorForActiveMeasurement("SI", "c", greenBrush, redBrush, whiteBrush), graphBorder);
                DrawCircleIndicator(g, ntColumn, currentY3, GetColorForActiveMeasurement("SI", "n", greenBrush, redBrush, whiteBrush), graphBorder);

                DrawCircleIndicator(g, atColumn, currentY4, GetColorForActiveMeasurement("PV", "a", greenBrush, redBrush, whiteBrush), graphBorder);
                DrawCircleIndicator(g, btColumn, currentY4, GetColorForActiveMeasurement("PV", "b", greenBrush, redBrush, whiteBrush), graphBorder);
                DrawCircleIndicator(g, ctColumn, currentY4, GetColorForActiveMeasurement("PV", "c", greenBrush, redBrush, whiteBrush), graphBorder);
                DrawCircleIndicator(g, ntColumn, currentY4, GetColorForActiveMeasurement("PV", "n", greenBrush, redBrush, whiteBrush), graphBorder);

                DrawCircleIndicator(g, atColumn, currentY5, GetColorForActiveMeasurement("PI", "a", greenBrush, redBrush, whiteBrush), graphBorder);
                DrawCircleIndicator(g, btColumn, currentY5, GetColorForActiveMeasurement("PI", "b", greenBrush, redBrush, whiteBrush), graphBorder);
                DrawCircleIndicator(g, ctColumn, currentY5, GetColorForActiveMeasurement("PI", "c", greenBrush, redBrush, whiteBrush), graphBorder);
                DrawCircleIndicator(g, ntColumn, currentY5, GetColorForActiveMeasurement("PI", "n", greenBrush, redBrush, whiteBrush), graphBorder);


            }
        }

        /// <summary>
        /// The 14-pixel circle is centred on (x, y): it is filled first, then outlined so the
        /// border stays visible over the fill.
        /// </summary>
        private static void DrawCircleIndicator(Graphics g, int x, int y, Brush brush, Pen pen) {
            int diameter = 14;
            g.FillEllipse(brush, x - (diameter / 2), y - (diameter / 2), diameter, diameter);
            g.DrawEllipse(pen, x - (diameter / 2), y - (diameter / 2), diameter, diameter);
        }

        /// <summary>
        /// A status of 0 selects good, 1 selects bad, and any other value selects notused.
        /// </summary>
        private static Brush GetColorForActiveMeasurement(string prefix, string phase, Brush good, Brush bad, Brush notused) {
            int val = DataDll.TORDENIA_GetColorForActiveMeasurement(prefix, phase);

            if (val == 0) {
                return good;
            }
            if (val == 1) {
                return bad;
            }
            return notused;
        }

        private static void drawBatteryIndicator(Graphics g, int xMargin, int yMargin, int width,
                                                 int height, Product.CustomControls.GraphViewport viewport, int percentFromPIC) {
            int percent = 10;
            string percentText;
            Font regularFont;
            using (Janitor j = new Janitor()) {
                regularFont = j.Add(new Font("Arial", 10, FontStyle.Regular));

                Brush blackBrush = j.Add(new SolidBrush(Color.Black));
                Brush blueBrush = j.Add(new SolidBrush(Color.Blue));
                Brush redBrush = j.Add(new SolidBrush(Color.Red));

                Pen graphBorder = j.Add(new Pen(Color.Black));

                // Three-series units use the percentage passed in from the charger query. Other
                // units read DataDll's battery percentage and truncate it to an int, so 57.9 shows
                // as 57.
                if (DataDll.TORDENIA_IsThreeSeries()) {
                    percent = percentFromPIC;
                } else {
                    float pct;
                    pct = DataDll.TORDENIA_GetBatteryPercentValue();
                    percent = (int)pct;
                }

                // The bar outline is only half the given height; the lower half holds the
                // percentage text.
                g.DrawRectangle(graphBorder, xMargin, yMargin, width, height / 2);

                percentText = percent.ToString() + "%";

                // The fill width scales with the percentage using integer maths: width 96 at 45
                // percent fills 43 pixels. Below 20 percent the fill is red, otherwise blue.
                if (percent < 20) {
                    g.FillRectangle(redBrush, xMargin, yMargin, width * percent / 100, height / 2);
                } else {
                    g.FillRectangle(blueBrush, xMargin, yMargin, width * percent / 100, height / 2);
                }
                // The label is centred under the bar, 2 pixels above the bottom of the given
                // height.
                myDrawCenteredText(g, regularFont, blackBrush, percentText, xMargin + (width / 2), yMargin + height - 2);

            }
        }

        private static void drawBatteryScreen(Graphics g, int xMargin, int yMargin, int width,
                                              int height, Product.CustomControls.GraphViewport viewport) {
            // Four-series and eight-series units show no battery panel at all.
            if (DataDll.TORDENIA_IsFourSeries() || DataDll.TORDENIA_IsEightSeries()) {
                return;
            }

            Font regularFont, underLineFont;
            int wStep;

            using (Janitor j = new Janitor()) {
                regularFont = j.Add(new Font("Arial", 10, FontStyle.Regular));

                underLineFont = j.Add(new Font("Arial", 14, FontStyle.Underline));

                Brush blackBrush = j.Add(new SolidBrush(Color.Black));
                Brush greenBrush = j.Add(new SolidBrush(Color.Green));
                Brush redBrush = j.Add(new SolidBrush(Color.Red));
                Brush whiteBrush = j.Add(new SolidBrush(Color.White));
                Brush goldenBrush = j.Add(new SolidBrush(Color.Goldenrod));

                Pen graphBorder = j.Add(new Pen(Color.Black));

                string batteryText = Strings.Battery;

                myDrawLeftText(g, underLineFont, blackBrush, batteryText, xMargin, yMargin);

                wStep = (int)g.MeasureString(batteryText, regularFont).Height;
                wStep = wStep * 5 / 4;

                // Indicator rows start one pitch plus 2 pixels below the heading. Six row
                // positions are prepared; the sixth holds the charge bar.
                int currentY = yMargin + wStep + 2;
                int currentY2 = currentY + wStep;
                int currentY3 = currentY2 + wStep;
                int currentY4 = currentY3 + wStep;
                int currentY5 = currentY4 + wStep;
                int currentY6 = currentY5 + wStep;

                int currentX = xMargin;
                // Labels start a quarter of the panel width plus 5 pixels to the right of the
                // indicator centres.
                int currentX2 = xMargin + width / 4 + 5;

                bool isCharging = false;
                bool isFault = false;
                int batteryPercent = 0;

                // Three-series units get charging, fault and percentage from a single DataDll call
                // and show three indicators.
                if (DataDll.TORDENIA_IsThreeSeries()) {

                    DataDll.TORDENIA_PIC16ChargingAndFaultAndBatteryPercent(out isCharging, out isFault, out batteryPercent);

                    DrawCircleIndicator(g, currentX, currentY, isCharging ? greenBrush : whiteBrush, graphBorder);
                    myDrawLeftText(g, regularFont, blackBrush, Strings.Charging, currentX2, currentY);

                    DrawCircleIndicator(g, currentX, currentY2, isFault ? redBrush : whiteBrush, graphBorder);
                    myDrawLeftText(g, regularFont, blackBrush, Strings.Fault, currentX2, currentY2);

                    // The temperature indicator is red only when the unit is not charging, reports
                    // a fault, and auxiliary power is on. Otherwise it is green.
                    bool hot = (!isCharging && isFault!=false && DataDll.TORDENIA_AuxPowerIsOn()) ? true : false;
                    DrawCircleIndicator(g, currentX, currentY3, hot ? redBrush : greenBrush, graphBorder);
                    myDrawLeftText(g, regularFont, blackBrush, Strings.BatteryTemperature, currentX2, currentY3);

                } else {

                    // Other units read one GPIO pin per row, and the brush order sets which level
                    // is the alarm. For Charger Ready a high pin shows red. For Charging, Top Off
                    // and Fault a low pin lights the indicator. For Paused a high pin shows gold.
                    DrawCircleIndicator(g, currentX, currentY, GetColorForGPIOVal(GPIO_CHARGER_READY, redBrush, greenBrush), graphBorder);
                    myDrawLeftText(g, regularFont, blackBrush, Strings.ChargerReady, currentX2, currentY);

                    DrawCircleIndicator(g, currentX, currentY2, GetColorForGPIOVal(15, whiteBrush, greenBrush), graphBorder);
                    myDrawLeftText(g, regularFont, blackBrush, Strings.Charging, currentX2, currentY2);

                    DrawCircleIndicator(g, currentX, currentY3, GetColorForGPIOVal(19, whiteBrush, greenBrush), graphBorder);
                    myDrawLeftText(g, regularFont, blackBrush, Strings.TopOffMode, currentX2, currentY3);

                    DrawCircleIndicator(g, currentX, currentY4, GetColorForGPIOVal(91, goldenBrush, whiteBrush), graphBorder);
                    myDrawLeftText(g, regularFont, blackBrush, Strings.Paused, currentX2, currentY4);

                    DrawCircleIndicator(g, currentX, currentY5, GetColorForGPIOVal(12, whiteBrush, redBrush), graphBorder);
                    myDrawLeftText(g, regularFont, blackBrush, Strings.Fault, currentX2, currentY5);
                }

                // The charge bar appears only while auxiliary power is off. batteryPercent is
                // filled only on the three-series path, and only that path uses it.
                if (!DataDll.TORDENIA_AuxPowerIsOn()) {
                    // The bar gets two thirds of the panel width and 1.5 row pitches of height,
                    // half of which is the bar itself.
                    drawBatteryIndicator(g, currentX, currentY6, width * 2 / 3, wStep * 3 / 2, viewport, batteryPercent);
                }
            }
        }

        private static void drawPowerStatusScreen(Graphics g, int xMargin, int yMargin, int width,
                                                  int height, Product.CustomControls.GraphViewport viewport) {
            // Three-series units show no power-status panel.
            if (DataDll.TORDENIA_IsThreeSeries()) {
                return;
            }

            Font regularFont, underLineFont;
            int wStep;

            using (Janitor j = new Janitor()) {
                regularFont = j.Add(new Font("Arial", 10, FontStyle.Regular));

                underLineFont = j.Add(new Font("Arial", 14, FontStyle.Underline));

                Brush blackBrush = j.Add(new SolidBrush(Color.Black));
                Brush greenBrush = j.Add(new SolidBrush(Color.Green));
                Brush redBrush = j.Add(new SolidBrush(Color.Red));

                Pen graphBorder = j.Add(new Pen(Color.Black));

                string powerStatusText = Strings.PowerStatus;

                myDrawLeftText(g, underLineFont, blackBrush, powerStatusText, xMargin, yMargin);

                wStep = (int)g.MeasureString(powerStatusText, regularFont).Height;
                wStep = wStep * 5 / 4;

                int currentY = yMargin + wStep + 2;
                int currentY2 = currentY + wStep;
                int currentY3 = currentY2 + wStep;
                int currentY4 = currentY3 + wStep;
                int currentY5 = currentY4 + wStep;

                int currentX = xMargin;
                int currentX2 = xMargin + width / 4 + 5;

                // The Auxiliary AC row exists only on the original model. A nonzero bit at shift
                // 10 shows red, the reverse of the rows below, so the first row position stays
                // empty on other models.
                if (DataDll.TORDENIA_IsOriginalPowerMaster()) {
                    DrawCircleIndicator(g, currentX, currentY, GetColorForFPGAVal(FPGA_POWER_REGISTER, 10, redBrush, greenBrush), graphBorder);
                    myDrawLeftText(g, regularFont, blackBrush, Strings.AuxiliaryAC, currentX2, currentY);
                }

                // For the remaining FPGA rows a nonzero bit shows green and zero shows red.
                DrawCircleIndicator(g, currentX, currentY2, GetColorForFPGAVal(FPGA_POWER_REGISTER, 12, greenBrush, redBrush), graphBorder);
                myDrawLeftText(g, regularFont, blackBrush, Strings.Auxiliary12V, currentX2, currentY2);

                DrawCircleIndicator(g, currentX, currentY3, GetColorForFPGAVal(FPGA_POWER_REGISTER, FPGA_LCD_POWER, greenBrush, redBrush), graphBorder);
                myDrawLeftText(g, regularFont, blackBrush, Strings.LCDPower, currentX2, currentY3);

                // The analog and digital power rows read GPIO pins: a value of 1 shows green and
                // anything else red.
                DrawCircleIndicator(g, currentX, currentY4, GetColorForGPIOVal(114, greenBrush, redBrush), graphBorder);
                myDrawLeftText(g, regularFont, blackBrush, Strings.AnalogPower, currentX2, currentY4);

                DrawCircleIndicator(g, currentX, currentY5, GetColorForGPIOVal(54, greenBrush, redBrush), graphBorder);
                myDrawLeftText(g, regularFont, blackBrush, Strings.DigitalPower, currentX2, currentY5);

            }
        }
    }
}
