/*
 * Starts a per-user tray application: a mutex named after the user lets only one instance run, a
 * "/dettagli" argument in any letter case is passed to Vassoio, and DPI awareness is requested on
 * Windows major version 6 or later before any window is created.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AeraTray
{
    static class Programma
    {
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        [STAThread]
        static void Main(string[] argomenti)
        {
            // /dettagli apre il monitor gia' pronto sulla schermata Dettagli
            bool apriDettagli = false;
            foreach (string a in argomenti)
                if (string.Equals(a, "/dettagli", StringComparison.OrdinalIgnoreCase))
                    apriDettagli = true;

            try
            {
                if (Environment.OSVersion.Version.Major >= 6)
                    SetProcessDPIAware();
            }
            catch { /* funzione non disponibile o negata */ }

            bool creato;
            // A second launch by the same user gets creato false and returns; the using block
            // keeps the mutex held until Application.Run returns.
            using (Mutex istanza = new Mutex(true, "AeraTray_" + Environment.UserName, out creato))
            {
                if (!creato) return;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Vassoio(apriDettagli));
            }
        }
    }

    /// Versione del programma. Formato: MAGGIORE.MINORE.PATCH
    public static class Versione
    {
        public const string Numero = "1.6.11";
    }
}
