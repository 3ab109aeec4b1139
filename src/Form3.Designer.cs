using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace Abgleichprogramm_Netzgeräte
{
    public partial class Form3 : Form
    {
        private NumericEdit numericEdit1 = new NumericEdit(), numericEdit2 = new NumericEdit(), numericEdit3 = new NumericEdit(), numericEdit4 = new NumericEdit();
        private NumericEdit numericEdit5 = new NumericEdit(), numericEdit6 = new NumericEdit(), numericEdit7 = new NumericEdit(), numericEdit8 = new NumericEdit();
        private NumericEdit numericEdit9 = new NumericEdit(), numericEdit10 = new NumericEdit(), numericEdit11 = new NumericEdit(), numericEdit12 = new NumericEdit();
        private NumericEdit numericEdit13 = new NumericEdit(), numericEdit14 = new NumericEdit(), numericEdit15 = new NumericEdit(), numericEdit16 = new NumericEdit();
        private Slide slide1 = new Slide(), slide2 = new Slide(), slide3 = new Slide(), slide4 = new Slide(), slide5 = new Slide(), slide6 = new Slide();
        private Meter meter1 = new Meter(), meter2 = new Meter();
        private Led led1 = new Led(), led2 = new Led(), led3 = new Led(), led4 = new Led(), led5 = new Led(), led6 = new Led();
        private RadioButton radioButton1 = new RadioButton(), radioButton2 = new RadioButton(), radioButton3 = new RadioButton();
        private RadioButton radioButton4 = new RadioButton(), radioButton5 = new RadioButton(), radioButton6 = new RadioButton();
        private RadioButton radioButton7 = new RadioButton(), radioButton8 = new RadioButton(), radioButton9 = new RadioButton();
        private GroupBox UgR = new GroupBox(), IgR = new GroupBox(), PgR = new GroupBox();
        private Button button1 = new Button(), button2 = new Button();
        private SerialPort serialPort1 = new SerialPort();
        private Timer timer1 = new Timer();

        private void InitializeComponent()
        {
            Anordnung.Zeile(this, "U", 10, 10, this.numericEdit1, this.slide1);
            Anordnung.Zeile(this, "Um", 10, 38, this.numericEdit3, this.slide2);
            Anordnung.Zeile(this, "Id", 10, 66, this.numericEdit4, this.slide3);
            Anordnung.Zeile(this, "Is", 10, 94, this.numericEdit15, this.slide4);
            Anordnung.Zeile(this, "Ig", 10, 122, this.numericEdit16, this.slide6);
            Anordnung.Zeile(this, "P", 10, 150, this.numericEdit6, this.slide5);
            Anordnung.Zeile(this, "Ii", 10, 190, this.numericEdit7, this.meter1);
            Anordnung.Zeile(this, "Iig", 10, 218, this.numericEdit11, this.meter2);
            Anordnung.Zeile(this, "Idyn_soll_Offset", 320, 10, this.numericEdit13);
            Anordnung.Zeile(this, "Idyn_soll_Verst", 320, 38, this.numericEdit12);
            Anordnung.Zeile(this, "Ista_soll_Offset", 320, 66, this.numericEdit14);
            Anordnung.Zeile(this, "Ista_soll_Verst", 320, 94, this.numericEdit5);
            Anordnung.Zeile(this, "Iist_Offset", 320, 122, this.numericEdit10);
            Anordnung.Zeile(this, "Iist_Verst", 320, 150, this.numericEdit9);
            Anordnung.Zeile(this, "IigO", 320, 178, this.numericEdit8);
            Anordnung.Zeile(this, "IigV", 320, 206, this.numericEdit2);
            Anordnung.Zeile(this, "S1 Bit 1", 540, 10, this.led1);
            Anordnung.Zeile(this, "S1 Bit 2", 540, 38, this.led5);
            Anordnung.Zeile(this, "S1 Bit 3", 540, 66, this.led4);
            Anordnung.Zeile(this, "S1 Bit 4", 540, 94, this.led3);
            Anordnung.Zeile(this, "S1 Bit 5", 540, 122, this.led2);
            Anordnung.Zeile(this, "S2 Bit 0", 540, 150, this.led6);
            Anordnung.Zeile(this.UgR, null, 10, 20, this.radioButton1, this.radioButton2, this.radioButton3);
            Anordnung.Zeile(this.IgR, null, 10, 20, this.radioButton4, this.radioButton5, this.radioButton6);
            Anordnung.Zeile(this.PgR, null, 10, 20, this.radioButton7, this.radioButton8, this.radioButton9);
            this.numericEdit7.ReadOnly = true;
            this.numericEdit11.ReadOnly = true;
            this.radioButton1.Text = "On";
            this.radioButton2.Text = "Off";
            this.radioButton3.Text = "Auto";
            this.radioButton4.Text = "Auto";
            this.radioButton5.Text = "Off";
            this.radioButton6.Text = "On";
            this.radioButton7.Text = "Auto";
            this.radioButton8.Text = "Off";
            this.radioButton9.Text = "On";
            this.UgR.Text = "UgR";
            this.UgR.SetBounds(10, 250, 285, 50);
            this.IgR.Text = "IgR";
            this.IgR.SetBounds(305, 250, 285, 50);
            this.PgR.Text = "PgR";
            this.PgR.SetBounds(600, 250, 285, 50);
            this.button1.Text = "Temperaturabfrage";
            this.button1.SetBounds(10, 315, 160, 25);
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Text = "Abgleichwerte speichern";
            this.button2.SetBounds(180, 315, 160, 25);
            this.button2.Click += new EventHandler(this.button2_Click);
            this.Controls.AddRange(new Control[] { this.UgR, this.IgR, this.PgR, this.button1, this.button2 });
            this.numericEdit1.KeyUp += new KeyEventHandler(this.numericEdit1_KeyUp);
            this.numericEdit3.KeyUp += new KeyEventHandler(this.numericEdit3_KeyUp);
            this.numericEdit4.KeyUp += new KeyEventHandler(this.numericEdit4_KeyUp);
            this.numericEdit6.KeyUp += new KeyEventHandler(this.numericEdit6_KeyUp);
            this.numericEdit15.KeyUp += new KeyEventHandler(this.numericEdit15_KeyUp);
            this.numericEdit16.KeyUp += new KeyEventHandler(this.numericEdit16_KeyUp);
            this.numericEdit1.ValueChanged += new EventHandler(this.numericEdit1_ValueChanged);
            this.numericEdit2.ValueChanged += new EventHandler(this.numericEdit2_ValueChanged);
            this.numericEdit3.ValueChanged += new EventHandler(this.numericEdit3_ValueChanged);
            this.numericEdit4.ValueChanged += new EventHandler(this.numericEdit4_ValueChanged);
            this.numericEdit5.ValueChanged += new EventHandler(this.numericEdit5_ValueChanged);
            this.numericEdit6.ValueChanged += new EventHandler(this.numericEdit6_ValueChanged);
            this.numericEdit8.ValueChanged += new EventHandler(this.numericEdit8_ValueChanged);
            this.numericEdit9.ValueChanged += new EventHandler(this.numericEdit9_ValueChanged);
            this.numericEdit10.ValueChanged += new EventHandler(this.numericEdit10_ValueChanged);
            this.numericEdit12.ValueChanged += new EventHandler(this.numericEdit12_ValueChanged);
            this.numericEdit13.ValueChanged += new EventHandler(this.numericEdit13_ValueChanged);
            this.numericEdit14.ValueChanged += new EventHandler(this.numericEdit14_ValueChanged);
            this.numericEdit15.ValueChanged += new EventHandler(this.numericEdit15_ValueChanged);
            this.numericEdit16.ValueChanged += new EventHandler(this.numericEdit16_ValueChanged);
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
            this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
            this.radioButton4.CheckedChanged += new EventHandler(this.radioButton4_CheckedChanged);
            this.radioButton5.CheckedChanged += new EventHandler(this.radioButton5_CheckedChanged);
            this.radioButton6.CheckedChanged += new EventHandler(this.radioButton6_CheckedChanged);
            this.radioButton7.CheckedChanged += new EventHandler(this.radioButton7_CheckedChanged);
            this.radioButton8.CheckedChanged += new EventHandler(this.radioButton8_CheckedChanged);
            this.radioButton9.CheckedChanged += new EventHandler(this.radioButton9_CheckedChanged);
            this.timer1.Interval = 300;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.ClientSize = new Size(895, 355);
            this.Text = "Stromabgleich";
            this.Load += new EventHandler(this.Form3_Load);
            this.FormClosing += new FormClosingEventHandler(this.Form3_FormClosing);
        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int num2;
            string[] array = new string[99999 + 1];
            char[] numberString = new char[999 + 1];

            s += this.serialPort1.ReadExisting();
            if (s.EndsWith("\n"))
            {
                s += "\r";
            }
            array = s.Split(new char[] { '\r' });
            for (int j = 0; j < array.Length; j++)
            {
                if (!array[j].EndsWith("\n"))
                {
                    s = array[j];
                }
                else if (array[j] == "Befehl unbekannt\n")
                {
                    MessageBox.Show("Befehl unbekannt", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (array[j] == "EEprom_Schreibschutz=On\n")
                {
                    MessageBox.Show("Abgleichwerte wurden erfolgreich gespeichert", "Abgleichwerte speichern", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (array[j] == "UgR=On\n")
                {
                    this.radioButton1.CheckedChanged -= new EventHandler(this.radioButton1_CheckedChanged);
                    this.radioButton2.CheckedChanged -= new EventHandler(this.radioButton2_CheckedChanged);
                    this.radioButton3.CheckedChanged -= new EventHandler(this.radioButton3_CheckedChanged);
                    this.radioButton1.Checked = true;
                    this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
                    this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
                    this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
                }
                else if (array[j] == "UgR=Off\n")
                {
                    this.radioButton1.CheckedChanged -= new EventHandler(this.radioButton1_CheckedChanged);
                    this.radioButton2.CheckedChanged -= new EventHandler(this.radioButton2_CheckedChanged);
                    this.radioButton3.CheckedChanged -= new EventHandler(this.radioButton3_CheckedChanged);
                    this.radioButton2.Checked = true;
                    this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
                    this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
                    this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
                }
                else if (array[j] == "UgR=Auto\n")
                {
                    this.radioButton1.CheckedChanged -= new EventHandler(this.radioButton1_CheckedChanged);
                    this.radioButton2.CheckedChanged -= new EventHandler(this.radioButton2_CheckedChanged);
                    this.radioButton3.CheckedChanged -= new EventHandler(this.radioButton3_CheckedChanged);
                    this.radioButton3.Checked = true;
                    this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
                    this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
                    this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
                }
                else if (array[j] == "IgR=On\n")
                {
                    this.radioButton4.CheckedChanged -= new EventHandler(this.radioButton4_CheckedChanged);
                    this.radioButton5.CheckedChanged -= new EventHandler(this.radioButton5_CheckedChanged);
                    this.radioButton6.CheckedChanged -= new EventHandler(this.radioButton6_CheckedChanged);
                    this.radioButton6.Checked = true;
                    this.radioButton4.CheckedChanged += new EventHandler(this.radioButton4_CheckedChanged);
                    this.radioButton5.CheckedChanged += new EventHandler(this.radioButton5_CheckedChanged);
                    this.radioButton6.CheckedChanged += new EventHandler(this.radioButton6_CheckedChanged);
                }
                else if (array[j] == "IgR=Off\n")
                {
                    this.radioButton4.CheckedChanged -= new EventHandler(this.radioButton4_CheckedChanged);
                    this.radioButton5.CheckedChanged -= new EventHandler(this.radioButton5_CheckedChanged);
                    this.radioButton6.CheckedChanged -= new EventHandler(this.radioButton6_CheckedChanged);
                    this.radioButton5.Checked = true;
                    this.radioButton4.CheckedChanged += new EventHandler(this.radioButton4_CheckedChanged);
                    this.radioButton5.CheckedChanged += new EventHandler(this.radioButton5_CheckedChanged);
                    this.radioButton6.CheckedChanged += new EventHandler(this.radioButton6_CheckedChanged);
                }
                else if (array[j] == "IgR=Auto\n")
                {
                    this.radioButton4.CheckedChanged -= new EventHandler(this.radioButton4_CheckedChanged);
                    this.radioButton5.CheckedChanged -= new EventHandler(this.radioButton5_CheckedChanged);
                    this.radioButton6.CheckedChanged -= new EventHandler(this.radioButton6_CheckedChanged);
                    this.radioButton4.Checked = true;
                    this.radioButton4.CheckedChanged += new EventHandler(this.radioButton4_CheckedChanged);
                    this.radioButton5.CheckedChanged += new EventHandler(this.radioButton5_CheckedChanged);
                    this.radioButton6.CheckedChanged += new EventHandler(this.radioButton6_CheckedChanged);
                }
                else if (array[j] == "PgR=On\n")
                {
                    this.radioButton7.CheckedChanged -= new EventHandler(this.radioButton7_CheckedChanged);
                    this.radioButton8.CheckedChanged -= new EventHandler(this.radioButton8_CheckedChanged);
                    this.radioButton9.CheckedChanged -= new EventHandler(this.radioButton9_CheckedChanged);
                    this.radioButton9.Checked = true;
                    this.radioButton7.CheckedChanged += new EventHandler(this.radioButton7_CheckedChanged);
                    this.radioButton8.CheckedChanged += new EventHandler(this.radioButton8_CheckedChanged);
                    this.radioButton9.CheckedChanged += new EventHandler(this.radioButton9_CheckedChanged);
                }
                else if (array[j] == "PgR=Off\n")
                {
                    this.radioButton7.CheckedChanged -= new EventHandler(this.radioButton7_CheckedChanged);
                    this.radioButton8.CheckedChanged -= new EventHandler(this.radioButton8_CheckedChanged);
                    this.radioButton9.CheckedChanged -= new EventHandler(this.radioButton9_CheckedChanged);
                    this.radioButton8.Checked = true;
                    this.radioButton7.CheckedChanged += new EventHandler(this.radioButton7_CheckedChanged);
                    this.radioButton8.CheckedChanged += new EventHandler(this.radioButton8_CheckedChanged);
                    this.radioButton9.CheckedChanged += new EventHandler(this.radioButton9_CheckedChanged);
                }
                else if (array[j] == "PgR=Auto\n")
                {
                    this.radioButton7.CheckedChanged -= new EventHandler(this.radioButton7_CheckedChanged);
                    this.radioButton8.CheckedChanged -= new EventHandler(this.radioButton8_CheckedChanged);
                    this.radioButton9.CheckedChanged -= new EventHandler(this.radioButton9_CheckedChanged);
                    this.radioButton7.Checked = true;
                    this.radioButton7.CheckedChanged += new EventHandler(this.radioButton7_CheckedChanged);
                    this.radioButton8.CheckedChanged += new EventHandler(this.radioButton8_CheckedChanged);
                    this.radioButton9.CheckedChanged += new EventHandler(this.radioButton9_CheckedChanged);
                }
                else if (array[j].StartsWith("Steuerung="))
                {
                    numberString = array[j].Substring(10, array[j].Length - 11).ToCharArray();
                    double num4 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num4 *= 10.0;
                        num4 += numberString[num2] - 0x30;
                    }
                    if ((num4 >= 0.0) && (num4 <= 65535))
                    {
                        steuerung = (int)num4;
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Steuerung ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("U="))
                {
                    numberString = array[j].Substring(2, array[j].Length - 3).ToCharArray();
                    double num5 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num5 *= 10.0;
                        num5 += numberString[num2] - 0x30;
                    }
                    if ((num5 >= 0.0) && (num5 <= 40000))
                    {
                        u = num5;
                        this.numericEdit1.ValueChanged -= new EventHandler(this.numericEdit1_ValueChanged);
                        this.numericEdit1.Value = num5;
                        this.slide1.Value = this.numericEdit1.Value / 1000.0;
                        this.numericEdit1.ValueChanged += new EventHandler(this.numericEdit1_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert U ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("Um="))
                {
                    numberString = array[j].Substring(3, array[j].Length - 4).ToCharArray();
                    double num6 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num6 *= 10.0;
                        num6 += numberString[num2] - 0x30;
                    }
                    if ((num6 >= 0.0) && (num6 <= 40000))
                    {
                        um = num6;
                        this.numericEdit3.ValueChanged -= new EventHandler(this.numericEdit3_ValueChanged);
                        this.numericEdit3.Value = num6;
                        this.slide2.Value = this.numericEdit3.Value / 1000.0;
                        this.numericEdit3.ValueChanged += new EventHandler(this.numericEdit3_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Um ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("Id="))
                {
                    numberString = array[j].Substring(3, array[j].Length - 4).ToCharArray();
                    double num7 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num7 *= 10.0;
                        num7 += numberString[num2] - 0x30;
                    }
                    if ((num7 >= 0.0) && (num7 <= 100000))
                    {
                        id = num7;
                        this.numericEdit4.ValueChanged -= new EventHandler(this.numericEdit4_ValueChanged);
                        this.numericEdit4.Value = num7;
                        this.slide3.Value = this.numericEdit4.Value / 1000.0;
                        this.numericEdit4.ValueChanged += new EventHandler(this.numericEdit4_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Id ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("Is="))
                {
                    numberString = array[j].Substring(3, array[j].Length - 4).ToCharArray();
                    double num8 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num8 *= 10.0;
                        num8 += numberString[num2] - 0x30;
                    }
                    if ((num8 >= 0.0) && (num8 <= 25000))
                    {
                        ista = num8;
                        this.numericEdit15.ValueChanged -= new EventHandler(this.numericEdit15_ValueChanged);
                        this.numericEdit15.Value = num8;
                        this.slide4.Value = this.numericEdit15.Value / 1000.0;
                        this.numericEdit15.ValueChanged += new EventHandler(this.numericEdit15_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Is ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("Ig="))
                {
                    numberString = array[j].Substring(3, array[j].Length - 4).ToCharArray();
                    double num9 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num9 *= 10.0;
                        num9 += numberString[num2] - 0x30;
                    }
                    if ((num9 >= 0.0) && (num9 <= 1000000))
                    {
                        ig = num9;
                        this.numericEdit16.ValueChanged -= new EventHandler(this.numericEdit16_ValueChanged);
                        this.numericEdit16.Value = num9 / 10.0;
                        this.slide6.Value = this.numericEdit16.Value / 1000.0;
                        this.numericEdit16.ValueChanged += new EventHandler(this.numericEdit16_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Ig ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("P="))
                {
                    numberString = array[j].Substring(2, array[j].Length - 3).ToCharArray();
                    double num10 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num10 *= 10.0;
                        num10 += numberString[num2] - 0x30;
                    }
                    if ((num10 >= 0.0) && (num10 <= 40000))
                    {
                        p = num10;
                        this.numericEdit6.ValueChanged -= new EventHandler(this.numericEdit6_ValueChanged);
                        this.numericEdit6.Value = num10 / 10.0;
                        this.slide5.Value = this.numericEdit6.Value;
                        this.numericEdit6.ValueChanged += new EventHandler(this.numericEdit6_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert P ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("Ii="))
                {
                    numberString = array[j].Substring(3, array[j].Length - 4).ToCharArray();
                    double num11 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num11 *= 10.0;
                        num11 += numberString[num2] - 0x30;
                    }
                    if ((num11 >= 0.0) && (num11 <= 100000))
                    {
                        this.numericEdit7.Value = num11;
                        this.meter1.Value = this.numericEdit7.Value / 1000.0;
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Ii ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("Iig="))
                {
                    numberString = array[j].Substring(4, array[j].Length - 5).ToCharArray();
                    double num12 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num12 *= 10.0;
                        num12 += numberString[num2] - 0x30;
                    }
                    if ((num12 >= 0.0) && (num12 <= 1000000))
                    {
                        this.numericEdit11.Value = num12 / 10.0;
                        this.meter2.Value = this.numericEdit11.Value / 1000.0;
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Iig ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("Idyn_soll_Offset="))
                {
                    numberString = array[j].Substring(0x11, array[j].Length - 0x12).ToCharArray();
                    double num13 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num13 *= 10.0;
                        num13 += numberString[num2] - 0x30;
                    }
                    if ((num13 >= 0.0) && (num13 <= 255))
                    {
                        this.numericEdit13.ValueChanged -= new EventHandler(this.numericEdit13_ValueChanged);
                        this.numericEdit13.Value = num13;
                        this.numericEdit13.ValueChanged += new EventHandler(this.numericEdit13_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Idyn_soll_Offset ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("Idyn_soll_Verst="))
                {
                    numberString = array[j].Substring(0x10, array[j].Length - 0x11).ToCharArray();
                    double num14 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num14 *= 10.0;
                        num14 += numberString[num2] - 0x30;
                    }
                    if ((num14 >= 0.0) && (num14 <= 0xfff))
                    {
                        this.numericEdit12.ValueChanged -= new EventHandler(this.numericEdit12_ValueChanged);
                        this.numericEdit12.Value = num14;
                        this.numericEdit12.ValueChanged += new EventHandler(this.numericEdit12_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Idyn_soll_Verst ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("Ista_soll_Offset="))
                {
                    numberString = array[j].Substring(0x11, array[j].Length - 0x12).ToCharArray();
                    double num15 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num15 *= 10.0;
                        num15 += numberString[num2] - 0x30;
                    }
                    if ((num15 >= 0.0) && (num15 <= 255))
                    {
                        this.numericEdit14.ValueChanged -= new EventHandler(this.numericEdit14_ValueChanged);
                        this.numericEdit14.Value = num15;
                        this.numericEdit14.ValueChanged += new EventHandler(this.numericEdit14_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Ista_soll_Offset ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("Ista_soll_Verst="))
                {
                    numberString = array[j].Substring(0x10, array[j].Length - 0x11).ToCharArray();
                    double num16 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num16 *= 10.0;
                        num16 += numberString[num2] - 0x30;
                    }
                    if ((num16 >= 0.0) && (num16 <= 0xfff))
                    {
                        this.numericEdit5.ValueChanged -= new EventHandler(this.numericEdit5_ValueChanged);
                        this.numericEdit5.Value = num16;
                        this.numericEdit5.ValueChanged += new EventHandler(this.numericEdit5_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Ista_soll_Verst ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("Iist_Offset="))
                {
                    numberString = array[j].Substring(12, array[j].Length - 13).ToCharArray();
                    double num17 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num17 *= 10.0;
                        num17 += numberString[num2] - 0x30;
                    }
                    if ((num17 >= 0.0) && (num17 <= 255))
                    {
                        this.numericEdit10.ValueChanged -= new EventHandler(this.numericEdit10_ValueChanged);
                        this.numericEdit10.Value = num17;
                        this.numericEdit10.ValueChanged += new EventHandler(this.numericEdit10_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Iist_Offset ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("Iist_Verst="))
                {
                    numberString = array[j].Substring(11, array[j].Length - 12).ToCharArray();
                    double num18 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num18 *= 10.0;
                        num18 += numberString[num2] - 0x30;
                    }
                    if ((num18 >= 0.0) && (num18 <= 0x1000))
                    {
                        this.numericEdit9.ValueChanged -= new EventHandler(this.numericEdit9_ValueChanged);
                        this.numericEdit9.Value = num18;
                        this.numericEdit9.ValueChanged += new EventHandler(this.numericEdit9_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert Iist_Verst ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("IigO="))
                {
                    numberString = array[j].Substring(5, array[j].Length - 6).ToCharArray();
                    double num19 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num19 *= 10.0;
                        num19 += numberString[num2] - 0x30;
                    }
                    if ((num19 >= 0.0) && (num19 <= 0xffff))
                    {
                        this.numericEdit8.ValueChanged -= new EventHandler(this.numericEdit8_ValueChanged);
                        this.numericEdit8.Value = num19;
                        this.numericEdit8.ValueChanged += new EventHandler(this.numericEdit8_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert IigO ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("IigV="))
                {
                    numberString = array[j].Substring(5, array[j].Length - 6).ToCharArray();
                    double num20 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num20 *= 10.0;
                        num20 += numberString[num2] - 0x30;
                    }
                    if ((num20 >= 0.0) && (num20 <= 8388607.0))
                    {
                        this.numericEdit2.ValueChanged -= new EventHandler(this.numericEdit2_ValueChanged);
                        this.numericEdit2.Value = num20;
                        this.numericEdit2.ValueChanged += new EventHandler(this.numericEdit2_ValueChanged);
                    }
                    else
                    {
                        MessageBox.Show("Zurückgelesener Wert IigV ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (array[j].StartsWith("Temperatur1= "))
                {
                    numberString = array[j].Substring(13, array[j].Length - 14).ToCharArray();
                    double num21 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num21 *= 10.0;
                        num21 += numberString[num2] - 0x30;
                    }
                    MessageBox.Show("Temperatur1 = " + num21.ToString(), "Temperaturabfrage", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else if (array[j].StartsWith("Temperatur2= "))
                {
                    numberString = array[j].Substring(13, array[j].Length - 14).ToCharArray();
                    double num22 = 0.0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num22 *= 10.0;
                        num22 += numberString[num2] - 0x30;
                    }
                    MessageBox.Show("Temperatur2 = " + num22.ToString(), "Temperaturabfrage", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else if (array[j].StartsWith("S1="))
                {
                    numberString = array[j].Substring(3, array[j].Length - 4).ToCharArray();
                    int num23 = 0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num23 *= 10;
                        num23 += numberString[num2] - 0x30;
                    }
                    if ((num23 & 2) != 0)
                    {
                        this.led1.Value = true;
                    }
                    else
                    {
                        this.led1.Value = false;
                    }
                    if ((num23 & 4) != 0)
                    {
                        this.led5.Value = true;
                    }
                    else
                    {
                        this.led5.Value = false;
                    }
                    if ((num23 & 8) != 0)
                    {
                        this.led4.Value = true;
                    }
                    else
                    {
                        this.led4.Value = false;
                    }
                    if ((num23 & 0x10) != 0)
                    {
                        this.led3.Value = true;
                    }
                    else
                    {
                        this.led3.Value = false;
                    }
                    if ((num23 & 0x20) != 0)
                    {
                        this.led2.Value = true;
                    }
                    else
                    {
                        this.led2.Value = false;
                    }
                }
                else if (array[j].StartsWith("S2="))
                {
                    numberString = array[j].Substring(3, array[j].Length - 4).ToCharArray();
                    int num24 = 0;
                    for (num2 = 0; num2 <= numberString.GetUpperBound(0); num2++)
                    {
                        num24 *= 10;
                        num24 += numberString[num2] - 0x30;
                    }
                    if ((num24 & 1) != 0)
                    {
                        this.led6.Value = true;
                    }
                    else
                    {
                        this.led6.Value = false;
                    }
                }
                else if (array[j] == "Error Checksummefehler (Abgleich)\n")
                {
                    MessageBox.Show("Bitte Beenden und Kommunikation neu aufbauen.", "Checksummenfehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (array[j] == "Error Checksummefehler (Sollwerte)\n")
                {
                    MessageBox.Show("Bitte Beenden und Kommunikation neu aufbauen.", "Checksummenfehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
    }
}
