using System;

namespace Utility
{
    /// <summary>
    /// The error log. frmIntegratedSiteTestReview names it under the alias ErrorLogger; nothing
    /// in the program writes to it.
    /// </summary>
    public static class ErrorLog
    {
    }
}
