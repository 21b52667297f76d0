/*
 * Holds one static, settable parameterless callback shared across the application.
 */
using System;

namespace ReferralSelection
{
    internal static class GlobalEvents
    {
        public static Action ShowForm { get; set; }
    }
}
