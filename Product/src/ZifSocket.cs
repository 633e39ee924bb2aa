/*
 * Drives the ZIF socket through native DataDll calls and user prompts. ApplyZifSocket or
 * ApplyShuntedZifSocket sets up the socket for a meter form and sets the shared UsingMTA15Z flag
 * on Program.EditedSiteTestSetup. ClearZifSocket resets the socket and clears that flag.
 * ZifSocketOpen keeps checking the socket status and prompting until the socket reports closed or
 * the user cancels. Meter forms ending in lowercase "z" count as Z forms.
 */
using System;
using Product.LowLevel;
using Product.Resources;
using Product;
using Ui;
using Utility;

public class ZifSocket
{
    #region Constants
    /// <summary>
    /// Status bits returned by TORDENIA_WFGZifSocketOpen; each set bit adds its own line to the
    /// error prompt.
    /// </summary>
    public const int BOTTOM_SWITCH = 0X0004;
    public const int TOP_SWITCH = 0X0002;
    public const int JAWS = 0X0008;
    #endregion

    #region Methods
    public static Boolean ApplyZifSocket(string meterform, string serviceTypeFileName, string service, Boolean ignoreCurrents)
    {
        // A zero result from the native call counts as failure; clearing the socket afterwards
        // leaves UsingMTA15Z false.
        if (DataDll.TORDENIA_WFGSetMTAToMeterForm(meterform, serviceTypeFileName, service, Configuration.ZifPickup, ignoreCurrents) == 0)
        {
            PromptForm.ExecuteMessagePrompt(Strings.FAiledToStartMTA15Z, Strings.FAiledToStartMTA15Z, true, Strings.Continue, DataDll.TORDENIA_IsSmallScreen());
            ClearZifSocket();
            return false;
        }
        Program.EditedSiteTestSetup.UsingMTA15Z = true; 
        return true;
        
    }
    
    public static bool ZifSocketOpen()
    {
        int testMtaZifStatus;
        // The status is read again on every pass, so the loop ends once the native call returns 0.
        // For example, a status of 0x000A has the TOP_SWITCH and JAWS bits set, so two extra lines
        // are added to the message.
        while ((testMtaZifStatus = DataDll.TORDENIA_WFGZifSocketOpen()) != 0)
        {
            string errorMessage = Strings.MeterNotLockedInMTA15Z + "\n" + Strings.SeatmeterintoMTA15Zandlocksocketjaws;
            if ((testMtaZifStatus & BOTTOM_SWITCH) != 0)
            {
                errorMessage = errorMessage + "\n" + Strings.BottomSwitchNotEngaged;
            }
            if ((testMtaZifStatus & TOP_SWITCH) != 0)
            {
                errorMessage = errorMessage + "\n" + Strings.TopSwitchNotEngaged;
            }
            if ((testMtaZifStatus & JAWS) != 0)
            {
                errorMessage = errorMessage + "\n" + Strings.SocketJawsNotClosed;
            }
            PromptForm.PromptResult errorDlgInput = PromptForm.ExecuteOkCancelPrompt(Strings.MeterNotLockedInMTA15Z,
                            errorMessage, Strings.Done,
                            Strings.Cancel, PromptForm.PromptResult.fpFirstButtonClicked,
                            PromptForm.PromptResult.fpSecondButtonClicked, DataDll.TORDENIA_IsSmallScreen());
            // Cancel returns true, meaning the socket was left open; Done only loops back to check
            // again. False means the socket reported closed.
            if (errorDlgInput == PromptForm.PromptResult.fpSecondButtonClicked)
            {
                return true;
            }

        }
        return false;
    }
    
    public static Boolean ApplyShuntedZifSocket(string meterform, string servicetypefilename, string service, int whichPickup)
    {
        // The native call's outcome is not checked, so this method always returns true.
        DataDll.TORDENIA_ApplyShuntedZifSocket(meterform, servicetypefilename, service, whichPickup);
        Program.EditedSiteTestSetup.UsingMTA15Z = true; 
        return true;
    }
    
    public static Boolean ClearZifSocket()
    {
        // Null form, file name and service are passed to the same setter that ApplyZifSocket uses,
        // with currents not ignored.
        DataDll.TORDENIA_WFGSetMTAToMeterForm(null, null, null, Configuration.ZifPickup,false);
        Program.EditedSiteTestSetup.UsingMTA15Z = false; 
        return true;
    }
    
    public static void TestResultWasSocketOpened()
    {
        PromptForm.ExecuteMessagePrompt(Strings.MeterSocketError, Strings.MeterSocketOpenedDuringTest, true, Strings.Continue, DataDll.TORDENIA_IsSmallScreen());
    }
    
    public static bool MeterFormIsZMeterForm(string meterform)
    {
        // The match is case-sensitive, so "9Sz" is true while "9S" and "9SZ" are false. A null
        // meterform throws here.
        if (meterform.EndsWith("z"))
            return true;
        else
            return false;
    }
    
    public static string MeterFormWithoutZMeterFormDesignation(string meterform)
    {
        if (MeterFormIsZMeterForm(meterform))
        {
            // TrimEnd strips every trailing 'z', so "9Szz" becomes "9S".
            return meterform.TrimEnd(new char[] { 'z' });
        }
        else
            return meterform;
    }
    #endregion
}
