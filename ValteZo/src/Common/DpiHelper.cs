/*
 * Switches the running process to per-monitor DPI awareness through the Windows Shcore
 * SetProcessDpiAwareness call; call it early, before any window is created.
 */
using System;
using System.Runtime.InteropServices;

namespace ValteZo.Common
{
    public static class DpiHelper
    {
        [Flags]
        private enum ProcessDpiAwareness
        {
            Unaware = 0,
            SystemAware = 1,
            PerMonitorAware = 2,
            PerMonitorV2 = 3,
        }

        [DllImport("Shcore.dll")]
        private static extern void SetProcessDpiAwareness(ProcessDpiAwareness value);

        public static void InitializePerMonitorDpiAwareness()
        {
            // Passes value 2, plain per-monitor awareness; the PerMonitorV2 member is declared but
            // not used here.
            SetProcessDpiAwareness(ProcessDpiAwareness.PerMonitorAware);
        }
    }
}
