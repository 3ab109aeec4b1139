/*
 * Drives Form1, Form2 and Form3 over a socat serial line, with Leitung taking the device's end.
 * Each test opens a form, reads what it sent, and writes device records ending in "\n\r". It then
 * pumps messages until a control shows the expected value and checks private fields read by
 * reflection. Every poll of the calibration forms ends with "S2?\r", so the tests count polls by
 * that query. Captions of the message boxes that Leitung closes tell whether an error or a warning
 * was raised.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using Xunit;

namespace Abgleichprogramm_Netzgeräte.Tests
{
    public sealed class AbgleichTests : IDisposable
    {
        /// <summary>
        /// The whole first poll of Form2, in order; OeffnenFragtWerteAbUndZeigtSie compares the
        /// first read with it exactly, so any change in the form's query order fails that test.
        /// </summary>
        private const string Form2Abfrage = "U?\rUm?\rUg?\rId?\rIs?\rP?\rUsoll_Offset?\rUsoll_Verst?\rUmax_Offset?\rUmax_Verst?\r"
            + "Uist_Offset?\rUist_Verst?\rUigO?\rUigV?\rUgR?\rIgR?\rPgR?\rSteuerung?\rUi?\rUig?\rS1?\rS2?\r";
        /// <summary>
        /// Form3 asks for the current settings and for the readings Ii and Iig where Form2 asks for
        /// Ug, Ui and Uig.
        /// </summary>
        private const string Form3Abfrage = "U?\rUm?\rId?\rIs?\rIg?\rP?\rIdyn_soll_Offset?\rIdyn_soll_Verst?\rIsta_soll_Offset?\rIsta_soll_Verst?\r"
            + "Iist_Offset?\rIist_Verst?\rIigO?\rIigV?\rUgR?\rIgR?\rPgR?\rSteuerung?\rIi?\rIig?\rS1?\rS2?\r";

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own socat line and
        /// temporary folder.
        /// </summary>
        private readonly Leitung leitung = new Leitung();
        private Form form;

        /// <summary>
        /// Closes the form first if it is still open, then tears down the line.
        /// </summary>
        public void Dispose()
        {
            if (this.form != null && !this.form.IsDisposed) this.form.Close();
            this.leitung.Dispose();
        }

        /// <summary>
        /// Reads a control's Value by field name; only NumericEdit and ValueDisplay fields such as
        /// Slide and Meter work, and any other type fails the cast.
        /// </summary>
        private double Wert(string name)
        {
            object feld = Leitung.Feld<object>(this.form, name);
            return feld is NumericEdit ? ((NumericEdit)feld).Value : ((ValueDisplay)feld).Value;
        }

        /// <summary>
        /// Simulates Enter by invoking the form's private handler named after the field plus
        /// "_KeyUp", passing the field as sender.
        /// </summary>
        private void Enter(string edit)
        {
            Leitung.Rufe(this.form, edit + "_KeyUp", Leitung.Feld<NumericEdit>(this.form, edit), new KeyEventArgs(Keys.Enter));
        }

        [Theory]
        [InlineData("button1", typeof(Form2))]
        [InlineData("button2", typeof(Form3))]
        public void Form1OeffnetAbgleichAufGewaehltemPort(string knopf, Type typ)
        {
            Form1 form1 = new Form1();
            this.form = form1;
            form1.Show();
            Leitung.Feld<ComboBox>(form1, "comboBox1").Text = this.leitung.Port;
            Leitung.Feld<ComboBox>(form1, "comboBox2").SelectedItem = "19200";
            SerialPort port = null;
            Timer timer = new Timer { Interval = 50 };
            // The timer ticks while the click is handled. Once a form of the expected type exists
            // and a full poll ending in S2? has arrived, it keeps that form's port and closes the
            // form.
            timer.Tick += (sender, e) =>
            {
                Form abgleich = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType() == typ && !f.IsDisposed);
                if (abgleich == null || !this.leitung.Lies().Contains("S2?\r")) return;
                timer.Stop();
                port = Leitung.Feld<SerialPort>(abgleich, "serialPort1");
                abgleich.Close();
            };
            timer.Start();
            Leitung.Feld<Button>(form1, knopf).PerformClick();
            // The port must carry the name and baud rate chosen in Form1's combo boxes and must be
            // closed after the form is closed; port stays null if no such form appeared.
            Assert.Equal(this.leitung.Port, port.PortName);
            Assert.Equal(19200, port.BaudRate);
            Assert.False(port.IsOpen);
        }

        [Theory]
        [InlineData(typeof(Form2))]
        [InlineData(typeof(Form3))]
        public void PortDerNichtAufgehtMeldetFehlerUndSchliesst(Type typ)
        {
            // Appending ".fehlt" names a port that does not exist. The form must show one box
            // captioned "Fehler" and dispose itself within five seconds.
            this.form = Leitung.Zeige(typ, this.leitung.Port + ".fehlt");
            Leitung.Warte(() => this.form.IsDisposed);
            Assert.Equal(new[] { "Fehler" }, this.leitung.Meldungen);
        }

        /// <summary>
        /// Scaling traced here: U=12000 shows 12000 in the edit and 12 on the slide. Ug or
        /// Ig=123450 shows 12345 in numericEdit16 and 12.345 on slide6. P=40000 shows 4000 in
        /// numericEdit6 and on slide5. The test waits on numericEdit6 because P is the last record.
        /// </summary>
        [Theory]
        [InlineData(typeof(Form2), Form2Abfrage, "U=12000\n\rUg=123450\n\rP=40000\n\r", "numericEdit4", "slide3")]
        [InlineData(typeof(Form3), Form3Abfrage, "U=12000\n\rIg=123450\n\rP=40000\n\r", "numericEdit1", "slide1")]
        public void OeffnenFragtWerteAbUndZeigtSie(Type typ, string abfrage, string antwort, string uEdit, string uSlide)
        {
            this.form = this.leitung.Oeffne(typ);
            Assert.Equal(abfrage, this.leitung.Lies());
            this.leitung.Antworte(antwort);
            Leitung.Warte(() => this.Wert("numericEdit6") == 4000);
            Assert.Equal(12000, this.Wert(uEdit));
            Assert.Equal(12, this.Wert(uSlide));
            Assert.Equal(12345, this.Wert("numericEdit16"));
            Assert.Equal(12.345, this.Wert("slide6"));
            Assert.Equal(4000, this.Wert("slide5"));
        }

        [Theory]
        [InlineData(typeof(Form2), "numericEdit4", "U=12000\rU?\rUg?\r", "Ug=123450\rUg?\rU?\r", "U=12000\n\rUg=123450\n\rP=40000\n\r")]
        [InlineData(typeof(Form3), "numericEdit1", "U=12000\rU?\r", "Ig=123450\rIg?\rId?\r", "U=12000\n\rIg=123450\n\rP=40000\n\r")]
        public void SollwertGehtRaus(Type typ, string uEdit, string uBefehl, string gBefehl, string antwort)
        {
            this.form = this.leitung.Oeffne(typ);
            this.leitung.Leere();
            Leitung.Feld<NumericEdit>(this.form, uEdit).Value = 12000;
            this.Enter(uEdit);
            // Splitting by the command leaves one more piece than it has occurrences, so Skip(1)
            // holding a single item means the command went out once and was not repeated on the
            // next polls.
            Assert.Single(this.leitung.NachTicks(2).Split(new[] { uBefehl }, StringSplitOptions.None).Skip(1));

            this.leitung.Leere();
            this.leitung.Antworte(antwort);
            Leitung.Warte(() => this.Wert("numericEdit6") == 4000);
            // Values set from device answers must not be echoed back as settings.
            Assert.DoesNotContain("=", this.leitung.NachTicks(2));

            this.leitung.Leere();
            // Enter sends each edit's value unscaled back to the device: 12345 becomes Ug or
            // Ig=123450 and 4000 becomes P=40000, all within one poll and in this order.
            this.Enter(uEdit);
            this.Enter("numericEdit16");
            this.Enter("numericEdit6");
            Assert.Contains(uBefehl + gBefehl + "P=40000\rP?\r", this.leitung.NachTicks(1));
        }

        [Theory]
        [InlineData(typeof(Form2), "Usoll_Offset=17\rUsoll_Offset?\r", "UigV=8388607\n\r")]
        [InlineData(typeof(Form3), "Idyn_soll_Offset=17\rIdyn_soll_Offset?\r", "IigV=8388607\n\r")]
        public void AbgleichwertGehtRausUndWirdGezeigt(Type typ, string befehl, string antwort)
        {
            this.form = this.leitung.Oeffne(typ);
            // Setting the value by code, without Enter, is enough to send the offset command and
            // its query.
            Leitung.Feld<NumericEdit>(this.form, "numericEdit13").Value = 17;
            this.leitung.WarteAuf(befehl);

            this.leitung.Leere();
            this.leitung.Antworte(antwort);
            // The calibration value is shown without scaling, and receiving it must send nothing.
            Leitung.Warte(() => this.Wert("numericEdit2") == 8388607);
            Assert.DoesNotContain("=", this.leitung.NachTicks(2));
        }

        [Theory]
        [InlineData(typeof(Form2))]
        [InlineData(typeof(Form3))]
        public void BetriebsartGehtRausUndWirdGezeigt(Type typ)
        {
            this.form = this.leitung.Oeffne(typ);
            // Checking radioButton3 sends UgR=Auto and then queries UgR; the answer PgR=On must
            // check radioButton9 without sending anything.
            Leitung.Feld<RadioButton>(this.form, "radioButton3").Checked = true;
            this.leitung.WarteAuf("UgR=Auto\rUgR?\r");

            this.leitung.Leere();
            this.leitung.Antworte("PgR=On\n\r");
            Leitung.Warte(() => Leitung.Feld<RadioButton>(this.form, "radioButton9").Checked);
            Assert.DoesNotContain("=", this.leitung.NachTicks(2));
        }

        [Theory]
        [InlineData(typeof(Form2), "Ui=12000\n\rUig=123450\n\rS1=10\n\rS2=3\n\r")]
        [InlineData(typeof(Form3), "Ii=12000\n\rIig=123450\n\rS1=10\n\rS2=3\n\r")]
        public void IstwerteUndZustandWerdenGezeigt(Type typ, string antwort)
        {
            this.form = this.leitung.Oeffne(typ);
            this.leitung.Antworte(antwort);
            Leitung.Warte(() => Leitung.Feld<Led>(this.form, "led6").Value);
            Assert.Equal(12000, this.Wert("numericEdit7"));
            Assert.Equal(12, this.Wert("meter1"));
            Assert.Equal(12345, this.Wert("numericEdit11"));
            Assert.Equal(12.345, this.Wert("meter2"));
            Assert.Equal(new[] { true, false, false, true, false },
                new[] { "led1", "led2", "led3", "led4", "led5" }.Select(led => Leitung.Feld<Led>(this.form, led).Value));
        }

        [Theory]
        [InlineData(typeof(Form2), "numericEdit4")]
        [InlineData(typeof(Form3), "numericEdit1")]
        public void GeteilterDatensatzWirdErstVollstaendigGelesen(Type typ, string uEdit)
        {
            // A record split across writes stays in the private field s. Nothing is applied during
            // a further poll, and U becomes 12000 and s empties only after "00\n\r" completes it.
            this.form = this.leitung.Oeffne(typ);
            this.leitung.Antworte("U=120");
            Leitung.Warte(() => Leitung.Feld<string>(this.form, "s") == "U=120");
            this.leitung.NachTicks(1);
            Assert.Equal(0, this.Wert(uEdit));
            this.leitung.Antworte("00\n\r");
            Leitung.Warte(() => this.Wert(uEdit) == 12000);
            Assert.Equal("", Leitung.Feld<string>(this.form, "s"));
        }

        [Theory]
        [InlineData(typeof(Form2), "numericEdit4", "slide3")]
        [InlineData(typeof(Form3), "numericEdit1", "slide1")]
        public void WertAusserhalbDesBereichsBehaeltDenAlten(Type typ, string uEdit, string uSlide)
        {
            // U=50000 is out of range: one "Fehler" box appears, and the edit, the slide and the
            // private field u keep 12000.
            this.form = this.leitung.Oeffne(typ);
            this.leitung.Antworte("U=12000\n\r");
            Leitung.Warte(() => this.Wert(uEdit) == 12000);
            this.leitung.Antworte("U=50000\n\r");
            Leitung.Warte(() => this.leitung.Meldungen.Count > 0);
            Assert.Equal(new[] { "Fehler" }, this.leitung.Meldungen);
            Assert.Equal(12000, this.Wert(uEdit));
            Assert.Equal(12, this.Wert(uSlide));
            Assert.Equal(12000, Leitung.Feld<double>(this.form, "u"));
        }

        [Theory]
        [InlineData(typeof(Form2), "numericEdit4")]
        [InlineData(typeof(Form3), "numericEdit1")]
        public void UnbekannterDatensatzWirdVerworfen(Type typ, string uEdit)
        {
            // The unknown name and the device's "Befehl unbekannt" line together raise exactly one
            // "Warnung" box; the following U record is still applied and s ends empty.
            this.form = this.leitung.Oeffne(typ);
            this.leitung.Antworte("Xyz=1\n\rBefehl unbekannt\n\rU=12000\n\r");
            Leitung.Warte(() => this.Wert(uEdit) == 12000);
            Assert.Equal(new[] { "Warnung" }, this.leitung.Meldungen);
            Assert.Equal("", Leitung.Feld<string>(this.form, "s"));
        }
    }
}
