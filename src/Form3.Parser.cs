/*
 * Turns the text that the serial port delivers into updates of the calibration window. Each
 * complete reply line is matched against fixed strings or prefixes and then shown in radio
 * buttons, numeric edits, slides, meters, LEDs or message boxes. Incoming text builds up in the
 * field s across calls, so a reply split over two DataReceived events is read only once it is
 * whole, and the unfinished tail waits for the next call. Numbers arrive as decimal digits between
 * a prefix and the closing line feed and are range-checked before they reach a control. Before a
 * control is set, its own change handler is detached and then reattached, so showing a device
 * value does not run the handler that a user edit runs.
 */
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Abgleichprogramm_Netzgeräte
{
    public partial class Form3 : Form
    {
        /// <summary>
        /// Runs once per DataReceived event. It appends the new text to s, splits s into records at
        /// carriage returns and handles each record that ends in a line feed. The record after the
        /// last carriage return is kept in s for the next call. If nothing new is complete, only
        /// the stored tail grows.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int pos;
            string[] records = new string[100000];
            char[] digits = new char[1000];

            // ReadExisting returns whatever the driver has buffered. This can be part of a line,
            // one line or several lines, so the text is added to the tail left by the previous
            // call instead of replacing it.
            s += this.serialPort1.ReadExisting();
            // Adding a carriage return after a final line feed makes the last complete line end
            // with "\n" and leaves an empty piece behind it. That empty piece then resets s. For
            // example, "U=1200\n" becomes "U=1200\n\r", which splits into "U=1200\n" and "".
            if (s.EndsWith("\n"))
            {
                s += "\r";
            }
            // Each record keeps its trailing "\n". Every comparison below depends on it: the exact
            // matches include "\n", and the number parsers drop exactly one last character.
            records = s.Split('\r');
            for (int j = 0; j < records.Length; j++)
            {
                // A piece without a closing line feed is not handled yet. The last piece of s
                // never ends in "\n", so s always ends up holding that last piece. For example,
                // "U=1200\n\rUm=3" leaves s = "Um=3". The next chunk "500\n" completes it to
                // "Um=3500\n".
                if (!records[j].EndsWith("\n"))
                {
                    s = records[j];
                }
                else if (records[j] == "Befehl unbekannt\n")
                {
                    // MessageBox.Show blocks until the box is closed, so the remaining records of
                    // this batch wait until the user confirms.
                    MessageBox.Show("Befehl unbekannt", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (records[j] == "EEprom_Schreibschutz=On\n")
                {
                    // The reply "EEprom_Schreibschutz=On" is taken as the confirmation that the
                    // calibration values were stored, and the user is told so.
                    MessageBox.Show("Abgleichwerte wurden erfolgreich gespeichert", "Abgleichwerte speichern", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (records[j] == "UgR=On\n")
                {
                    // The three UgR handlers are removed before the button is checked. Checking
                    // one radio button also unchecks its neighbours, so all three would otherwise
                    // fire. A new EventHandler on the same method and instance compares equal, so
                    // -= removes the handler that was attached earlier.
                    this.radioButton1.CheckedChanged -= new EventHandler(this.radioButton1_CheckedChanged);
                    this.radioButton2.CheckedChanged -= new EventHandler(this.radioButton2_CheckedChanged);
                    this.radioButton3.CheckedChanged -= new EventHandler(this.radioButton3_CheckedChanged);
                    // UgR uses this mapping: On checks radioButton1, Off checks radioButton2 and
                    // Auto checks radioButton3.
                    this.radioButton1.Checked = true;
                    this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
                    this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
                    this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
                }
                else if (records[j] == "UgR=Off\n")
                {
                    // The handlers are detached and reattached in the same order as in the On
                    // case, so each handler stays subscribed exactly once.
                    this.radioButton1.CheckedChanged -= new EventHandler(this.radioButton1_CheckedChanged);
                    this.radioButton2.CheckedChanged -= new EventHandler(this.radioButton2_CheckedChanged);
                    this.radioButton3.CheckedChanged -= new EventHandler(this.radioButton3_CheckedChanged);
                    this.radioButton2.Checked = true;
                    this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
                    this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
                    this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
                }
                else if (records[j] == "UgR=Auto\n")
                {
                    // When this record arrives, radioButton3 is checked with the UgR handlers
                    // detached, so the change is not reported back.
                    this.radioButton1.CheckedChanged -= new EventHandler(this.radioButton1_CheckedChanged);
                    this.radioButton2.CheckedChanged -= new EventHandler(this.radioButton2_CheckedChanged);
                    this.radioButton3.CheckedChanged -= new EventHandler(this.radioButton3_CheckedChanged);
                    this.radioButton3.Checked = true;
                    this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
                    this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
                    this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
                }
                else if (records[j] == "IgR=On\n")
                {
                    // The IgR group is mapped in reverse order: On checks radioButton6, Off checks
                    // radioButton5 and Auto checks radioButton4.
                    this.radioButton4.CheckedChanged -= new EventHandler(this.radioButton4_CheckedChanged);
                    this.radioButton5.CheckedChanged -= new EventHandler(this.radioButton5_CheckedChanged);
                    this.radioButton6.CheckedChanged -= new EventHandler(this.radioButton6_CheckedChanged);
                    this.radioButton6.Checked = true;
                    this.radioButton4.CheckedChanged += new EventHandler(this.radioButton4_CheckedChanged);
                    this.radioButton5.CheckedChanged += new EventHandler(this.radioButton5_CheckedChanged);
                    this.radioButton6.CheckedChanged += new EventHandler(this.radioButton6_CheckedChanged);
                }
                else if (records[j] == "IgR=Off\n")
                {
                    this.radioButton4.CheckedChanged -= new EventHandler(this.radioButton4_CheckedChanged);
                    this.radioButton5.CheckedChanged -= new EventHandler(this.radioButton5_CheckedChanged);
                    this.radioButton6.CheckedChanged -= new EventHandler(this.radioButton6_CheckedChanged);
                    this.radioButton5.Checked = true;
                    this.radioButton4.CheckedChanged += new EventHandler(this.radioButton4_CheckedChanged);
                    this.radioButton5.CheckedChanged += new EventHandler(this.radioButton5_CheckedChanged);
                    this.radioButton6.CheckedChanged += new EventHandler(this.radioButton6_CheckedChanged);
                }
                else if (records[j] == "IgR=Auto\n")
                {
                    this.radioButton4.CheckedChanged -= new EventHandler(this.radioButton4_CheckedChanged);
                    this.radioButton5.CheckedChanged -= new EventHandler(this.radioButton5_CheckedChanged);
                    this.radioButton6.CheckedChanged -= new EventHandler(this.radioButton6_CheckedChanged);
                    this.radioButton4.Checked = true;
                    this.radioButton4.CheckedChanged += new EventHandler(this.radioButton4_CheckedChanged);
                    this.radioButton5.CheckedChanged += new EventHandler(this.radioButton5_CheckedChanged);
                    this.radioButton6.CheckedChanged += new EventHandler(this.radioButton6_CheckedChanged);
                }
                else if (records[j] == "PgR=On\n")
                {
                    // The PgR group also runs in reverse: On checks radioButton9, Off checks
                    // radioButton8 and Auto checks radioButton7.
                    this.radioButton7.CheckedChanged -= new EventHandler(this.radioButton7_CheckedChanged);
                    this.radioButton8.CheckedChanged -= new EventHandler(this.radioButton8_CheckedChanged);
                    this.radioButton9.CheckedChanged -= new EventHandler(this.radioButton9_CheckedChanged);
                    this.radioButton9.Checked = true;
                    this.radioButton7.CheckedChanged += new EventHandler(this.radioButton7_CheckedChanged);
                    this.radioButton8.CheckedChanged += new EventHandler(this.radioButton8_CheckedChanged);
                    this.radioButton9.CheckedChanged += new EventHandler(this.radioButton9_CheckedChanged);
                }
                else if (records[j] == "PgR=Off\n")
                {
                    this.radioButton7.CheckedChanged -= new EventHandler(this.radioButton7_CheckedChanged);
                    this.radioButton8.CheckedChanged -= new EventHandler(this.radioButton8_CheckedChanged);
                    this.radioButton9.CheckedChanged -= new EventHandler(this.radioButton9_CheckedChanged);
                    this.radioButton8.Checked = true;
                    this.radioButton7.CheckedChanged += new EventHandler(this.radioButton7_CheckedChanged);
                    this.radioButton8.CheckedChanged += new EventHandler(this.radioButton8_CheckedChanged);
                    this.radioButton9.CheckedChanged += new EventHandler(this.radioButton9_CheckedChanged);
                }
                else if (records[j] == "PgR=Auto\n")
                {
                    this.radioButton7.CheckedChanged -= new EventHandler(this.radioButton7_CheckedChanged);
                    this.radioButton8.CheckedChanged -= new EventHandler(this.radioButton8_CheckedChanged);
                    this.radioButton9.CheckedChanged -= new EventHandler(this.radioButton9_CheckedChanged);
                    this.radioButton7.Checked = true;
                    this.radioButton7.CheckedChanged += new EventHandler(this.radioButton7_CheckedChanged);
                    this.radioButton8.CheckedChanged += new EventHandler(this.radioButton8_CheckedChanged);
                    this.radioButton9.CheckedChanged += new EventHandler(this.radioButton9_CheckedChanged);
                }
                else if (records[j].StartsWith("Steuerung="))
                {
                    // The substring starts after the 10-character prefix "Steuerung=" and drops
                    // the final "\n". For example, "Steuerung=513\n" (14 chars) gives
                    // Substring(10, 3) = "513".
                    digits = records[j].Substring(10, records[j].Length - 11).ToCharArray();
                    double value = 0.0;
                    // Each character adds its distance from '0' as the next decimal digit. For
                    // "513" the value goes 5, 51, 513. An empty digit string leaves the value at
                    // 0.
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    // The value is accepted only in the range 0 to 65535. It is stored in
                    // steuerung and not shown on any control.
                    if ((value >= 0.0) && (value <= 65535))
                    {
                        // The cast is exact, because the loop only adds whole digit values and the
                        // range check has passed.
                        steuerung = (int)value;
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Steuerung ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("U="))
                {
                    // After the 2-character prefix "U=" comes the digit string. For example,
                    // "U=12345\n" has length 8 and gives Substring(2, 5) = "12345".
                    digits = records[j].Substring(2, records[j].Length - 3).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 40000))
                    {
                        // The raw value is kept in u before it is displayed, so u holds the same
                        // units as the device sends.
                        u = value;
                        // numericEdit1 is set with its ValueChanged handler detached, so showing
                        // the device value does not run that handler.
                        this.numericEdit1.ValueChanged -= new EventHandler(this.numericEdit1_ValueChanged);
                        this.numericEdit1.Value = value;
                        // The slide shows the value divided by 1000. For example, 12345 appears as
                        // 12.345 on slide1.
                        this.slide1.Value = this.numericEdit1.Value / 1000.0;
                        this.numericEdit1.ValueChanged += new EventHandler(this.numericEdit1_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert U ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("Um="))
                {
                    // Um works like U, with a 3-character prefix. It is accepted in the range 0 to
                    // 40000, stored in um and shown on numericEdit3 and slide2, with the slide
                    // again divided by 1000.
                    digits = records[j].Substring(3, records[j].Length - 4).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 40000))
                    {
                        um = value;
                        this.numericEdit3.ValueChanged -= new EventHandler(this.numericEdit3_ValueChanged);
                        this.numericEdit3.Value = value;
                        this.slide2.Value = this.numericEdit3.Value / 1000.0;
                        this.numericEdit3.ValueChanged += new EventHandler(this.numericEdit3_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Um ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("Id="))
                {
                    // Id is accepted in the range 0 to 100000, stored in id and shown on
                    // numericEdit4. slide3 shows the value divided by 1000, so 100000 becomes 100.
                    digits = records[j].Substring(3, records[j].Length - 4).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 100000))
                    {
                        id = value;
                        this.numericEdit4.ValueChanged -= new EventHandler(this.numericEdit4_ValueChanged);
                        this.numericEdit4.Value = value;
                        this.slide3.Value = this.numericEdit4.Value / 1000.0;
                        this.numericEdit4.ValueChanged += new EventHandler(this.numericEdit4_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Id ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("Is="))
                {
                    // Is has the tighter limit of 25000. It is stored in ista and shown on
                    // numericEdit15 and slide4.
                    digits = records[j].Substring(3, records[j].Length - 4).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 25000))
                    {
                        ista = value;
                        this.numericEdit15.ValueChanged -= new EventHandler(this.numericEdit15_ValueChanged);
                        this.numericEdit15.Value = value;
                        this.slide4.Value = this.numericEdit15.Value / 1000.0;
                        this.numericEdit15.ValueChanged += new EventHandler(this.numericEdit15_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Is ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("Ig="))
                {
                    // Ig allows values up to 1000000. It is the only reading in this group whose
                    // edit shows a tenth of the received number.
                    digits = records[j].Substring(3, records[j].Length - 4).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 1000000))
                    {
                        // ig keeps the undivided value, while the edit and slide get scaled
                        // copies.
                        ig = value;
                        this.numericEdit16.ValueChanged -= new EventHandler(this.numericEdit16_ValueChanged);
                        // The value is divided by 10 for numericEdit16, and slide6 divides that by
                        // 1000 again. For example, 123456 shows as 12345.6 and as 12.3456 on the
                        // slide.
                        this.numericEdit16.Value = value / 10.0;
                        this.slide6.Value = this.numericEdit16.Value / 1000.0;
                        this.numericEdit16.ValueChanged += new EventHandler(this.numericEdit16_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Ig ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("P="))
                {
                    // P is accepted in the range 0 to 40000 and stored unscaled in p.
                    digits = records[j].Substring(2, records[j].Length - 3).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 40000))
                    {
                        p = value;
                        this.numericEdit6.ValueChanged -= new EventHandler(this.numericEdit6_ValueChanged);
                        // numericEdit6 shows a tenth of the received value. For example, 2500
                        // becomes 250.
                        this.numericEdit6.Value = value / 10.0;
                        // Unlike the other slides, slide5 receives the edit's value without the
                        // further division by 1000.
                        this.slide5.Value = this.numericEdit6.Value;
                        this.numericEdit6.ValueChanged += new EventHandler(this.numericEdit6_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert P ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("Ii="))
                {
                    // Ii is a read-back that is only displayed. It fills numericEdit7 and meter1
                    // and is not stored in a field.
                    digits = records[j].Substring(3, records[j].Length - 4).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 100000))
                    {
                        // This assignment is made without detaching any handler first.
                        this.numericEdit7.Value = value;
                        this.meter1.Value = this.numericEdit7.Value / 1000.0;
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Ii ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("Iig="))
                {
                    // Iig is scaled like Ig. numericEdit11 gets the value divided by 10, and
                    // meter2 gets that result divided by 1000 again.
                    digits = records[j].Substring(4, records[j].Length - 5).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 1000000))
                    {
                        this.numericEdit11.Value = value / 10.0;
                        this.meter2.Value = this.numericEdit11.Value / 1000.0;
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Iig ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("Idyn_soll_Offset="))
                {
                    // The prefix "Idyn_soll_Offset=" is 17 characters long, so the digits start at
                    // index 17 and the count is Length − 18.
                    digits = records[j].Substring(17, records[j].Length - 18).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    // Offsets of this kind are accepted only in the range 0 to 255. They are shown
                    // unscaled, and no field copy is kept.
                    if ((value >= 0.0) && (value <= 255))
                    {
                        this.numericEdit13.ValueChanged -= new EventHandler(this.numericEdit13_ValueChanged);
                        this.numericEdit13.Value = value;
                        this.numericEdit13.ValueChanged += new EventHandler(this.numericEdit13_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Idyn_soll_Offset ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("Idyn_soll_Verst="))
                {
                    // The prefix "Idyn_soll_Verst=" is 16 characters. The value is accepted in the
                    // range 0 to 4095 and shown unscaled in numericEdit12.
                    digits = records[j].Substring(16, records[j].Length - 17).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 4095))
                    {
                        this.numericEdit12.ValueChanged -= new EventHandler(this.numericEdit12_ValueChanged);
                        this.numericEdit12.Value = value;
                        this.numericEdit12.ValueChanged += new EventHandler(this.numericEdit12_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Idyn_soll_Verst ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("Ista_soll_Offset="))
                {
                    // Ista_soll_Offset uses the same 17-character prefix length and the 0 to 255
                    // range as Idyn_soll_Offset, but it goes to numericEdit14.
                    digits = records[j].Substring(17, records[j].Length - 18).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 255))
                    {
                        this.numericEdit14.ValueChanged -= new EventHandler(this.numericEdit14_ValueChanged);
                        this.numericEdit14.Value = value;
                        this.numericEdit14.ValueChanged += new EventHandler(this.numericEdit14_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Ista_soll_Offset ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("Ista_soll_Verst="))
                {
                    // Ista_soll_Verst is accepted in the range 0 to 4095 and goes to numericEdit5.
                    digits = records[j].Substring(16, records[j].Length - 17).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 4095))
                    {
                        this.numericEdit5.ValueChanged -= new EventHandler(this.numericEdit5_ValueChanged);
                        this.numericEdit5.Value = value;
                        this.numericEdit5.ValueChanged += new EventHandler(this.numericEdit5_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Ista_soll_Verst ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("Iist_Offset="))
                {
                    // The prefix "Iist_Offset=" is 12 characters. The value is accepted in the
                    // range 0 to 255 and goes to numericEdit10.
                    digits = records[j].Substring(12, records[j].Length - 13).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 255))
                    {
                        this.numericEdit10.ValueChanged -= new EventHandler(this.numericEdit10_ValueChanged);
                        this.numericEdit10.Value = value;
                        this.numericEdit10.ValueChanged += new EventHandler(this.numericEdit10_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Iist_Offset ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("Iist_Verst="))
                {
                    // The prefix "Iist_Verst=" is 11 characters. Its upper limit is 4096, one more
                    // than the other gain values.
                    digits = records[j].Substring(11, records[j].Length - 12).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 4096))
                    {
                        this.numericEdit9.ValueChanged -= new EventHandler(this.numericEdit9_ValueChanged);
                        this.numericEdit9.Value = value;
                        this.numericEdit9.ValueChanged += new EventHandler(this.numericEdit9_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Iist_Verst ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("IigO="))
                {
                    // The prefix "IigO=" is 5 characters. It cannot match the "Iig=" branch above,
                    // because its fourth character is 'O' rather than '='.
                    digits = records[j].Substring(5, records[j].Length - 6).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 65535))
                    {
                        this.numericEdit8.ValueChanged -= new EventHandler(this.numericEdit8_ValueChanged);
                        this.numericEdit8.Value = value;
                        this.numericEdit8.ValueChanged += new EventHandler(this.numericEdit8_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert IigO ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("IigV="))
                {
                    // IigV accepts the widest range here, 0 to 8388607, and the value goes
                    // unscaled to numericEdit2.
                    digits = records[j].Substring(5, records[j].Length - 6).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    if ((value >= 0.0) && (value <= 8388607.0))
                    {
                        this.numericEdit2.ValueChanged -= new EventHandler(this.numericEdit2_ValueChanged);
                        this.numericEdit2.Value = value;
                        this.numericEdit2.ValueChanged += new EventHandler(this.numericEdit2_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert IigV ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (records[j].StartsWith("Temperatur1= "))
                {
                    // The prefix includes a space after the equals sign, which makes it 13
                    // characters. For example, "Temperatur1= 27\n" gives "27".
                    digits = records[j].Substring(13, records[j].Length - 14).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    // Temperatures are not range-checked. They are only reported in a message box
                    // that blocks until the user confirms it.
                    MessageBox.Show("Temperatur1 = " + value.ToString(), "Temperaturabfrage", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else if (records[j].StartsWith("Temperatur2= "))
                {
                    // Temperatur2 is parsed and reported like Temperatur1, with the same
                    // 13-character prefix.
                    digits = records[j].Substring(13, records[j].Length - 14).ToCharArray();
                    double value = 0.0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10.0;
                        value += digits[pos] - '0';
                    }
                    MessageBox.Show("Temperatur2 = " + value.ToString(), "Temperaturabfrage", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else if (records[j].StartsWith("S1="))
                {
                    // S1 carries a decimal number that is read as a bit mask. Here it is parsed as
                    // an int, not a double.
                    digits = records[j].Substring(3, records[j].Length - 4).ToCharArray();
                    int value = 0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10;
                        value += digits[pos] - '0';
                    }
                    // Each LED follows one bit, and bit 0 (value 1) is ignored. For example, S1=10
                    // sets bits 2 and 8, which turns on led1 and led4 and turns off led5, led3 and
                    // led2.
                    if ((value & 2) != 0)
                    {
                        this.led1.Value = true;
                    }
                    else
                    {
                        this.led1.Value = false;
                    }
                    // The bits of values 4, 8, 16 and 32 map to led5, led4, led3 and led2 in that
                    // order. Each LED is set on or off on every S1 record, so no old state stays
                    // behind.
                    if ((value & 4) != 0)
                    {
                        this.led5.Value = true;
                    }
                    else
                    {
                        this.led5.Value = false;
                    }
                    if ((value & 8) != 0)
                    {
                        this.led4.Value = true;
                    }
                    else
                    {
                        this.led4.Value = false;
                    }
                    if ((value & 16) != 0)
                    {
                        this.led3.Value = true;
                    }
                    else
                    {
                        this.led3.Value = false;
                    }
                    if ((value & 32) != 0)
                    {
                        this.led2.Value = true;
                    }
                    else
                    {
                        this.led2.Value = false;
                    }
                }
                else if (records[j].StartsWith("S2="))
                {
                    // Only the lowest bit of S2 is used. It drives led6, and all other bits are
                    // ignored.
                    digits = records[j].Substring(3, records[j].Length - 4).ToCharArray();
                    int value = 0;
                    for (pos = 0; pos <= digits.GetUpperBound(0); pos++)
                    {
                        value *= 10;
                        value += digits[pos] - '0';
                    }
                    if ((value & 1) != 0)
                    {
                        this.led6.Value = true;
                    }
                    else
                    {
                        this.led6.Value = false;
                    }
                }
                else if (records[j] == "Error Checksummefehler (Abgleich)\n")
                {
                    // Both checksum error replies produce the same message box and change nothing
                    // else. The exact text after "Error" decides which branch matches.
                    MessageBox.Show("Bitte Beenden und Kommunikation neu aufbauen.", "Checksummenfehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (records[j] == "Error Checksummefehler (Sollwerte)\n")
                {
                    // The second checksum reply differs from the first only in its bracketed word.
                    // Records that match no branch are skipped without any message.
                    MessageBox.Show("Bitte Beenden und Kommunikation neu aufbauen.", "Checksummenfehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
