/*
 * Builds plain-text diagnostic reports for support and logging. Most methods wrap the
 * StringBuilder extension methods from DiagnosticLogHelpers around one injected settings object,
 * while CurrentProcessInfo reads the running process directly. Each public method creates a fresh
 * builder, appends its section and returns the text. Any exception becomes a one-line error
 * string, so a caller always receives text. The methods share only the read-only settings
 * reference and can be called in any order or repeatedly.
 */
using System;
using System.Diagnostics;
using System.Text;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Services;

public class DiagnosticInfoService : IDiagnosticInfoService
{
    /// <summary>
    /// Read by every section except CurrentProcessInfo and never reassigned after construction.
    /// </summary>
    private readonly IClientSettings _clientSettings;

    public DiagnosticInfoService(IClientSettings clientSettings)
    {
        _clientSettings = clientSettings;
    }

    public string StandardDiagnosticInfo()
    {
        try
        {
            var sb = new StringBuilder();
            // Appends the Windows, PC and app sections in that order. Each of those helpers
            // catches its own errors, so a failing section adds an error line instead of ending
            // the report.
            sb.AppendStandardDiagnostics(_clientSettings);
            return sb.ToString();
        }
        catch (Exception ex)
        {
            return "Error collecting standard diagnostics in 'ContactSupportVM: " + ex.Message;
        }
    }

    public string StartupInfo()
    {
        try
        {
            var sb = new StringBuilder();
            // The banner timestamp uses UTC in the sortable "s" format with no offset marker,
            // while CurrentProcessInfo stamps local time.
            sb.AppendDouble()
                .AppendHeaderLine()
                .AppendHeader("Startup Information " + DateTime.UtcNow.ToString("s"))
                .AppendHeaderLine()
                .AppendDouble()
                .AppendStandardDiagnostics(_clientSettings)
                .AppendHeaderLine();
            return sb.ToString();
        }
        catch (Exception ex)
        {
            return "Error collecting StartupInfo diagnostics: " + ex.Message;
        }
    }

    public string CurrentProcessInfo()
    {
        try
        {
            // Refresh drops any cached process values, so the figures below reflect the moment of
            // this call.
            Process? proc = Process.GetCurrentProcess();
            proc.Refresh();

            // An exited process yields an empty string rather than an error line.
            if (!proc.HasExited)
            {
                StringBuilder strBuilder = new StringBuilder();
                // Memory sizes go through ReadableFormat, and processor times print as TimeSpan
                // values.
                strBuilder = strBuilder
                    .AppendLine("-------------------------------------")
                    .AppendHeader($"LanviTix Memory Usage at {DateTime.Now}")
                    .AppendLine($"  Physical memory usage     : {ReadableFormat(proc.WorkingSet64)}")
                    .AppendLine($"  Base priority             : {ReadableFormat(proc.BasePriority)}")
                    .AppendLine($"  Priority class            : {proc.PriorityClass}")
                    .AppendLine($"  User processor time       : {proc.UserProcessorTime}")
                    .AppendLine($"  Privileged processor time : {proc.PrivilegedProcessorTime}")
                    .AppendLine($"  Total processor time      : {proc.TotalProcessorTime}")
                    .AppendLine($"  Paged system memory size  : {ReadableFormat(proc.PagedSystemMemorySize64)}")
                    .AppendLine($"  Paged memory size         : {ReadableFormat(proc.PagedMemorySize64)}");
                return strBuilder.ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        catch (Exception ex)
        {
            return "Error collecting CurrentProcessInfo diagnostics: " + ex.Message;
        }
    }

    public string LanviTixIdentityInfo()
    {
        try
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.AppendHeader("LanviTix Account Info");

            // A null settings object short-circuits to false and lands in the not-signed-in
            // branch.
            if (_clientSettings?.UserAcmeMsalInfo.IsValid ?? false)
            {
                string aidStr = _clientSettings.UserAcmeMsalInfo.Claims_AccountId.ToString("N");

                strBuilder
                    .AppendLine("User is signed into LanviTix Identity")
                    .AppendLine($"User Email = {_clientSettings.UserAcmeMsalInfo.LoginEmail}")
                    .AppendLine($"User AID = {aidStr}");
            }
            else
            {
                // Append adds no newline here, and the AppendDouble that follows supplies the line
                // break plus a blank line.
                strBuilder.Append("User is not signed into LanviTix Identity");
            }

            strBuilder.AppendDouble();
            return strBuilder.ToString();
        }
        catch (Exception ex)
        {
            return "Error collecting LanviTixIdentityInfo diagnostics: " + ex.Message;
        }
    }

    public string TectonicSettingsInfo()
    {
        try
        {
            var sb = new StringBuilder();
            sb.AppendTectonicInfo(_clientSettings);
            return sb.ToString();
        }
        catch (Exception ex)
        {
            return "Error collecting standTectonicSettingsInfoard diagnostics: " + ex.Message;
        }
    }

    public string LocationInfo()
    {
        try
        {
            var sb = new StringBuilder();
            // AppendDouble also ends the forecast line, which the helper leaves unterminated when
            // no forecast location is set.
            sb.AppendLocationInfo(_clientSettings).AppendDouble();
            return sb.ToString();
        }
        catch (Exception ex)
        {
            return "Error collecting LocationInfo diagnostics: " + ex.Message;
        }
    }

    /// <summary>
    /// Scales a count to the largest binary unit it reaches (1024, 1048576, 1073741824) with three
    /// decimals, then appends the exact count. For example, 1536 gives "1.500 KB (1,536 bytes)" in
    /// an English culture. Values under 1024, negatives included, print as plain bytes only, such
    /// as "500 bytes".
    /// </summary>
    private string ReadableFormat(long peakWorkingSet)
    {
        var retVal = "";
        try
        {
            var breakdown = $"{peakWorkingSet:N0} bytes";
            var showBreakdown = true;

            if (peakWorkingSet < 1024L)
            {
                retVal = breakdown;
                showBreakdown = false;
            }
            else if (peakWorkingSet < 1048576L)
                retVal = $"{(double)peakWorkingSet / 1024:N3} KB";
            else if (peakWorkingSet < 1073741824L)
                retVal = $"{(double)peakWorkingSet / 1048576:N3} MB";
            else
                retVal = $"{peakWorkingSet / 1073741824.0:N3} GB";

            if (showBreakdown)
                retVal += $" ({breakdown})";
        }
        catch (Exception ex)
        {
            retVal = "Error collecting ReadableFormat diagnostics: " + ex.Message;
        }

        return retVal;
    }
}
