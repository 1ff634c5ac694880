/*
 * Keeps an icon in the notification area while this context's message loop runs; its menu opens a
 * new monitor window on the status tab or ends the loop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AeraTray
{
    class Vassoio : ApplicationContext
    {
        private readonly NotifyIcon icona = new NotifyIcon { Icon = SystemIcons.Application, ContextMenuStrip = new ContextMenuStrip(), Visible = true };
        /// <summary>
        /// Taken once at construction, so every window shows the same start time.
        /// </summary>
        private readonly DateTime avvio = DateTime.Now;

        public Vassoio(bool apriDettagli)
        {
            icona.ContextMenuStrip.Items.Add("Monitor", null, delegate { ApriMonitor(0); });
            icona.ContextMenuStrip.Items.Add("Esci", null, delegate { ExitThread(); });
            // Disposing on thread exit takes the icon out of the tray however the loop ended.
            Application.ThreadExit += delegate { icona.Dispose(); };
            if (apriDettagli)
                ApriMonitor(1);
        }

        // Schermate: 0 Stato, 1 Dettagli
        private void ApriMonitor(int schermata)
        {
            TabControl schede = new TabControl { Dock = DockStyle.Fill };
            schede.TabPages.Add(new TabPage("Stato") { Controls = { new Label { Text = "Attivo dal " + avvio, AutoSize = true } } });
            schede.TabPages.Add(new TabPage("Dettagli") { Controls = { new Label { Text = "Versione " + Versione.Numero + "\nUtente " + Environment.UserName, AutoSize = true } } });
            schede.SelectedIndex = schermata;
            // Each call builds a new modeless window; Show returns at once.
            new Form { Text = "AeraTray", Controls = { schede } }.Show();
        }
    }
}
