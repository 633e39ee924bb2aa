/*
 * Renders the read-only diagnostic pages of a graph view: internal supply voltages with coloured
 * status dots, internal temperature, installed options, software and firmware revisions, system
 * configuration, calibration history and DCO history. Each drawing method is static, takes a
 * Graphics plus layout figures, and queries DataDll for live values at draw time. It lays text out
 * in rows whose spacing comes from the measured height of the page title. The composite pages call
 * the panel methods: drawInternalsStatusScreen places the voltage and temperature panels side by
 * side, and drawSoftwareStatusScreen draws the installed-options panel below its revision table.
 * Fonts, brushes and pens are created per call and registered with a Janitor that lives for the
 * using block.
 */
using System;
using System.Text;
using System.Drawing;

using Product.LowLevel;
using Product.Resources;
using Product.CustomControls;

namespace Product
{
    public partial class Graph
    {
        /// <summary>
        /// Draws the voltage panel with one row per supply: a circle indicator at x1, the reading
        /// at x1_1 and a label at x1_2. Which rows appear depends on the series queries. Each
        /// reading colours its dot red or green against a threshold, or black when the matching
        /// enable check read zero.
        /// </summary>
        private static void drawInternalVoltageScreen(Graphics g, int xMargin, int yMargin, int width, int height, GraphViewport viewport)
        {
            // Every font, brush and pen is passed through janitor.Add, which returns it for use,
            // so each one is tied to the Janitor scoped to this using block.
            using (Janitor janitor = new Janitor())
            {

                Font font = janitor.Add<Font>(new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular));
                Font fontUnderlined = janitor.Add<Font>(new System.Drawing.Font("Arial", 14, System.Drawing.FontStyle.Underline));

                Brush blackBrush = janitor.Add<Brush>(new SolidBrush(Color.Black));
                Brush greenBrush = janitor.Add<Brush>(new SolidBrush(Color.Green));
                Brush redBrush = janitor.Add<Brush>(new SolidBrush(Color.Red));
                Pen blackPen = janitor.Add<Pen>(new Pen(Color.Black));

                string titleStr = Strings.InternalVoltages;

                // The title is drawn at the panel's margins, and the first data row starts two
                // spacings below it.
                myDrawLeftText(g, fontUnderlined, blackBrush, titleStr, xMargin, yMargin);

                // The title height is measured with the regular body font, not the larger
                // underlined title font, so the row pitch follows body-text height.
                SizeF titleSize = g.MeasureString(titleStr, font);
                int titleHeight = (int)titleSize.Height;

                const int lineMarginMultiplier = 5;

                // spacing is 5/4 of the text height in integer arithmetic. For a 16-pixel height
                // it is 16 * 5 / 4 = 20, and with yMargin 30 the first row lands at y1 = 30 + 40 =
                // 70.
                int spacing = titleHeight * lineMarginMultiplier / 4;


                int y1 = yMargin + (spacing * 2);
                // On four-series units the main and battery rows are not drawn, so y2 collapses
                // onto y1 and every later row moves up one spacing. With the numbers above, y3
                // becomes 90 instead of 110.
                int y2 = DataDll.TORDENIA_IsFourSeries() ? y1 : y1 + spacing;
                int y3 = y2 + spacing;
                int y4 = y3 + spacing;
                int y5 = y4 + spacing;

                int x1 = xMargin;
                // Columns are fractions of the panel width using integer division: for width 213,
                // x1_1 = xMargin + 26 and x1_2 = x1_1 + 53.
                int x1_1 = xMargin + width / 8;
                int x1_2 = x1_1 + width / 4;

                // The three flags start true and are cleared only when the corresponding hardware
                // read returns exactly zero, so any non-zero value counts as on. They select the
                // black dots below.
                bool isFpga1100AndMux = true;
                bool is5VOn = true;
                bool is3_3VOn = true;
                
                if (DataDll.TORDENIA_GetFPGAVal(FPGA_POWER_REGISTER, 0x0A) == 0)
                {
                    isFpga1100AndMux = false;
                }

                // GPIO 114 gates the dots of the 13 V, 5 V and VREF rows; GPIO 54 below gates only
                // the 3.3 V row.
                if (DataDll.TORDENIA_GetGPIOVal(114) == 0)
                {
                    is5VOn = false;
                }

                if (DataDll.TORDENIA_GetGPIOVal(54) == 0)
                {
                    is3_3VOn = false;
                }

                {
                    double voltage;
                    Brush b;
                    String voltageStr;
                    // charging is false unless one of the branches below sets it; it only chooses
                    // the label of the battery row.
                    bool charging = false;

                    // The main and battery rows are drawn only for units that are neither four-
                    // nor eight-series. Three-series units then skip the main row but still get
                    // the battery row.
                    if (!DataDll.TORDENIA_IsFourSeries() && !DataDll.TORDENIA_IsEightSeries())
                    {
                        if (!DataDll.TORDENIA_IsThreeSeries())
                        {
                            DataDll.TORDENIA_GetMainVoltage(out voltage);
                            
                            // The dot is black when the FPGA register check read zero, red below
                            // 23.5 V and green otherwise; e.g. 23.4 gives red and 23.5 gives
                            // green.
                            if (isFpga1100AndMux == false)
                            {
                                b = blackBrush;
                            }
                            else if (voltage < 23.5)
                            {
                                b = redBrush;
                            }
                            else
                            {
                                b = greenBrush;
                            }

                            DrawCircleIndicator(g, x1, y1, b, blackPen);
                            // Readings are formatted to three decimals with a V suffix, e.g. 24.1
                            // becomes "24.100 V".
                            voltageStr = String.Format("{0:F3} {1}", voltage, "V");

                            // With auxiliary power off only the off label is drawn, so the reading
                            // is not shown even though the dot is.
                            if (DataDll.TORDENIA_AuxPowerIsOn())
                            {
                                myDrawLeftText(g, font, blackBrush, Strings.AuxiliaryPower, x1_2, y1);
                                myDrawLeftText(g, font, blackBrush, voltageStr, x1_1, y1);
                            }
                            else
                            {
                                myDrawLeftText(g, font, blackBrush, Strings.AuxiliaryPowerOff, x1_2, y1);
                            }

                            // The register is read again here instead of reusing isFpga1100AndMux;
                            // charging is true exactly when this second read returns zero.
                            if (DataDll.TORDENIA_GetFPGAVal(FPGA_POWER_REGISTER, 0x0A) != 0)
                            {
                                charging = false;
                            }
                            else
                            {
                                charging = true;
                            }
                        }
                        else
                        {
                            bool batteryCutoff2;
                            int batteryPercent;

                            // On three-series units the charging state comes from this combined
                            // query, and its cutoff and percent outputs are discarded.
                            DataDll.TORDENIA_PIC16ChargingAndFaultAndBatteryPercent(out charging, out batteryCutoff2, out batteryPercent);
                        }

                        DataDll.TORDENIA_GetBatteryVoltage(out voltage);
                        // The battery dot is always green, because no threshold is applied to the
                        // battery voltage.
                        b = greenBrush;
                        DrawCircleIndicator(g, x1, y2, b, blackPen);
                        voltageStr = String.Format("{0:F3} {1}", voltage, "V");
                        myDrawLeftText(g, font, blackBrush, voltageStr, x1_1, y2);

                        if (charging)
                        {
                            myDrawLeftText(g, font, blackBrush, Strings.BatteryCharger, x1_2, y2);
                        }
                        else
                        {
                            myDrawLeftText(g, font, blackBrush, Strings.Battery, x1_2, y2);
                        }
                    }

                    // Three-series units stop after the battery row, so none of the 13 V, 3.3 V, 5
                    // V or VREF rows appear for them.
                    if (DataDll.TORDENIA_IsThreeSeries())
                    {
                        return;
                    }

                    DataDll.TORDENIA_Get13Voltage(out voltage);

                    // 13 V row: black when GPIO 114 read zero, red below 12.8 V, green otherwise.
                    if (is5VOn == false)
                    {
                        b = blackBrush;
                    }
                    else if (voltage < 12.8f)
                    {
                        b = redBrush;
                    }
                    else
                    {
                        b = greenBrush;
                    }

                    DrawCircleIndicator(g, x1, y3, b, blackPen);
                    voltageStr = String.Format("{0:F3} {1}", voltage, "V");
                    myDrawLeftText(g, font, blackBrush, Strings.Analog13V, x1_2, y3);
                    myDrawLeftText(g, font, blackBrush, voltageStr, x1_1, y3);

                    DataDll.TORDENIA_Get3Point3Voltage(out voltage);

                    // 3.3 V row: gated by GPIO 54 and red below 3.2 V.
                    if (is3_3VOn == false)
                    {
                        b = blackBrush;
                    }
                    else if (voltage < 3.2f)
                    {
                        b = redBrush;
                    }
                    else
                    {
                        b = greenBrush;
                    }

                    DrawCircleIndicator(g, x1, y4, b, blackPen);
                    voltageStr = String.Format("{0:F3} {1}", voltage, "V");
                    myDrawLeftText(g, font, blackBrush, Strings.Digital3_3V, x1_2, y4);
                    myDrawLeftText(g, font, blackBrush, voltageStr, x1_1, y4);

                    DataDll.TORDENIA_Get5Voltage(out voltage);
                    
                    // 5 V row: gated by GPIO 114 and red below 4.9 V; e.g. 4.85 gives red and 4.95
                    // gives green.
                    if (is5VOn == false)
                    {
                        b = blackBrush;
                    }
                    else if (voltage < 4.9f)
                    {
                        b = redBrush;
                    }
                    else
                    {
                        b = greenBrush;
                    }

                    DrawCircleIndicator(g, x1, y5, b, blackPen);
                    voltageStr = String.Format("{0:F3} {1}", voltage, "V");
                    myDrawLeftText(g, font, blackBrush, Strings.Analog5V, x1_2, y5);
                    myDrawLeftText(g, font, blackBrush, voltageStr, x1_1, y5);

                    DataDll.TORDENIA_VREFVoltage(out voltage);

                    if (is5VOn == false)
                    {
                        b = blackBrush;
                    }
                    else if ((voltage > 4.1f) || (voltage < 4.0))
                    {
                        b = redBrush;
                    }
                    else
                    {
                        b = greenBrush;
                    }

                    // VREF has no named row variable; it is placed one spacing below y5.
                    DrawCircleIndicator(g, x1, y5 + spacing, b, blackPen);
                    voltageStr = String.Format("{0:F3} {1}", voltage, "V");
                    myDrawLeftText(g, font, blackBrush, Strings.VREF, x1_2, y5 + spacing);
                    myDrawLeftText(g, font, blackBrush, voltageStr, x1_1, y5 + spacing);
                }
            }
        }

        /// <summary>
        /// Draws the temperature panel with the same title, spacing and column scheme as the
        /// voltage panel, but with a single row: the waveform analyzer temperature read from the
        /// I2C sensor. The indicator dot is green whatever the reading.
        /// </summary>
        private static void drawInternalTemperaturesScreen(Graphics g, int xMargin, int yMargin, int width, int height, GraphViewport viewport)
        {
            using (Janitor janitor = new Janitor())
            {
                Font font = janitor.Add<Font>(new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular));
                Font fontUnderlined = janitor.Add<Font>(new System.Drawing.Font("Arial", 14, System.Drawing.FontStyle.Underline));

                Brush blackBrush = janitor.Add<Brush>(new SolidBrush(Color.Black));
                Brush greenBrush = janitor.Add<Brush>(new SolidBrush(Color.Green));
                Pen blackPen = janitor.Add<Pen>(new Pen(Color.Black));

                string titleStr = Strings.InternalTemperatures;

                myDrawLeftText(g, fontUnderlined, blackBrush, titleStr, xMargin, yMargin);
                
                SizeF titleSize = g.MeasureString(titleStr, font);
                int titleHeight = (int)titleSize.Height;


                const int lineMarginMultiplier = 5;

                int spacing = titleHeight * lineMarginMultiplier / 4;


                // y2 and y3 use the same pitch as the voltage panel, but only y1 gets a row.
                int y1 = yMargin + (spacing * 2);
                int y2 = y1 + spacing;
                int y3 = y2 + spacing;


                int x1 = xMargin;
                int x1_1 = xMargin + width / 8;
                int x1_2 = x1_1 + width / 4;


                DrawCircleIndicator(g, x1, y1, greenBrush, blackPen);

                double temperatureSensorValue;
                DataDll.TORDENIA_I2CTemperatureSensorGetTemperature(out temperatureSensorValue);
                
                float temperature = (float)temperatureSensorValue;
                // The reading gets one decimal place, then the degree sign and " C"; a value of
                // 36.27 is shown as "36.3° C".
                String temperatureStr = String.Format("{0:F1}{1} C", temperature, '°');
                myDrawLeftText(g, font, blackBrush, Strings.WaveformAnalyzer, x1_2, y1);
                myDrawLeftText(g, font, blackBrush, temperatureStr, x1_1, y1);



                return;
            }
        }

        /// <summary>
        /// Lays out the combined status page: the voltage panel at the left margin and the
        /// temperature panel starting just past the horizontal centre. Each is given a third of the
        /// viewport width as its column base. For a 640-pixel viewport both panels get width 213,
        /// and the temperature panel starts at x = 20 + 320 = 340.
        /// </summary>
        private static void drawInternalsStatusScreen(Graphics g, GraphViewport viewport)
        {
            int xMargin = 20;
            int yMargin = 30;
            int voltageScreenWidth = viewport.Width / 3;

            int height = viewport.Height;

            int x = xMargin + (viewport.Width / 2);

            drawInternalVoltageScreen(g, xMargin, yMargin, voltageScreenWidth, height, viewport);
            drawInternalTemperaturesScreen(g, x, yMargin, voltageScreenWidth, height, viewport);
        }

        /// <summary>
        /// Maps an installed-option code to its display string. Codes 0 to 12 have names, and any
        /// other value, including negatives, yields Strings.None.
        /// </summary>
        private static string GetInstalledOptionStringFromIndex(int index)
        {
            switch (index)
            {

                case 0:
                    return Strings.GPS;
                case 1:
                    return Strings.Trending;
                case 2:
                    return Strings.DCMeasurement;
                case 3:
                    return Strings.WFG;
                case 4:
                    return Strings.FiftyAmp;
                case 5:
                    return Strings.VDrive;
                case 6:
                    return Strings.Ethernet;
                case 7:
                    return Strings.InternalSD;
                case 8:
                    return Strings.ExternalSD;
                case 9:
                    return Strings.DeadSiteCT;
                case 10:
                    return Strings.BenchTopCT;
                case 11:
                    return Strings.PTTest;
                case 12:
                    return Strings.BarCode;
                default:
                    return Strings.None;
            }
        }

        /// <summary>
        /// Draws up to twelve installed options in a grid of three columns by four rows, filling
        /// the first column top to bottom before moving to the next. Fonts shrink on small screens.
        /// The count reported by DataDll decides how many cells are drawn, and entries beyond the
        /// twelfth are not drawn.
        /// </summary>
        private static void drawInstalledOptionsScreen(Graphics g, int xMargin, int yMargin, int width, int height, GraphViewport viewport)
        {
            using (Janitor janitor = new Janitor())
            {
                int fontSize = 10;
                int titleFontSize = 14;

                if (DataDll.TORDENIA_IsSmallScreen())
                {
                    fontSize = 8;
                    titleFontSize = 10;
                }

                Font font = janitor.Add<Font>(new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Regular));
                Font fontUnderlined = janitor.Add<Font>(new System.Drawing.Font("Arial", titleFontSize, System.Drawing.FontStyle.Underline));

                Brush blackBrush = janitor.Add<Brush>(new SolidBrush(Color.Black));

                string titleStr = Strings.InstalledOptions;

                myDrawLeftText(g, fontUnderlined, blackBrush, titleStr, xMargin, yMargin);
                
                SizeF titleSize = g.MeasureString(titleStr, font);
                int titleHeight = (int)titleSize.Height;


                const int lineMarginMultiplier = 7;

                // Here spacing is 7/6 of the text height: a 14-pixel height gives 14 * 7 / 6 = 16.
                // The first row sits spacing + 2 below the top margin.
                int spacing = titleHeight * lineMarginMultiplier / 6;


                int y1 = yMargin + spacing + 2;
                int y2 = y1 + spacing;
                int y3 = y2 + spacing;
                int y4 = y3 + spacing;

                int x1 = xMargin;
                // x2 is a quarter of the given width and serves as the column step, not a
                // position. The second and third columns start one and two steps right of xMargin,
                // e.g. at 175 and 330 for width 620 and xMargin 20.
                int x2 = width / 4;
                int x1_1 = x1 + x2;
                int x1_2 = x1_1 + x2;

                // The buffer length is the GPIO_CHARGING constant. The options call fills it and
                // reports how many entries are valid in numberOfOptionsInstalled.
                int[] installedOptions = new int[GPIO_CHARGING];
                int numberOfOptionsInstalled;

                DataDll.TORDENIA_GetInstalledOptions(out numberOfOptionsInstalled, installedOptions);

                // Each cell is drawn only when the count covers its index. A count of 0 draws
                // nothing but the title, and a count of 5 fills column one and the top cell of
                // column two.
                if (numberOfOptionsInstalled >= 1)
                {
                    myDrawLeftText(g, font, blackBrush, GetInstalledOptionStringFromIndex(installedOptions[0]), x1, y1);
                }

                if (numberOfOptionsInstalled >= 2)
                {
                    myDrawLeftText(g, font, blackBrush, GetInstalledOptionStringFromIndex(installedOptions[1]), x1, y2);
                }

                if (numberOfOptionsInstalled >= 3)
                {
                    myDrawLeftText(g, font, blackBrush, GetInstalledOptionStringFromIndex(installedOptions[2]), x1, y3);
                }

                if (numberOfOptionsInstalled >= 4)
                {
                    myDrawLeftText(g, font, blackBrush, GetInstalledOptionStringFromIndex(installedOptions[3]), x1, y4);
                }


                if (numberOfOptionsInstalled >= 5)
                {
                    myDrawLeftText(g, font, blackBrush, GetInstalledOptionStringFromIndex(installedOptions[4]), x1_1, y1);
                }

                if (numberOfOptionsInstalled >= 6)
                {
                    myDrawLeftText(g, font, blackBrush, GetInstalledOptionStringFromIndex(installedOptions[5]), x1_1, y2);
                }

                if (numberOfOptionsInstalled >= 7)
                {
                    myDrawLeftText(g, font, blackBrush, GetInstalledOptionStringFromIndex(installedOptions[6]), x1_1, y3);
                }

                if (numberOfOptionsInstalled >= 8)
                {
                    myDrawLeftText(g, font, blackBrush, GetInstalledOptionStringFromIndex(installedOptions[7]), x1_1, y4);
                }


                if (numberOfOptionsInstalled >= 9)
                {
                    myDrawLeftText(g, font, blackBrush, GetInstalledOptionStringFromIndex(installedOptions[8]), x1_2, y1);
                }

                if (numberOfOptionsInstalled >= 10)
                {
                    myDrawLeftText(g, font, blackBrush, GetInstalledOptionStringFromIndex(installedOptions[9]), x1_2, y2);
                }

                if (numberOfOptionsInstalled >= 11)
                {
                    myDrawLeftText(g, font, blackBrush, GetInstalledOptionStringFromIndex(installedOptions[10]), x1_2, y3);
                }

                if (numberOfOptionsInstalled >= 12)
                {
                    myDrawLeftText(g, font, blackBrush, GetInstalledOptionStringFromIndex(installedOptions[11]), x1_2, y4);
                }

                return;
            }
        }

        /// <summary>
        /// Draws the software revisions page as a two-column table of component names and version
        /// strings, followed by the installed-options panel below it. WFG and VSW rows are added
        /// only on units that report them. Version strings are read from DataDll into StringBuilder
        /// buffers of fixed capacity before drawing.
        /// </summary>
        private static void drawSoftwareStatusScreen(Graphics g, GraphViewport viewport)
        {
            using (Janitor janitor = new Janitor())
            {
                // Title and body share one size on this page, so the title differs only by its
                // underline.
                int fontSize = 14;

                if (DataDll.TORDENIA_IsSmallScreen())
                {
                    fontSize = 8;
                }

                Font font = janitor.Add<Font>(new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Regular));
                Font fontUnderlined = janitor.Add<Font>(new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Underline));

                Brush blackBrush = janitor.Add<Brush>(new SolidBrush(Color.Black));
                Brush greenBrush = janitor.Add<Brush>(new SolidBrush(Color.Green));
                Brush redBrush = janitor.Add<Brush>(new SolidBrush(Color.Red));
                Pen blackPen = janitor.Add<Pen>(new Pen(Color.Black));
                


                System.Text.StringBuilder wfg_ver = null;
                System.Text.StringBuilder vsw_ver = null;
                // The WFG firmware version is fetched only when the unit has a WFG and either the
                // brush chosen for the FPGA register value is the green one or the unit is
                // four-series; otherwise Strings.NA is used. The brush comparison is by reference
                // to greenBrush.
                Brush brush = GetColorForFPGAVal(FPGA_POWER_REGISTER, 0x0A, redBrush, greenBrush);

                if (DataDll.TORDENIA_HasWfg())
                {
                    if (brush == greenBrush || DataDll.TORDENIA_IsFourSeries())
                    {
                        wfg_ver = new System.Text.StringBuilder(10);
                        DataDll.TORDENIA_WFGGetVersion(wfg_ver);
                    }
                    else
                    {
                        wfg_ver = new System.Text.StringBuilder(Strings.NA);
                    }
                }
                else
                {
                    wfg_ver = new System.Text.StringBuilder(Strings.NA);
                }


                // The VSW firmware version is read only on four-series units. Elsewhere vsw_ver
                // holds Strings.NA and is never drawn.
                if (DataDll.TORDENIA_IsFourSeries())
                {
                    vsw_ver = new System.Text.StringBuilder(20);
                    DataDll.TORDENIA_WFGGetVSWVersion(vsw_ver);
                }
                else
                {
                    vsw_ver = new System.Text.StringBuilder(Strings.NA);
                }




                string titleStr = Strings.SoftwareRevisions;

                int x1 = 20;
                int y1 = 30;

                // Small screens start the table higher, at y 10 instead of 30.
                if (DataDll.TORDENIA_IsSmallScreen())
                {
                    y1 = 10;
                }

                int height = viewport.Height;
                int width = viewport.Width;
                // Values are drawn in a second column starting just past the horizontal centre,
                // e.g. at 340 for a 640-pixel viewport.
                int column2x = x1 + (viewport.Width / 2);

                SizeF titleSize = g.MeasureString(titleStr, font);
                int titleHeight = (int)titleSize.Height;


                const int lineMarginMultiplier = 7;

                int spacing = titleHeight * lineMarginMultiplier / 6;

                int y2 = y1 + spacing;
                int y3 = y2 + spacing;
                int y4 = y3 + spacing;
                int y5 = y4 + spacing;
                int y6 = y5 + spacing;
                int y7 = y6 + spacing;
                int y8 = y7 + spacing;
                int y9 = y8 + spacing;
                int y10 = y9 + spacing;

                myDrawLeftText(g, fontUnderlined, blackBrush, titleStr, x1, y1);

                myDrawLeftText(g, font, blackBrush, "Main Application:", x1, y2);
                myDrawLeftText(g, font, blackBrush, "WindowCE (BSP):", x1, y3);
                myDrawLeftText(g, font, blackBrush, "Database:", x1, y4);
                myDrawLeftText(g, font, blackBrush, "Renderer:", x1, y5);
                myDrawLeftText(g, font, blackBrush, "PowerMasterGlobalData:", x1, y6);
                myDrawLeftText(g, font, blackBrush, "PowerMasterAPI:", x1, y7);
                myDrawLeftText(g, font, blackBrush, "FPGA:", x1, y8);
                myDrawLeftText(g, font, blackBrush, "WFG Protocol:", x1, y9);

                // The label draws here and the value draws below are guarded by the same checks,
                // so each optional row gets both or neither. Without a WFG the y10 row stays
                // blank, while a VSW row still goes at y10 + spacing.
                if (DataDll.TORDENIA_HasWfg())
                {
                    myDrawLeftText(g, font, blackBrush, "WFG Firmware:", x1, y10);
                }

                if (DataDll.TORDENIA_IsFourSeries())
                {
                    myDrawLeftText(g, font, blackBrush, "VSW Firmware:", x1, y10 + spacing);
                }

                System.Text.StringBuilder sb = new System.Text.StringBuilder(20);
                System.Text.StringBuilder bsp_ver = new System.Text.StringBuilder(20);
                System.Text.StringBuilder mpm_version = new System.Text.StringBuilder(20);
                System.Text.StringBuilder database_ver = new System.Text.StringBuilder(20);
                System.Text.StringBuilder renderer_ver = new System.Text.StringBuilder(20);
                System.Text.StringBuilder globdata_ver = new System.Text.StringBuilder(20);
                System.Text.StringBuilder powerpack_ver = new System.Text.StringBuilder(20);

                DataDll.TORDENIA_GetFPGARevisionStr(sb);
                // The out buffers are passed in the order database, BSP, power pack, renderer,
                // global data, then mpm_version, which differs from the on-screen row order. The
                // draws below pair each buffer with its row explicitly.
                DataDll.TORDENIA_GetSoftwareVersions(database_ver, bsp_ver, powerpack_ver, renderer_ver, globdata_ver, mpm_version);


                myDrawLeftText(g, font, blackBrush, Program.ProgramVersion.ToString(), column2x, y2);
                myDrawLeftText(g, font, blackBrush, bsp_ver.ToString(), column2x, y3);
                myDrawLeftText(g, font, blackBrush, database_ver.ToString(), column2x, y4);
                myDrawLeftText(g, font, blackBrush, renderer_ver.ToString(), column2x, y5);
                myDrawLeftText(g, font, blackBrush, globdata_ver.ToString(), column2x, y6);
                myDrawLeftText(g, font, blackBrush, powerpack_ver.ToString(), column2x, y7);
                myDrawLeftText(g, font, blackBrush, sb.ToString(), column2x, y8);
                myDrawLeftText(g, font, blackBrush, mpm_version.ToString(), column2x, y9);

                if (DataDll.TORDENIA_HasWfg())
                {
                    myDrawLeftText(g, font, blackBrush, wfg_ver.ToString(), column2x, y10);
                }

                if (DataDll.TORDENIA_IsFourSeries())
                {
                    myDrawLeftText(g, font, blackBrush, vsw_ver.ToString(), column2x, y10 + spacing);
                }

                // The options panel begins two spacings plus 2 pixels below y10, which leaves room
                // for the optional VSW row at y10 + spacing.
                int y7_2 = y10 + (spacing * 2) + 2;

                // draw installed options

                int installedOptionsX = x1;

                int installedOptionsWidth = width - x1;

                // The height handed to the options panel is what remains after subtracting both
                // the table start y1 and the panel start.
                int installedOptionsHeight = height - y1 - y7_2;

                // The options panel draws its own title with its own fonts inside its own Janitor
                // scope, using y7_2 as its top margin.
                drawInstalledOptionsScreen(g, installedOptionsX, y7_2, installedOptionsWidth, installedOptionsHeight, viewport);

                return;
            }
        }

        /// <summary>
        /// Draws the system configuration table: a label column and three value columns headed
        /// Serial #, Revision # and Model #. All values come from one DataDll call that writes
        /// every field into caller-supplied buffers. Rows y3 to y11 hold components, y12 is left
        /// empty as a gap, and y13 and y14 hold the manufacturing and last calibration dates.
        /// </summary>
        private static void drawSystemConfigurationScreen(Graphics g, GraphViewport viewport)
        {
            using (Janitor janitor = new Janitor())
            {

                string titleStr = Strings.SystemConfiguration;

                int x = 20;
                int y = 30;
                int height = viewport.Height;
                int width = viewport.Width;

                int column2x = x + (viewport.Width / 2);

                int fontSize = 14;
                int titleFontSize = 17;

                // Small screens drop the body and title fonts to 8 and 10 point.
                if (DataDll.TORDENIA_IsSmallScreen())
                {
                    fontSize = 8;
                    titleFontSize = 10;
                }

                Font font = janitor.Add<Font>(new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Regular));
                Font fontUnderlined = janitor.Add<Font>(new System.Drawing.Font("Arial", titleFontSize, System.Drawing.FontStyle.Underline));
                Font fontBold = janitor.Add<Font>(new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Bold));

                Brush blackBrush = janitor.Add<Brush>(new SolidBrush(System.Drawing.Color.Black));


                SizeF titleSize = g.MeasureString(titleStr, font);
                int titleHeight = (int)titleSize.Height;


                const int lineMarginMultiplier = 5;

                // spacing is 5/4 of the body text height; a 22-pixel height gives 27.
                int spacing = (titleHeight * lineMarginMultiplier) / 4;

                int y1 = y;
                int y2 = y1 + spacing;
                int y3 = y2 + spacing;
                int y4 = y3 + spacing;
                int y5 = y4 + spacing;
                int y6 = y5 + spacing;
                int y7 = y6 + spacing;
                int y8 = y7 + spacing;
                int y9 = y8 + spacing;
                int y10 = y9 + spacing;
                int y11 = y10 + spacing;
                int y12 = y11 + spacing;
                int y13 = y12 + spacing;
                int y14 = y13 + spacing;

                // These hold x positions: x plus one, two and three quarters of the viewport
                // width, e.g. 180, 340 and 500 for a 640-pixel viewport.
                int width1 = x + (viewport.Width / 4);
                int width2 = x + ((viewport.Width * 2) / 4);
                int width3 = x + ((viewport.Width * 3) / 4);

                myDrawLeftText(g, fontUnderlined, blackBrush, titleStr, x, y1);

                myDrawLeftText(g, font, blackBrush, "System:", x, y3);
                myDrawLeftText(g, font, blackBrush, "WFA:", x, y4);
                myDrawLeftText(g, font, blackBrush, "4 Port:", x, y5);
                myDrawLeftText(g, font, blackBrush, "CMUX:", x, y6);
                myDrawLeftText(g, font, blackBrush, "WFG:", x, y7);
                myDrawLeftText(g, font, blackBrush, "PowerSupply:", x, y8);
                myDrawLeftText(g, font, blackBrush, "VSM:", x, y9);
                myDrawLeftText(g, font, blackBrush, "LCD:", x, y10);
                myDrawLeftText(g, font, blackBrush, "Inverter:", x, y11);
                myDrawLeftText(g, font, blackBrush, "Mfg. Date:", x, y13);
                myDrawLeftText(g, font, blackBrush, "Last Cal. Date:", x, y14);


                myDrawLeftText(g, fontBold, blackBrush, "Serial #", width1, y2);

                System.Text.StringBuilder m_SystemVersion = new System.Text.StringBuilder(16);
                System.Text.StringBuilder m_SystemDate = new System.Text.StringBuilder(8);
                System.Text.StringBuilder m_WFAVersion = new System.Text.StringBuilder(16);
                System.Text.StringBuilder m_WFAName = new System.Text.StringBuilder(4);
                System.Text.StringBuilder m_4PortVersion = new System.Text.StringBuilder(16);
                System.Text.StringBuilder m_4portName = new System.Text.StringBuilder(4);
                System.Text.StringBuilder m_CMUXVersion = new System.Text.StringBuilder(16);
                System.Text.StringBuilder m_CMUXName = new System.Text.StringBuilder(4);
                System.Text.StringBuilder m_WFGVersion = new System.Text.StringBuilder(16);
                System.Text.StringBuilder m_WFGName = new System.Text.StringBuilder(4);
                System.Text.StringBuilder m_VSMVersion = new System.Text.StringBuilder(16);
                System.Text.StringBuilder m_VSMName = new System.Text.StringBuilder(4);
                System.Text.StringBuilder m_PSModel = new System.Text.StringBuilder(16);
                System.Text.StringBuilder m_PSVersion = new System.Text.StringBuilder(16);
                System.Text.StringBuilder m_PSName = new System.Text.StringBuilder(4);
                System.Text.StringBuilder m_LCDModel = new System.Text.StringBuilder(16);
                System.Text.StringBuilder m_LCDVersion = new System.Text.StringBuilder(16);
                System.Text.StringBuilder m_LCDName = new System.Text.StringBuilder(4);
                System.Text.StringBuilder m_InverterModel = new System.Text.StringBuilder(16);
                System.Text.StringBuilder m_InverterVersion = new System.Text.StringBuilder(16);
                System.Text.StringBuilder m_InverterName = new System.Text.StringBuilder(4);
                System.Text.StringBuilder m_datemfg = new System.Text.StringBuilder(30);
                System.Text.StringBuilder m_datecal = new System.Text.StringBuilder(30);

                // Buffer capacities are set before this call, which fills every one of them; the
                // draws below read them back with ToString.
                DataDll.TORDENIA_GetSystemConfigurationStrings(m_SystemVersion,
                                                          m_SystemDate,
                                                          m_WFAVersion, m_WFAName,
                                                          m_4PortVersion, m_4portName,
                                                          m_CMUXVersion, m_CMUXName,
                                                          m_WFGVersion, m_WFGName,
                                                          m_VSMVersion, m_VSMName,
                                                          m_PSModel, m_PSVersion, m_PSName,
                                                          m_LCDModel, m_LCDVersion, m_LCDName,
                                                          m_InverterModel, m_InverterVersion, m_InverterName,
                                                          m_datemfg,
                                                          m_datecal);

                // The serial column covers every component row and both dates.
                myDrawLeftText(g, font, blackBrush, m_SystemVersion.ToString(), width1, y3);
                myDrawLeftText(g, font, blackBrush, m_WFAVersion.ToString(), width1, y4);
                myDrawLeftText(g, font, blackBrush, m_4PortVersion.ToString(), width1, y5);
                myDrawLeftText(g, font, blackBrush, m_CMUXVersion.ToString(), width1, y6);
                myDrawLeftText(g, font, blackBrush, m_WFGVersion.ToString(), width1, y7);
                myDrawLeftText(g, font, blackBrush, m_PSVersion.ToString(), width1, y8);
                myDrawLeftText(g, font, blackBrush, m_VSMVersion.ToString(), width1, y9);
                myDrawLeftText(g, font, blackBrush, m_LCDVersion.ToString(), width1, y10);
                myDrawLeftText(g, font, blackBrush, m_InverterVersion.ToString(), width1, y11);
                myDrawLeftText(g, font, blackBrush, m_datemfg.ToString(), width1, y13);
                myDrawLeftText(g, font, blackBrush, m_datecal.ToString(), width1, y14);

                myDrawLeftText(g, fontBold, blackBrush, "Revision #", width2, y2);
                // The revision column has no System entry and no date entries.
                myDrawLeftText(g, font, blackBrush, m_WFAName.ToString(), width2, y4);
                myDrawLeftText(g, font, blackBrush, m_4portName.ToString(), width2, y5);
                myDrawLeftText(g, font, blackBrush, m_CMUXName.ToString(), width2, y6);
                myDrawLeftText(g, font, blackBrush, m_WFGName.ToString(), width2, y7);
                myDrawLeftText(g, font, blackBrush, m_PSName.ToString(), width2, y8);
                myDrawLeftText(g, font, blackBrush, m_VSMName.ToString(), width2, y9);
                myDrawLeftText(g, font, blackBrush, m_LCDName.ToString(), width2, y10);
                myDrawLeftText(g, font, blackBrush, m_InverterName.ToString(), width2, y11);

                myDrawLeftText(g, fontBold, blackBrush, "Model #", width3, y2);
                // The model column shows m_SystemDate on the System row, and otherwise only the
                // power supply, LCD and inverter rows get a model.
                myDrawLeftText(g, font, blackBrush, m_SystemDate.ToString(), width3, y3);
                myDrawLeftText(g, font, blackBrush, m_PSModel.ToString(), width3, y8);
                myDrawLeftText(g, font, blackBrush, m_LCDModel.ToString(), width3, y10);
                myDrawLeftText(g, font, blackBrush, m_InverterModel.ToString(), width3, y11);

                return;
            }
        }

        /// <summary>
        /// Lists calibration dates one per line, from index 0 up to at most 32 entries. Reading
        /// stops at the first index for which the getter returns 0, or as soon as an entry repeats
        /// the one before it. After the entry at index GPIO_CHARGING is drawn, output wraps to a
        /// second column.
        /// </summary>
        private static void drawCalibrationScreen(Graphics g, GraphViewport viewport)
        {
            using (Janitor janitor = new Janitor())
            {

                string titleStr = Strings.CalibrationHistory;


                int x = 20;
                int y = 10;
                int height = viewport.Height;
                int width = viewport.Width;
                // quarterWidth holds the full width less the left margin, and the second column
                // starts at half of it, e.g. (640 - 20) / 2 = 310.
                int quarterWidth = width - x;

                Font font = janitor.Add<Font>(new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular));
                Font fontUnderlined = janitor.Add<Font>(new System.Drawing.Font("Arial", 16, System.Drawing.FontStyle.Underline));
                Brush blackBrush = janitor.Add<Brush>(new SolidBrush(System.Drawing.Color.Black));
                SizeF titleSize = g.MeasureString(titleStr, font);
                int titleHeight = (int)titleSize.Height;

                const int lineMarginMultiplier = 5;

                // Rows are 5/4 of the 8-point text height plus 2 pixels.
                int spacing = (titleHeight * lineMarginMultiplier / 4) + 2;

                int y1 = y;
                int x1 = x;

                myDrawLeftText(g, fontUnderlined, blackBrush, titleStr, x, y1);

                int m_lines;
                y1 = y1 + spacing;
                System.Text.StringBuilder m_caltimestr = new System.Text.StringBuilder(20);
                System.Text.StringBuilder oldm_caltimestr = null;
                for (m_lines = 0; m_lines < 32; m_lines++)
                {
                    // The repeat test compares the newly read string with a copy of the previous
                    // one. A getter that keeps returning the last date for higher indices
                    // therefore ends the list.
                    if ((DataDll.TORDENIA_GetCalibrationDateAtIndex(m_lines, m_caltimestr) == 0) ||
                        ((m_lines > 0) &&
                        ((oldm_caltimestr == null) || (oldm_caltimestr.ToString().Equals(m_caltimestr.ToString())))))
                        break;

                    myDrawLeftText(g, font, blackBrush, m_caltimestr.ToString(), x1, y1);
                    // A separate copy is kept because m_caltimestr is reused and overwritten by
                    // the next read.
                    oldm_caltimestr = new System.Text.StringBuilder(m_caltimestr.ToString());
                    y1 += spacing;

                    // The wrap resets y1 to the first data row, one spacing below the title, so
                    // the second column lines up with the first.
                    if (m_lines == GPIO_CHARGING)
                    {
                        x1 = quarterWidth / 2;
                        y1 = y + spacing;
                    }
                }
            }
        }
        /// <summary>
        /// Shows the DCO history as a two-column list of DCO and install date under bold headers,
        /// reading up to 32 entries until the getter returns 0. Unlike the calibration list, it has
        /// no duplicate check and no column wrap.
        /// </summary>
        private static void drawDCOScreen(Graphics g, GraphViewport viewport)
        {

            using (Janitor janitor = new Janitor())
            {

                Font font = janitor.Add<Font>(new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular));
                Font fontUnderlined = janitor.Add<Font>(new System.Drawing.Font("Arial", 16, System.Drawing.FontStyle.Underline));
                Font fontBold = janitor.Add<Font>(new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold));
                
                Brush blackBrush = janitor.Add<Brush>(new SolidBrush(System.Drawing.Color.Black));

                string titleStr = Strings.DCOHistory;
                int x = 20;
                int y = 10;
                int height = viewport.Height;
                int width = viewport.Width;
                int quarterWidth = width - x;

                SizeF titleSize = g.MeasureString(titleStr, font);
                int titleHeight = (int)titleSize.Height;

                const int lineMarginMultiplier = 5;

                int spacing = (titleHeight * lineMarginMultiplier / 4) + 2;

                int y1 = y;
                int x1 = x;
                // The date column starts at a third of the width less the margin, e.g. (640 - 20)
                // / 3 = 206.
                int x2 = quarterWidth / 3;

                myDrawLeftText(g, fontUnderlined, blackBrush, titleStr, x, y1);

                // The header row sits 5 pixels lower than one spacing below the title.
                y1 = y1 + spacing + 5;
                myDrawLeftText(g, fontBold, blackBrush, Strings.DCO, x, y1);
                myDrawLeftText(g, fontBold, blackBrush, Strings.InstallDate, x2, y1);

                y1 = y1 + spacing;
                // Data rows advance by the bare text height, without the 5/4 factor or the extra 2
                // pixels used above.
                titleSize = g.MeasureString(titleStr, font);
                titleHeight = (int)titleSize.Height;

                // Both buffers are reused across iterations, and each read overwrites them before
                // they are drawn.
                System.Text.StringBuilder m_dcoStorestr = new System.Text.StringBuilder(8);
                System.Text.StringBuilder m_dcodateStorestr = new System.Text.StringBuilder(20);
                for (int m_lines = 0; m_lines < 32; m_lines++)
                {
                    if (DataDll.TORDENIA_GetDCOAtIndex(m_lines, m_dcoStorestr, m_dcodateStorestr) == 0)
                        break;

                    myDrawLeftText(g, font, blackBrush, m_dcoStorestr.ToString(), x1, y1);
                    myDrawLeftText(g, font, blackBrush, m_dcodateStorestr.ToString(), x2, y1);
                    y1 = y1 + titleHeight;
                }
            }
        }
    }
}
