/*
 * Keeps Windows from entering sleep through SetThreadExecutionState. Vypnut sets the continuous
 * system-required flag and keeps the previous state, and ObnovitPovodne passes that state back.
 * Both calls act on the calling thread, so they should run on the same thread, Vypnut first.
 */
using System;
using System.Runtime.InteropServices;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
    public class UspornyRezim
    {
        /// <summary>
        /// Zero until Vypnut succeeds, because a zero return makes Vypnut throw.
        /// </summary>
        int PovodnyStav = 0;

        // https://docs.microsoft.com/en-us/windows/win32/api/winbase/nf-winbase-setthreadexecutionstate
        // https://docs.microsoft.com/en-us/windows/win32/api/winbase/nf-winbase-setthreadexecutionstate#remarks
        const int ES_CONTINUOUS = unchecked((int)0x80000000);
        const int ES_SYSTEM_REQUIRED = (int)0x00000001;
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        static extern int SetThreadExecutionState(int esFlags);

        public void Vypnut()
        {
            // The return value is the thread's previous state, and zero means the call failed.
            // ES_CONTINUOUS keeps the request in force until the next call that includes it.
            PovodnyStav = SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED);
            if (PovodnyStav == 0) throw new Exception("Nie je možné zabrániť prechodu do úsporného režimu.");
        }
        public void ObnovitPovodne()
        {
            // Called before Vypnut, this passes the initial zero.
            SetThreadExecutionState(PovodnyStav);
        }
    }
} // namespace ObneDor.FiscalModul.TordelixBrameLin
