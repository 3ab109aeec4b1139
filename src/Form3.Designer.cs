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
    }
}
