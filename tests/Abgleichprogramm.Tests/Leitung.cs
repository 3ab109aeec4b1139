using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Abgleichprogramm_Netzgeräte.Tests
{
    /// <summary>
    /// A serial line made by socat, with the test at the device's end: it reads what the form sent
    /// and writes what a device would answer, while the form's messages are pumped. The message
    /// boxes the form shows are closed as they open and their captions kept in Meldungen.
    /// </summary>
    internal sealed class Leitung : IDisposable
    {
        public readonly List<string> Meldungen = new List<string>();
        private readonly string ordner = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly Process socat;
        private readonly SerialPort geraet;
        private readonly Timer schliesser = new Timer { Interval = 50 };
        private string empfangen = "";

        public Leitung()
        {
            Directory.CreateDirectory(this.ordner);
            this.socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + this.Port
                + " pty,raw,echo=0,link=" + this.ordner + "/geraet") { UseShellExecute = false });
            Warte(() => File.Exists(this.Port) && File.Exists(this.ordner + "/geraet"));
            this.geraet = new SerialPort(this.ordner + "/geraet");
            this.geraet.Open();
            this.schliesser.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        this.Meldungen.Add(form.Text);
                        form.Close();
                        break;
                    }
            };
            this.schliesser.Start();
        }

        /// <summary>The program's end of the line.</summary>
        public string Port
        {
            get { return this.ordner + "/programm"; }
        }

        /// <summary>Opens a calibration form on the line as Form1 does, and waits for its first tick.</summary>
        public Form Oeffne(Type typ)
        {
            Form form = Zeige(typ, this.Port);
            this.WarteAuf("S2?\r");
            return form;
        }

        public static Form Zeige(Type typ, string port)
        {
            Type globalRef = typeof(Form1).Assembly.GetType("Abgleichprogramm_Netzgeräte.GlobalRef");
            globalRef.GetField("com_port").SetValue(null, port);
            globalRef.GetField("baudrate").SetValue(null, 9600);
            Form form = (Form)Activator.CreateInstance(typ);
            form.Show();
            return form;
        }

        public void Antworte(string antwort)
        {
            this.geraet.Write(antwort);
        }

        /// <summary>All the form sent since the last call of Leere.</summary>
        public string Lies()
        {
            if (this.geraet.BytesToRead > 0) this.empfangen += this.geraet.ReadExisting();
            return this.empfangen;
        }

        public void Leere()
        {
            this.Lies();
            this.empfangen = "";
        }

        public string WarteAuf(string teil)
        {
            Warte(() => this.Lies().Contains(teil));
            return this.empfangen;
        }

        /// <summary>Waits until the form has sent its live queries n more times.</summary>
        public string NachTicks(int n)
        {
            int ticks = this.Lies().Split(new[] { "S2?\r" }, StringSplitOptions.None).Length + n;
            Warte(() => this.Lies().Split(new[] { "S2?\r" }, StringSplitOptions.None).Length >= ticks);
            return this.empfangen;
        }

        /// <summary>Pumps the forms' messages until the condition holds, for five seconds at most.</summary>
        public static void Warte(Func<bool> bis)
        {
            Stopwatch uhr = Stopwatch.StartNew();
            while (!bis())
            {
                if (uhr.ElapsedMilliseconds > 5000) throw new TimeoutException();
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static T Feld<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Rufe(object form, string handler, params object[] argumente)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, argumente);
        }

        public void Dispose()
        {
            this.schliesser.Dispose();
            this.geraet.Close();
            this.socat.Kill();
            this.socat.WaitForExit();
            Directory.Delete(this.ordner, true);
        }
    }
}
