/*
 * Runs the entry point, then runs it again from inside the resulting message loop, checking the
 * monitor's tab and the window count.
 */
using System.Windows.Forms;
using Xunit;

namespace AeraTray
{
    public class ProgrammaTest
    {
        [Fact]
        public void DettagliESecondoAvvio()
        {
            string schermata = null;
            int finestre = 0;
            // Idle fires for every loop on this thread; the null check confines the work to the
            // first one.
            Application.Idle += delegate
            {
                // Chiude anche un ciclo annidato del secondo avvio
                if (schermata == null)
                {
                    foreach (Form monitor in Application.OpenForms)
                        schermata = ((TabControl)monitor.Controls[0]).SelectedTab.Text;
                    typeof(Versione).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "/dettagli" } });
                    finestre = Application.OpenForms.Count;
                }
                Application.ExitThread();
            };
            // Returns only after ExitThread ends the loop.
            typeof(Versione).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "x", "/DETTAGLI" } });
            Assert.Equal("Dettagli", schermata);
            Assert.Equal(1, finestre);
        }
    }
}
