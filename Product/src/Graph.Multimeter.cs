/*
 * Draws a multimeter summary table onto a Graphics surface. It has a row-title column, up to three
 * meter columns and an optional system column, with rows for voltage, current, fundamentals,
 * angles, displacement, power factor, power or energy, THD and frequency. drawMultimeter reads
 * pair indexes and sixty readings from DataDll and derives presence flags for the three columns.
 * It then lays out a frame with column x-centres and row y-positions, and writes titles and values
 * row by row. A column slot is consumed whenever its meter is present, even when the cell stays
 * blank. Every pen, brush and font is registered with a Janitor that is disposed in a finally
 * block.
 */
using System;
using System.Text;
using System.Drawing;

using Product.CustomControls;
using Product.LowLevel;

namespace Product
{
    public partial class Graph
    {
        /// <summary>
        /// Renders the whole table in one pass. drawlarge selects the full-size layout, which adds
        /// a title above the frame and a footer. The viewport supplies the size, the data mode, the
        /// PT/CT ratio flags and ConnectionView, which hides the power-factor and power cells of
        /// the system column.
        /// </summary>
        public static void drawMultimeter(Graphics g, bool drawlarge, GraphViewport viewport)
        {
            int x;
            int y;
            int h;
            int w;

            // The graph count sets both the number of horizontal slots (num + 2) and the request
            // passed to TORDENIA_GetMultimeterData, so the layout and the data always agree on it.
            int num = DataDll.TORDENIA_GetNumOfGraphs();

            // On a small screen drawlarge does not change the frame: a 5 px side margin and a 20
            // px top and bottom margin. For example, a 320x240 viewport gives a 310x200 frame at
            // (5,20).
            if (DataDll.TORDENIA_IsSmallScreen())
            {
                x = 5;
                y = 20;
                h = viewport.Height - (2 * y);
                w = viewport.Width - (2 * x);
            }
            else
            {
                // The compact layout puts the frame in the lower half and takes its width from the
                // height, not the viewport width. For example, Height 400 gives y = 200, h = 400 -
                // 200 - 25 = 175 and w = 200 + 5 = 205.
                if (!drawlarge)
                {
                    x = 5;
                    y = viewport.Height / 2;
                    h = viewport.Height - y - 25;
                    w = (viewport.Height / 2) + 5;
                }
                else
                {
                    // The large layout keeps a 20 px margin on every side, so an 800x600 viewport
                    // gives a 760x560 frame at (20,20).
                    x = 20;
                    y = 20;
                    h = viewport.Height - (2 * y);
                    w = viewport.Width - (2 * x);
                }
            }

            //Figure out which virtual meter pairs going to which power pairs.
            byte OUC;
            // These starting values are replaced by the out arguments of the call below. -1 is the
            // value the flag checks after the call test for, meaning no pair.
            int voltageFundPair = -1;
            int currentFundPair = -1;
            int PFPair = -1;
            int voltageTHDPair = -1;
            int currentTHDPair = -1;
            int PWRTHDPair = -1;

            // Besides the six pair indexes, OUC is returned. OUC == 0 enables every system-column
            // title and value. OUC == 1 switches the first two column titles to primary/secondary
            // wording and blanks the third.
            DataDll.TORDENIA_GetPowerPairsIndexes(out voltageFundPair,
                                                   out voltageTHDPair,
                                                   out currentFundPair,
                                                   out currentTHDPair,
                                                   out PFPair,
                                                   out PWRTHDPair,
                                                   out OUC);

            // All nine flags start true and are cleared only when their index is -1. For the three
            // meter flags, both of that column's indexes must be -1.
            bool AVFund = true;
            bool BVFund = true;
            bool CVFund = true;
            bool ACFund = true;
            bool BCFund = true;
            bool CCFund = true;
            bool Avmeter = true;
            bool Bvmeter = true;
            bool Cvmeter = true;

            //set up searching parameters
            if (-1 == voltageFundPair)
                AVFund = false;
            // Each column has two indexes. The first column has voltageFundPair and
            // voltageTHDPair, the second currentFundPair and currentTHDPair, the third PFPair and
            // PWRTHDPair. The first index of a column controls its ...VFund flag (voltage cells),
            // the second its ...CFund flag (current cells).
            if (-1 == currentFundPair)
                BVFund = false;
            if (-1 == PFPair)
                CVFund = false;
            if (-1 == voltageTHDPair)
                ACFund = false;
            if (-1 == currentTHDPair)
                BCFund = false;
            if (-1 == PWRTHDPair)
                CCFund = false;
            // A column is present when either of its indexes is set. The meter flags decide
            // whether a column takes a slot at all; the Fund flags only decide whether a cell in
            // that slot is filled. For example, voltageFundPair = -1 with voltageTHDPair = 2 gives
            // AVFund false, ACFund true and Avmeter true.
            if (-1 == voltageFundPair && -1 == voltageTHDPair)
                Avmeter = false;
            if (-1 == currentFundPair && -1 == currentTHDPair)
                Bvmeter = false;
            if (-1 == PFPair && -1 == PWRTHDPair)
                Cvmeter = false;

            // True only when all six indexes are set. It gates the phase-to-phase RMS and angle
            // rows, their titles, and the voltage-fundamental title when MeteringType is 1.
            bool areAllvsFound = (AVFund && BVFund && CVFund &&
                                  ACFund && BCFund && CCFund);

            // The frame is split into num + 2 equal slots: slot 0 for row titles, slots 1..num for
            // meters and slot num + 1 for the system column. For example, w = 600 and num = 3 give
            // multimeterSpace = 120 and a half-slot of 60.
            int multimeterSpace = w / (2 + num);
            int multimeterSpaceDiv2 = multimeterSpace / 2;

            int dynamicFontSize;

            //Titles
            string strSystemOverallSummary = Resources.Strings.SystemOverallSummary;
            // The title builders receive the three presence flags, so the wording can follow which
            // columns exist.
            string voltageFundName = BuildVoltageFundString(Avmeter, Bvmeter, Cvmeter);
            string currentFundName = Resources.Strings.AmpChar + "(" + Resources.Strings.Fund + ")";
            string systemName = Resources.Strings.System;
            string voltageTHDName = Resources.Strings.THD + " " + Configuration.VoltageChar;
            string currentTHDName = Resources.Strings.THD + " " + Resources.Strings.AmpChar;
            string frequencyName = Resources.Strings.FREQAbbrev;

            // These two phase-to-phase titles are drawn only for a MeteringType other than 0 with
            // areAllvsFound. The voltage one goes on row 6 and the current one on row 8.
            string[] VvsIquestions = new string[] {
                BuildVoltageThetaPhaseToPhaseString(Avmeter, Bvmeter, Cvmeter),
                BuildCurrentThetaPhaseToPhaseString(Avmeter, Bvmeter, Cvmeter)
            };

            // These three are the titles of the voltage, current and power-factor rows, drawn on
            // rows 1, 3 and 10.
            string outputVirtualMeterStr0 = BuildVoltageOutputString(Avmeter, Bvmeter, Cvmeter);
            string outputVirtualMeterStr1 = BuildCurrentOutputString(Avmeter, Bvmeter, Cvmeter);
            string outputVirtualMeterStr2 = BuildPowerFactorOutputString(Avmeter, Bvmeter, Cvmeter);

            // These start false and are set by MatchDisplayPairToPowerPairs. A present column
            // whose flag stays false keeps its slot, but its power-factor and power cells stay
            // empty.
            bool usePowerA = false;
            bool usePowerB = false;
            bool usePowerC = false;

            // usePowerA, usePowerB and usePowerC gate the power factor and power rows for the first,
            // second and third meter columns.
            MatchDisplayPairToPowerPairs(out usePowerA, out usePowerB, out usePowerC, false);

            StringBuilder Watt;
            StringBuilder VA;
            StringBuilder VAR;

            // Any data mode other than PMDM_INSTANTANEOUS titles the three power rows with the
            // hour-based abbreviations. Instantaneous mode uses the plain power abbreviations.
            if (viewport.DataMode != GraphConst.DataMode.PMDM_INSTANTANEOUS)
            {
                Watt = new StringBuilder(Resources.Strings.WattHourAbbrev);
                VA = new StringBuilder(Resources.Strings.VaHourAbbrev);
                VAR = new StringBuilder(Resources.Strings.VarHourAbbrev);
            }
            else
            {
                Watt = new StringBuilder(Resources.Strings.WattChar);
                VA = new StringBuilder(Resources.Strings.VaAbbrev);
                VAR = new StringBuilder(Resources.Strings.VarAbbrev);
            }

            // The output suffixes are appended to the base abbreviation. The same builders are
            // later handed to MakeDataMega and then drawn as row titles, so they must be complete
            // before that call.
            Watt.Append(AppendActivePowerOutputString());
            VA.Append(AppendApparentPowerOutputString());
            VAR.Append(AppendReactivePowerOutputString());

            // The readings form four blocks of 15: 0-14 for the first column, 15-29 the second,
            // 30-44 the third and 45-59 the system column. The rows below read offset 0 voltage, 1
            // voltage angle, 2 current, 3 current angle, 4 power factor, 5 displacement and 6/7
            // fundamentals. They also read 8/9/10 watt/VA/VAR, 11/12 THD and 14 frequency.
            double[] readings = new double[60];

            string phaseA1;
            string phaseB2;
            string sVoltageUnits2;
            string sVoltageUnits;
            string sCurenttUnits2;
            string sDisplacementUnits;

            // Holding the sixty out values in one array lets each row address a column as block *
            // 15 + offset. The graph count, data mode and ratio flags travel with the request.
            DataDll.TORDENIA_GetMultimeterData(out readings[0],
                                               out readings[1],
                                               out readings[2],

                                               out readings[3],
                                               out readings[4],
                                               out readings[5],

                                               out readings[6],
                                               out readings[7],
                                               out readings[8],

                                               out readings[9],
                                               out readings[10],
                                               out readings[11],

                                               out readings[12],
                                               out readings[13],
                                               out readings[14],

                                               out readings[15],
                                               out readings[16],
                                               out readings[17],

                                               out readings[18],
                                               out readings[19],
                                               out readings[20],

                                               out readings[21],
                                               out readings[22],
                                               out readings[23],

                                               out readings[24],
                                               out readings[25],
                                               out readings[26],

                                               out readings[27],
                                               out readings[28],
                                               out readings[29],

                                               out readings[30],
                                               out readings[31],
                                               out readings[32],

                                               out readings[33],
                                               out readings[34],
                                               out readings[35],

                                               out readings[36],
                                               out readings[37],
                                               out readings[38],

                                               out readings[39],
                                               out readings[40],
                                               out readings[41],

                                               out readings[42],
                                               out readings[43],
                                               out readings[44],

                                               out readings[45],
                                               out readings[46],
                                               out readings[47],

                                               out readings[48],
                                               out readings[49],
                                               out readings[50],

                                               out readings[51],
                                               out readings[52],
                                               out readings[53],

                                               out readings[54],
                                               out readings[55],
                                               out readings[56],

                                               out readings[57],
                                               out readings[58],
                                               out readings[59],
                                               num,
                                               viewport.DataMode,
                                               viewport.m_enablePtRatios,
                                               viewport.m_enableCtRatios);
            // 10 is only the starting capacity; GetVectorLabels may write longer text, because
            // StringBuilder grows as needed.
            StringBuilder phaseA = new StringBuilder(10);
            StringBuilder phaseB = new StringBuilder(10);
            StringBuilder phaseC = new StringBuilder(10);
            StringBuilder phaseAprnm = new StringBuilder(10);
            StringBuilder phaseBprnm = new StringBuilder(10);
            StringBuilder phaseCprnm = new StringBuilder(10);

            // This fills each column's label and its paired label. They are used to build the
            // column titles only when OUC is not 1.
            GetVectorLabels(phaseA, phaseB, phaseC, phaseAprnm, phaseBprnm, phaseCprnm);

            // With OUC == 1 the first two titles share PhaseNChar and differ only by the secondary
            // and primary abbreviations. The third title is empty, so nothing visible is drawn in
            // that slot.
            if (OUC == 1)
            {
                phaseA1 = string.Format("{0}({1})", Resources.Strings.PhaseNChar, Resources.Strings.SecondaryAbbrev);
                phaseB2 = string.Format("{0}({1})", Resources.Strings.PhaseNChar, Resources.Strings.PrimaryAbbrev);
                sVoltageUnits2 = "";
            }
            else
            {
                // Each title takes the form label(paired label), built from the two builders
                // filled above for that column.
                phaseA1 = string.Format("{0}({1})", phaseA, phaseAprnm);
                phaseB2 = string.Format("{0}({1})", phaseB, phaseBprnm);
                sVoltageUnits2 = string.Format("{0}({1})", phaseC, phaseCprnm);
            }

            // The angle row titles append the Θ character to the voltage and current characters.
            sVoltageUnits = string.Format("{0}{1}", Configuration.VoltageChar, 'Θ');
            sCurenttUnits2 = string.Format("{0}{1}", Resources.Strings.CurrentChar, 'Θ');
            // The displacement title, like the other built titles, gets the presence flags.
            sDisplacementUnits = BuildDisplacementStr(Avmeter, Bvmeter, Cvmeter);

            // The label builder and the four watt readings (offset 8 of every block) go in by
            // reference, so any change MakeDataMega makes is what the Watt title and row print.
            // The three calls must therefore run before the power rows are formatted.
            MakeDataMega(Watt, ref readings[8],
                               ref readings[23],
                               ref readings[38],
                               ref readings[53]);

            MakeDataMega(VA, ref readings[9],
                             ref readings[24],
                             ref readings[39],
                             ref readings[54]);

            MakeDataMega(VAR, ref readings[10],
                              ref readings[25],
                              ref readings[40],
                              ref readings[55]);

            //Local objects
            Janitor customGarbageCollector = new Janitor();
            // Every GDI object is created inside Add and used through its return value. The
            // finally block then calls Dispose on the Janitor whether drawing finishes or throws.
            try
            {
                //Pens
                Brush blackBrush = customGarbageCollector.Add(new SolidBrush(Color.Black));

                // In the large layouts this first holds the title height. It is then reassigned to
                // the body text height that sets the row pitch.
                int stringHeight;

                // This is passed to drawFooterString in both large layouts.
                const bool magnifyNumbers = true;

                Font drawFont;
                Font unitsFont;
                Font titleFont;

                // Font sizes per layout are 3/2 for small compact, 8/8/10 for small large, 7/5 for
                // normal compact and 13/13/14 for normal large. titleFont is created only in the
                // large branches, the only place it is used.
                if (DataDll.TORDENIA_IsSmallScreen())
                {
                    if (!drawlarge)
                    {
                        // The compact layouts draw neither a title nor a footer, so only the body
                        // fonts are needed.
                        dynamicFontSize = 3;
                        drawFont = customGarbageCollector.Add(new Font("Tahoma", dynamicFontSize, FontStyle.Regular));
                        const float tinyBoldFontSize = 2;
                        unitsFont = customGarbageCollector.Add(new Font("Tahoma", tinyBoldFontSize, FontStyle.Bold));
                    }
                    else
                    {
                        dynamicFontSize = 8;
                        drawFont = customGarbageCollector.Add(new Font("Tahoma", dynamicFontSize, FontStyle.Regular));
                        const float mediumBoldFontSize = 8;
                        unitsFont = customGarbageCollector.Add(new Font("Tahoma", mediumBoldFontSize, FontStyle.Bold));
                        const float largeBoldFontSize = 10;
                        titleFont = customGarbageCollector.Add(new Font("Tahoma", largeBoldFontSize, FontStyle.Bold));
                        // The title is centred on the frame's horizontal middle, half its measured
                        // height above the frame's top edge y.
                        stringHeight = (int)g.MeasureString(strSystemOverallSummary, titleFont).Height;
                        myDrawCenteredText(g, titleFont, blackBrush, strSystemOverallSummary, x + (w / 2), y - (stringHeight / 2));
                        // The footer gets the frame geometry before y is shifted down by one
                        // below.
                        drawFooterString(g, x, y, h, w, magnifyNumbers, viewport);
                    }
                }
                else
                {
                    if (!drawlarge)
                    {
                        dynamicFontSize = 7;
                        drawFont = customGarbageCollector.Add(new Font("Tahoma", dynamicFontSize, FontStyle.Regular));
                        const float unitsFontSize = 5;
                        unitsFont = customGarbageCollector.Add(new Font("Tahoma", unitsFontSize, FontStyle.Bold));
                    }
                    else
                    {
                        // unitsFont is bold. The power row whose energy mode matches
                        // Configuration.Mode1Output uses it for both its title and its values.
                        dynamicFontSize = 13;
                        drawFont = customGarbageCollector.Add(new Font("Tahoma", dynamicFontSize, FontStyle.Regular));
                        const float bigBoldFontSize = 13;
                        unitsFont = customGarbageCollector.Add(new Font("Tahoma", bigBoldFontSize, FontStyle.Bold));
                        const float largeBoldFontSize = 14;
                        titleFont = customGarbageCollector.Add(new Font("Tahoma", largeBoldFontSize, FontStyle.Bold));
                        stringHeight = (int)g.MeasureString(strSystemOverallSummary, titleFont).Height;
                        myDrawCenteredText(g, titleFont, blackBrush, strSystemOverallSummary, x + (w / 2), y - (stringHeight / 2));
                        drawFooterString(g, x, y, h, w, magnifyNumbers, viewport);
                    }
                }

                // The pen outlines the frame using the y value from before the one-pixel shift.
                Pen graphPen = customGarbageCollector.Add(new Pen(Color.Black));

                g.DrawRectangle(graphPen, x, y, w, h);

                // All vertical spacing derives from the height of the voltage-row title in
                // drawFont. A larger drawFont stretches the whole table.
                stringHeight = (int)g.MeasureString(outputVirtualMeterStr0, drawFont).Height;

                // Rows start one pixel below the frame line. This comes after DrawRectangle so the
                // frame itself does not move.
                y++;

                int lineHeight;

                // lineHeight is the half-gap above row 0 and the short step the small screen uses
                // for spacer rows. For example, stringHeight 14 gives 3 on a small screen (integer
                // division) and 7 otherwise.
                if (DataDll.TORDENIA_IsSmallScreen())
                {
                    lineHeight = stringHeight / 4;
                }
                else
                {
                    lineHeight = stringHeight / 2;
                }

                // Entry 0 is the left edge for the left-aligned row titles (x + 2). Entries 1 to 4
                // are centres for the centred cell text.
                int[] gapsWithinMems = new int[5];

                gapsWithinMems[0] = x + 2;
                for (int nummeters = 1; nummeters < 5; nummeters++)
                {
                    // With the earlier example (x offset, w = 600, num = 3), the centres are
                    // x+180, x+300, x+420 and x+540, and the last slot ends exactly at the frame
                    // edge.
                    gapsWithinMems[nummeters] = x + (nummeters * multimeterSpace) + multimeterSpaceDiv2;
                }

                // For num 2 the loop would put entry 4 at x + 4.5 * w/4, outside the frame, so the
                // system column is moved to slot 3. For num 1 it moves to slot 2. For num 1 to 3
                // the system column therefore sits in slot num + 1.
                if (num == 2)
                    gapsWithinMems[4] = x + (3 * multimeterSpace) + multimeterSpaceDiv2;

                if (num == 1)
                    gapsWithinMems[4] = x + (2 * multimeterSpace) + multimeterSpaceDiv2;

                // These are the y positions of rows 0 to 19. Row 0 holds the column titles; the
                // rest are data rows indexed as used below.
                int[] gapsenter = new int[20];
                gapsenter[0] = y + lineHeight;
                // For example, on a small screen with y = 21, stringHeight 12 and lineHeight 3:
                // row 0 = 24, row 4 = 72, row 5 = 75 and row 6 = 87. Rows 5, 9, 11 and 15 each add
                // only the short gap.
                for (int nummeters = 0; nummeters < 20; nummeters++)
                {
                    if (0 == nummeters)
                    {
                        // Row 0 sits half a text height (or a quarter on a small screen) below the
                        // shifted frame top.
                        gapsenter[nummeters] = y + (nummeters * stringHeight) + lineHeight;
                    }
                    else if (DataDll.TORDENIA_IsSmallScreen())
                    {
                        //small screen stacks rows on the previous one
                        if (5 == nummeters || 9 == nummeters || 11 == nummeters || 15 == nummeters)
                            gapsenter[nummeters] = gapsenter[nummeters - 1] + lineHeight;
                        else
                            gapsenter[nummeters] = gapsenter[nummeters - 1] + stringHeight;
                    }
                    else
                    {
                        // The normal screen uses a fixed pitch. For example, y = 21, stringHeight
                        // 14 and lineHeight 7 give row n at 28 + 14n, so row 18 lands at 280.
                        gapsenter[nummeters] = y + (nummeters * stringHeight) + lineHeight;
                    }
                }

                // The compact layout pulls rows upward. Each entry is copied from a lower index
                // before that source is itself overwritten; row 18 takes the old 14 before 14
                // takes the old 11. Reordering these copies would spread already-moved values. On
                // a normal screen the net effect is row 10 moving to old row 8, rows 12-14 to old
                // 9-11 and rows 16-18 to old 12-14.
                if (!drawlarge)
                {
                    // This copy reads the GPIO_CHARGING entry before the last line resets it to
                    // row 0.
                    gapsenter[GPIO_TOP_OFF_MODE] = gapsenter[GPIO_CHARGING];
                    gapsenter[18] = gapsenter[14];
                    gapsenter[17] = gapsenter[13];
                    gapsenter[16] = gapsenter[12];
                    gapsenter[14] = gapsenter[11];
                    gapsenter[13] = gapsenter[10];
                    gapsenter[12] = gapsenter[9];
                    gapsenter[10] = gapsenter[8];
                    gapsenter[8] = gapsenter[7];
                    gapsenter[7] = gapsenter[6];
                    gapsenter[6] = gapsenter[5];
                    // The chained assignment runs right to left, so all four entries get row 0's
                    // y. It runs last because rows 5 and 9 were needed as sources for rows 6 and
                    // 12.
                    gapsenter[5] = gapsenter[9] = gapsenter[11] = gapsenter[GPIO_CHARGING] = gapsenter[0];// also link up the tops
                }


                // xindex counts title slots from 1. Each present column advances it, so absent
                // columns leave no gap.
                int xindex = 1;

                // Only MeteringType 0 draws per-column titles.
                if (Configuration.MeteringType == 0)
                {
                    //multimeter names
                    if (Avmeter)
                    {
                        myDrawCenteredText(g, drawFont, blackBrush, phaseA1, gapsWithinMems[xindex], gapsenter[0]);
                        xindex++;
                    }

                    if (Bvmeter)
                    {
                        myDrawCenteredText(g, drawFont, blackBrush, phaseB2, gapsWithinMems[xindex], gapsenter[0]);
                        xindex++;
                    }

                    if (Cvmeter)
                    {
                        myDrawCenteredText(g, drawFont, blackBrush, sVoltageUnits2, gapsWithinMems[xindex], gapsenter[0]);
                        xindex++;
                    }
                }
                else
                {
                    // Without titles the slots are still counted, so the system title below lands
                    // in the same slot as for MeteringType 0.
                    if (Avmeter)
                    {
                        xindex++;
                    }

                    if (Bvmeter)
                    {
                        xindex++;
                    }

                    if (Cvmeter)
                    {
                        xindex++;
                    }

                }

                // The system title goes in the slot after the last present column, while system
                // values always use entry 4. For example, with all three columns present and num
                // 3, both are slot 4.
                if (OUC == 0)
                {
                    myDrawCenteredText(g, drawFont, blackBrush, systemName, gapsWithinMems[xindex], gapsenter[0]);
                }

                //rows header titles
                myDrawLeftText(g, drawFont, blackBrush, outputVirtualMeterStr0, gapsWithinMems[0], gapsenter[1]);

                // The voltage-fundamental title is drawn only when none of the three column
                // readings at offset 6 is -1. With MeteringType 1 all six pair indexes must also
                // be set.
                if (readings[6] != -1 && readings[21] != -1 && readings[36] != -1)
                {
                    if (Configuration.MeteringType != 1 || areAllvsFound)
                        myDrawLeftText(g, drawFont, blackBrush, voltageFundName, gapsWithinMems[0], gapsenter[2]);
                }
                // The current title on row 3 has no condition; only its cells depend on the flags.
                myDrawLeftText(g, drawFont, blackBrush, outputVirtualMeterStr1, gapsWithinMems[0], gapsenter[3]);
                // The current-fundamental title needs MeteringType 0 and no -1 among readings 7,
                // 22 and 37, the same test its values use.
                if (Configuration.MeteringType == 0)
                {
                    if (readings[7] != -1 && readings[22] != -1 && readings[37] != -1)
                        myDrawLeftText(g, drawFont, blackBrush, currentFundName, gapsWithinMems[0], gapsenter[4]);
                }

                // For MeteringType 0 the voltage angle, current angle and displacement titles take
                // rows 6, 7 and 8. Otherwise they take rows 5, 7 and 9, and the phase-to-phase
                // titles fill rows 6 and 8 when areAllvsFound.
                if (Configuration.MeteringType == 0)
                {
                    myDrawLeftText(g, drawFont, blackBrush, sVoltageUnits, gapsWithinMems[0], gapsenter[6]);
                    myDrawLeftText(g, drawFont, blackBrush, sCurenttUnits2, gapsWithinMems[0], gapsenter[7]);
                    myDrawLeftText(g, drawFont, blackBrush, sDisplacementUnits, gapsWithinMems[0], gapsenter[8]);
                }
                else
                {
                    myDrawLeftText(g, drawFont, blackBrush, sVoltageUnits, gapsWithinMems[0], gapsenter[5]);
                    if (areAllvsFound)
                    {
                        myDrawLeftText(g, drawFont, blackBrush, VvsIquestions[0], gapsWithinMems[0], gapsenter[6]);
                    }
                    myDrawLeftText(g, drawFont, blackBrush, sCurenttUnits2, gapsWithinMems[0], gapsenter[7]);
                    if (areAllvsFound)
                    {
                        myDrawLeftText(g, drawFont, blackBrush, VvsIquestions[1], gapsWithinMems[0], gapsenter[8]);
                    }
                    myDrawLeftText(g, drawFont, blackBrush, sDisplacementUnits, gapsWithinMems[0], gapsenter[9]);
                }

                // The power-factor title sits on row 10, which the compact remap moves up two
                // lines.
                myDrawLeftText(g, drawFont, blackBrush, outputVirtualMeterStr2, gapsWithinMems[0], gapsenter[10]);


                // Whichever energy mode Mode1Output names gets the bold unitsFont for its title.
                // The cell drawing below repeats the same test so title and values match.
                if (Configuration.Mode1Output == TestConst.EnergyTestMode.Wh)
                {
                    myDrawLeftText(g, unitsFont, blackBrush, Watt.ToString(), gapsWithinMems[0], gapsenter[12]);
                }
                else
                {
                    myDrawLeftText(g, drawFont, blackBrush, Watt.ToString(), gapsWithinMems[0], gapsenter[12]);
                }

                if (Configuration.Mode1Output == TestConst.EnergyTestMode.VAh)
                {
                    myDrawLeftText(g, unitsFont, blackBrush, VA.ToString(), gapsWithinMems[0], gapsenter[13]);
                }
                else
                {
                    myDrawLeftText(g, drawFont, blackBrush, VA.ToString(), gapsWithinMems[0], gapsenter[13]);
                }


                if (Configuration.Mode1Output == TestConst.EnergyTestMode.VARh)
                {
                    myDrawLeftText(g, unitsFont, blackBrush, VAR.ToString(), gapsWithinMems[0], gapsenter[14]);
                }
                else
                {
                    myDrawLeftText(g, drawFont, blackBrush, VAR.ToString(), gapsWithinMems[0], gapsenter[14]);
                }

                // THD and frequency titles use rows 16 to 18, leaving row 15 as a spacer.
                myDrawLeftText(g, drawFont, blackBrush, voltageTHDName, gapsWithinMems[0], gapsenter[16]);
                myDrawLeftText(g, drawFont, blackBrush, currentTHDName, gapsWithinMems[0], gapsenter[17]);
                myDrawLeftText(g, drawFont, blackBrush, frequencyName, gapsWithinMems[0], gapsenter[18]);

                string zline;

                StringBuilder FormatString;
                char Unit = '\0';
                // One composite format string is built from all four values of the row (three
                // columns and system), the unit character and drawlarge. It is reused through
                // String.Format for every cell, so the cells in a row share one format. Unit stays
                // '\0' here.
                GetMeterFormatString(out FormatString, readings[0],
                                                         readings[15],
                                                         readings[30],
                                                         readings[45],
                                                         Unit,
                                                         drawlarge);

                // The same slot pattern is used in every row. If the row's flag is set, the value
                // is drawn and the slot advances. A present column with a clear flag still
                // advances, leaving a blank cell under its title. An absent column takes no slot.
                // For example, Avmeter false with B and C present puts B's value in slot 1.
                int vectorindex = 1;

                if (AVFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[0]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[1]);

                    vectorindex++;
                }
                else if (Avmeter)
                    vectorindex++;

                if (BVFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[15]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[1]);
                    vectorindex++;
                }
                else if (Bvmeter)
                    vectorindex++;

                if (CVFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[30]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[1]);
                    vectorindex++;
                }
                else if (Cvmeter)
                    vectorindex++;

                // The system value is formatted on every call but drawn only when OUC == 0, always
                // at entry 4.
                zline = String.Format(FormatString.ToString(), readings[45]);
                if (OUC == 0)
                {
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[4], gapsenter[1]);
                }

                // MeteringType 0 shows measured fundamentals on row 2, and only when none of the
                // three column readings is -1. The system reading at offset 6 is not tested.
                if (Configuration.MeteringType == 0)
                {
                    //Row 2 -- 3 values voltage fundamental
                    if (readings[6] != -1 && readings[21] != -1 && readings[36] != -1)
                    {
                        // The format is rebuilt from the fundamental readings so row 2 does not
                        // reuse the format chosen for row 1.
                        GetMeterFormatString(out FormatString, readings[6],
                                                                 readings[21],
                                                                 readings[36],
                                                                 readings[51],
                                                                 Unit,
                                                                 drawlarge);

                        // Each row restarts at slot 1 so its cells line up with the column titles.
                        vectorindex = 1;
                        if (AVFund)
                        {
                            zline = String.Format(FormatString.ToString(), readings[6]);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[2]);
                            vectorindex++;
                        }
                        else if (Avmeter)
                            vectorindex++;

                        if (BVFund)
                        {
                            zline = String.Format(FormatString.ToString(), readings[21]);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[2]);
                            vectorindex++;
                        }
                        else if (Bvmeter)
                            vectorindex++;

                        if (CVFund)
                        {
                            zline = String.Format(FormatString.ToString(), readings[36]);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[2]);
                            vectorindex++;
                        }
                        else if (Cvmeter)
                            vectorindex++;

                        zline = String.Format(FormatString.ToString(), readings[51]);
                        if (OUC == 0)
                        {
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[4], gapsenter[2]);
                        }
                    }
                }
                else if (areAllvsFound)
                {
                    // For any other MeteringType, row 2 shows computed phase-to-phase RMS values,
                    // and only when every pair index is set.
                    double t1 = -1.0;
                    double t2 = -1.0;
                    double t3 = -1.0;

                    // Each call takes magnitude and angle (offsets 0 and 1) of two columns in the
                    // cycle first-second, second-third and third-first.
                    t1 = CalculatePhaseToPhaseRMS(readings[0], readings[1], readings[15], readings[16]);
                    t2 = CalculatePhaseToPhaseRMS(readings[15], readings[16], readings[30], readings[31]);
                    t3 = CalculatePhaseToPhaseRMS(readings[30], readings[31], readings[0], readings[1]);

                    // A -1 from any of the three calculations suppresses the whole row rather than
                    // showing a partial one.
                    if (t1 != -1 && t2 != -1 && t3 != -1)
                    {
                        // 0 fills the system argument because no system phase-to-phase value
                        // exists. No system cell is drawn on this row.
                        GetMeterFormatString(out FormatString,
                                             t1,
                                             t2,
                                             t3,
                                             0,
                                             Unit,
                                             drawlarge);

                        vectorindex = 1;
                        if (AVFund)
                        {
                            zline = String.Format(FormatString.ToString(), t1);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[2]);
                            vectorindex++;
                        }
                        else if (Avmeter)
                            vectorindex++;

                        if (BVFund)
                        {
                            zline = String.Format(FormatString.ToString(), t2);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[2]);
                            vectorindex++;
                        }
                        else if (Bvmeter)
                            vectorindex++;

                        if (CVFund)
                        {
                            zline = String.Format(FormatString.ToString(), t3);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[2]);
                            vectorindex++;
                        }
                        else if (Cvmeter)
                            vectorindex++;
                    }
                }

                //Row 3 -- 3 values current
                GetMeterFormatString(out FormatString, readings[2],
                                                         readings[17],
                                                         readings[32],
                                                         readings[47],
                                                         Unit,
                                                         drawlarge);

                // Current cells use the ...CFund flags, so each column's current depends on its
                // second pair index, not on the index that controls its voltage.
                vectorindex = 1;
                if (ACFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[2]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[3]);
                    vectorindex++;
                }
                else if (Avmeter)
                    vectorindex++;

                if (BCFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[17]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[3]);
                    vectorindex++;
                }
                else if (Bvmeter)
                    vectorindex++;

                if (CCFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[32]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[3]);
                    vectorindex++;
                }
                else if (Cvmeter)
                    vectorindex++;

                // The system current goes in entry 4 under the same OUC == 0 rule as the voltage
                // row.
                zline = String.Format(FormatString.ToString(), readings[47]);
                if (OUC == 0)
                {
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[4], gapsenter[3]);
                }

                if (Configuration.MeteringType == 0)
                {
                    //Row 4 -- 3 values current fundamental
                    if (readings[7] != -1 && readings[22] != -1 && readings[37] != -1)
                    {

                        // The current-fundamental row gets its own format from offset 7 of each
                        // block, with the system reading at 52.
                        GetMeterFormatString(out FormatString,
                                             readings[7],
                                             readings[22],
                                             readings[37],
                                             readings[52],
                                             Unit,
                                             drawlarge);

                        vectorindex = 1;
                        if (ACFund)
                        {
                            zline = String.Format(FormatString.ToString(), readings[7]);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[4]);
                            vectorindex++;
                        }
                        else if (Avmeter)
                            vectorindex++;

                        if (BCFund)
                        {
                            zline = String.Format(FormatString.ToString(), readings[22]);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[4]);
                            vectorindex++;
                        }
                        else if (Bvmeter)
                            vectorindex++;

                        if (CCFund)
                        {
                            zline = String.Format(FormatString.ToString(), readings[37]);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[4]);
                            vectorindex++;
                        }
                        else if (Cvmeter)
                            vectorindex++;

                        zline = String.Format(FormatString.ToString(), readings[52]);

                        if (OUC == 0)
                        {
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[4], gapsenter[4]);
                        }
                    }
                }


                //Row 5 -- 3 values  Vangs
                GetMeterFormatString(out FormatString, readings[1],
                                                         readings[16],
                                                         readings[31],
                                                         0,
                                                         '°',
                                                         drawlarge);
                // The angle rows pass 0 as the system value and '°' as the unit. No system angle
                // is ever drawn.
                vectorindex = 1;

                int y1;

                // Voltage angles move up to row 5 when MeteringType is not 0, making room for the
                // phase-to-phase angles on row 6.
                if (Configuration.MeteringType == 0)
                {
                    y1 = 6;
                }
                else
                {
                    y1 = 5;
                }

                // Angle cells follow the same voltage flags as the voltage magnitudes.
                if (AVFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[1]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[y1]);
                    vectorindex++;
                }
                else if (Avmeter)
                    vectorindex++;

                if (BVFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[16]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[y1]);
                    vectorindex++;
                }
                else if (Bvmeter)
                    vectorindex++;

                if (CVFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[31]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[y1]);
                    vectorindex++;
                }
                else if (Cvmeter)
                    vectorindex++;


                if (Configuration.MeteringType == 1)
                {
                    if (areAllvsFound)
                    {
                        double t1 = -1.0;
                        double t2 = -1.0;
                        double t3 = -1.0;

                        // Each difference is taken between consecutive columns, wrapping from the
                        // third back to the first.
                        t1 = CalculatePhaseToPhaseTheta(readings[1], readings[16]);
                        t2 = CalculatePhaseToPhaseTheta(readings[16], readings[31]);
                        t3 = CalculatePhaseToPhaseTheta(readings[31], readings[1]);

                        // The format is built from the raw angles and then used to print the
                        // differences t1 to t3.
                        GetMeterFormatString(out FormatString,
                                             readings[1],
                                             readings[16],
                                             readings[31],
                                             0,
                                             '°',
                                             drawlarge);
                        vectorindex = 1;
                        // Row 6 places the voltage angle differences directly under the per-column
                        // voltage angles on row 5.
                        const int yIndToWrite = 6;
                        if (AVFund)
                        {
                            zline = String.Format(FormatString.ToString(), t1);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[yIndToWrite]);
                            vectorindex++;
                        }
                        else if (Avmeter)
                            vectorindex++;

                        if (BVFund)
                        {
                            zline = String.Format(FormatString.ToString(), t2);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[yIndToWrite]);
                            vectorindex++;
                        }
                        else if (Bvmeter)
                            vectorindex++;

                        if (CVFund)
                        {
                            zline = String.Format(FormatString.ToString(), t3);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[yIndToWrite]);
                            vectorindex++;
                        }
                        else if (Cvmeter)
                            vectorindex++;
                    }
                }

                //Row 6 -- 3 values Iangs
                GetMeterFormatString(out FormatString, readings[3],
                                                         readings[18],
                                                         readings[33],
                                                         0,
                                                         '°',
                                                         drawlarge);
                vectorindex = 1;
                // Current angles stay on row 7 in both metering types, so only the voltage rows
                // shift.
                if (ACFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[3]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[7]);
                    vectorindex++;
                }
                else if (Avmeter)
                    vectorindex++;

                if (BCFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[18]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[7]);
                    vectorindex++;
                }
                else if (Bvmeter)
                    vectorindex++;

                if (CCFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[33]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[7]);
                    vectorindex++;
                }
                else if (Cvmeter)
                    vectorindex++;


                if (Configuration.MeteringType == 1)
                {
                    if (areAllvsFound)
                    {
                        double t1 = -1.0;
                        double t2 = -1.0;
                        double t3 = -1.0;

                        // These use the current angles at offset 3 of each block, in the same
                        // wrap-around order as the voltage differences.
                        t1 = CalculatePhaseToPhaseTheta(readings[3], readings[18]);
                        t2 = CalculatePhaseToPhaseTheta(readings[18], readings[33]);
                        t3 = CalculatePhaseToPhaseTheta(readings[33], readings[3]);

                        GetMeterFormatString(out FormatString,
                                             readings[3],
                                             readings[18],
                                             readings[33],
                                             0,
                                             '°',
                                             drawlarge);

                        vectorindex = 1;
                        // Row 8 puts the current angle differences right after the current angles
                        // on row 7.
                        const int yIndToWrite = 8;
                        if (ACFund)
                        {
                            zline = String.Format(FormatString.ToString(), t1);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[yIndToWrite]);
                            vectorindex++;
                        }
                        else if (Avmeter)
                            vectorindex++;

                        if (BCFund)
                        {
                            zline = String.Format(FormatString.ToString(), t2);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[yIndToWrite]);
                            vectorindex++;
                        }
                        else if (Bvmeter)
                            vectorindex++;

                        if (CCFund)
                        {
                            zline = String.Format(FormatString.ToString(), t3);
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[yIndToWrite]);
                            vectorindex++;
                        }
                        else if (Cvmeter)
                            vectorindex++;
                    }

                }

                //Row 7 -- 3 values displacement
                GetMeterFormatString(out FormatString, readings[5],
                                                        readings[20],
                                                        readings[35],
                                                        0,
                                                       '°',
                                                       drawlarge);
                vectorindex = 1;

                int x1;

                // Displacement takes row 8 for MeteringType 0 and row 9 otherwise, matching where
                // its title was drawn.
                if (Configuration.MeteringType == 0)
                {
                    x1 = 8;
                }
                else
                {
                    x1 = 9;
                }

                // Displacement is gated only by presence, so every present column gets a value and
                // there is no blank-cell branch.
                if (Avmeter)
                {
                    zline = String.Format(FormatString.ToString(), readings[5]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[x1]);
                    vectorindex++;
                }
                if (Bvmeter)
                {
                    zline = String.Format(FormatString.ToString(), readings[20]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[x1]);
                    vectorindex++;
                }
                if (Cvmeter)
                {
                    zline = String.Format(FormatString.ToString(), readings[35]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[x1]);
                    vectorindex++;
                }


                //Row 8 -- 3 values power factor
                GetMeterFormatString(out FormatString, readings[4],
                                                        readings[19],
                                                        readings[34],
                                                        readings[49],
                                                        Unit,
                                                        drawlarge);
                vectorindex = 1;
                // A present column always consumes its slot. Its power factor is drawn only when
                // the matching usePower flag is set.
                if (Avmeter)
                {
                    if (usePowerA)
                    {
                        zline = String.Format(FormatString.ToString(), readings[4]);
                        myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[10]);
                    }
                    vectorindex++;
                }
                if (Bvmeter)
                {
                    if (usePowerB)
                    {
                        zline = String.Format(FormatString.ToString(), readings[19]);
                        myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[10]);
                    }
                    vectorindex++;
                }
                if (Cvmeter)
                {
                    if (usePowerC)
                    {
                        zline = String.Format(FormatString.ToString(), readings[34]);
                        myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[10]);
                    }
                    vectorindex++;
                }
                // The system power factor also needs ConnectionView to be off, unlike the voltage,
                // current, THD and frequency rows.
                zline = String.Format(FormatString.ToString(), readings[49]);
                if (OUC == 0 && !viewport.ConnectionView)
                {
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[4], gapsenter[10]);
                }


                //Row 9 -- 3 values WATT
                GetMeterFormatString(out FormatString,
                                        readings[8],
                                        readings[23],
                                        readings[38],
                                        readings[53],
                                        Unit,
                                        drawlarge);

                // The watt row reads the values MakeDataMega received by reference, so its format
                // comes from the adjusted numbers.
                vectorindex = 1;
                if (Avmeter)
                {
                    if (usePowerA)
                    {
                        zline = String.Format(FormatString.ToString(), readings[8]);
                        // The bold font is used only when Mode1Output is Wh, matching the title
                        // drawn for this row.
                        if (Configuration.Mode1Output == TestConst.EnergyTestMode.Wh)
                        {
                            myDrawCenteredText(g, unitsFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[12]);
                        }
                        else
                        {
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[12]);
                        }
                    }
                    vectorindex++;
                }
                if (Bvmeter)
                {
                    if (usePowerB)
                    {
                        zline = String.Format(FormatString.ToString(), readings[23]);
                        if (Configuration.Mode1Output == TestConst.EnergyTestMode.Wh)
                        {
                            myDrawCenteredText(g, unitsFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[12]);
                        }
                        else
                        {
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[12]);
                        }
                    }
                    vectorindex++;
                }
                if (Cvmeter)
                {
                    if (usePowerC)
                    {
                        zline = String.Format(FormatString.ToString(), readings[38]);
                        if (Configuration.Mode1Output == TestConst.EnergyTestMode.Wh)
                        {
                            myDrawCenteredText(g, unitsFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[12]);
                        }
                        else
                        {
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[12]);
                        }
                    }
                    vectorindex++;
                }
                // The system watt cell needs OUC == 0 and no ConnectionView, and uses the same
                // font rule as the column cells.
                zline = String.Format(FormatString.ToString(), readings[53]);
                if (OUC == 0 && !viewport.ConnectionView)
                {
                    if (Configuration.Mode1Output == TestConst.EnergyTestMode.Wh)
                    {
                        myDrawCenteredText(g, unitsFont, blackBrush, zline, gapsWithinMems[4], gapsenter[12]);
                    }
                    else
                    {
                        myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[4], gapsenter[12]);
                    }
                }


                //Row 10 -- 3 values VA
                GetMeterFormatString(out FormatString,
                                        readings[9],
                                        readings[24],
                                        readings[39],
                                        readings[54],
                                        Unit,
                                        drawlarge);
                // The VA row repeats the watt pattern on row 13 with offset 9 and the VAh mode
                // test.
                vectorindex = 1;
                if (Avmeter)
                {
                    if (usePowerA)
                    {
                        zline = String.Format(FormatString.ToString(), readings[9]);
                        if (Configuration.Mode1Output == TestConst.EnergyTestMode.VAh)
                        {
                            myDrawCenteredText(g, unitsFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[13]);
                        }
                        else
                        {
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[13]);
                        }
                    }
                    vectorindex++;
                }
                if (Bvmeter)
                {
                    if (usePowerB)
                    {
                        zline = String.Format(FormatString.ToString(), readings[24]);
                        if (Configuration.Mode1Output == TestConst.EnergyTestMode.VAh)
                        {
                            myDrawCenteredText(g, unitsFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[13]);
                        }
                        else
                        {
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[13]);
                        }
                    }
                    vectorindex++;
                }
                if (Cvmeter)
                {
                    if (usePowerC)
                    {
                        zline = String.Format(FormatString.ToString(), readings[39]);
                        if (Configuration.Mode1Output == TestConst.EnergyTestMode.VAh)
                        {
                            myDrawCenteredText(g, unitsFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[13]);
                        }
                        else
                        {
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[13]);
                        }
                    }
                    vectorindex++;
                }
                // The system VA value is shown under the same two conditions as the system watt
                // value.
                zline = String.Format(FormatString.ToString(), readings[54]);
                if (OUC == 0 && !viewport.ConnectionView)
                {
                    if (Configuration.Mode1Output == TestConst.EnergyTestMode.VAh)
                    {
                        myDrawCenteredText(g, unitsFont, blackBrush, zline, gapsWithinMems[4], gapsenter[13]);
                    }
                    else
                    {
                        myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[4], gapsenter[13]);
                    }
                }


                //Row 11 -- 3 values VAR
                GetMeterFormatString(out FormatString,
                                        readings[10],
                                        readings[25],
                                        readings[40],
                                        readings[55],
                                        Unit,
                                        drawlarge);
                // The VAR row repeats the pattern on row 14 with offset 10 and the VARh mode test.
                vectorindex = 1;
                if (Avmeter)
                {
                    if (usePowerA)
                    {
                        zline = String.Format(FormatString.ToString(), readings[10]);
                        if (Configuration.Mode1Output == TestConst.EnergyTestMode.VARh)
                        {
                            myDrawCenteredText(g, unitsFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[14]);
                        }
                        else
                        {
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[14]);
                        }
                    }
                    vectorindex++;
                }
                if (Bvmeter)
                {
                    if (usePowerB)
                    {
                        zline = String.Format(FormatString.ToString(), readings[25]);
                        if (Configuration.Mode1Output == TestConst.EnergyTestMode.VARh)
                        {
                            myDrawCenteredText(g, unitsFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[14]);
                        }
                        else
                        {
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[14]);
                        }
                    }
                    vectorindex++;
                }
                if (Cvmeter)
                {
                    if (usePowerC)
                    {
                        zline = String.Format(FormatString.ToString(), readings[40]);
                        if (Configuration.Mode1Output == TestConst.EnergyTestMode.VARh)
                        {
                            myDrawCenteredText(g, unitsFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[14]);
                        }
                        else
                        {
                            myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[14]);
                        }
                    }
                    vectorindex++;
                }
                // The system VAR cell follows the same OUC and ConnectionView rules as the other
                // power rows.
                zline = String.Format(FormatString.ToString(), readings[55]);
                if (OUC == 0 && !viewport.ConnectionView)
                {
                    if (Configuration.Mode1Output == TestConst.EnergyTestMode.VARh)
                    {
                        myDrawCenteredText(g, unitsFont, blackBrush, zline, gapsWithinMems[4], gapsenter[14]);
                    }
                    else
                    {
                        myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[4], gapsenter[14]);
                    }
                }



                //Row 12 -- 3 values voltage THD
                GetMeterFormatString(out FormatString,
                                        readings[11],
                                        readings[26],
                                        readings[41],
                                        readings[56],
                                        '%',
                                        drawlarge);
                // Voltage THD uses the voltage flags and formats its values with '%' as the unit.
                vectorindex = 1;
                if (AVFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[11]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[16]);
                    vectorindex++;
                }
                else if (Avmeter)
                    vectorindex++;

                if (BVFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[26]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[16]);
                    vectorindex++;
                }
                else if (Bvmeter)
                    vectorindex++;

                if (CVFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[41]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[16]);
                    vectorindex++;
                }
                else if (Cvmeter)
                    vectorindex++;

                // Unlike the power rows, the system THD ignores ConnectionView and depends only on
                // OUC.
                zline = String.Format(FormatString.ToString(), readings[56]);
                if (OUC == 0)
                {
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[4], gapsenter[16]);
                }


                //Row 13 -- 3 values current THD
                GetMeterFormatString(out FormatString,
                                        readings[12],
                                        readings[27],
                                        readings[42],
                                        readings[57],
                                        '%',
                                        drawlarge);
                // Current THD follows the ...CFund flags, like the current magnitude and angle
                // rows.
                vectorindex = 1;
                if (ACFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[12]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[17]);
                    vectorindex++;
                }
                else if (Avmeter)
                    vectorindex++;

                if (BCFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[27]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[17]);
                    vectorindex++;
                }
                else if (Bvmeter)
                    vectorindex++;

                if (CCFund)
                {
                    zline = String.Format(FormatString.ToString(), readings[42]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[17]);
                    vectorindex++;
                }
                else if (Cvmeter)
                    vectorindex++;

                zline = String.Format(FormatString.ToString(), readings[57]);
                if (OUC == 0)
                {
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[4], gapsenter[17]);
                }


                //Row 14 -- 3 values frequency
                GetMeterFormatString(out FormatString,
                                        readings[14],
                                        readings[29],
                                        readings[44],
                                        readings[59],
                                        Unit,
                                        drawlarge);
                // Frequency is gated only by presence, so each present column shows its value.
                vectorindex = 1;
                if (Avmeter)
                {
                    zline = String.Format(FormatString.ToString(), readings[14]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[18]);
                    vectorindex++;
                }
                if (Bvmeter)
                {
                    zline = String.Format(FormatString.ToString(), readings[29]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[18]);
                    vectorindex++;
                }
                if (Cvmeter)
                {
                    zline = String.Format(FormatString.ToString(), readings[44]);
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[vectorindex], gapsenter[18]);
                    vectorindex++;
                }
                zline = String.Format(FormatString.ToString(), readings[59]);
                // The system frequency is drawn in entry 4 when OUC == 0, whatever the
                // ConnectionView setting.
                if (OUC == 0)
                {
                    myDrawCenteredText(g, drawFont, blackBrush, zline, gapsWithinMems[4], gapsenter[18]);
                }
            }
            finally
            {
                // This runs on both normal exit and exceptions, ending the lifetime of the objects
                // registered with the Janitor after the last draw call.
                if (customGarbageCollector != null)
                    customGarbageCollector.Dispose();
            }

        }

    }
}
