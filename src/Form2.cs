namespace Abgleichprogramm_Netzgeräte
{
    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;
    using System;
    using System.Windows.Forms;

    public partial class Form2 : Form
    {
        /// <summary>
        /// s keeps an unfinished reply record, s_senden the commands queued for the next tick. The
        /// numbers are the setpoints as the device last reported them, raw.
        /// </summary>
        private string s = "";
        private string s_senden = "";
        private double u, um, ug, id, ista, p;
        private int steuerung;

        public Form2()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens the port chosen in Form1 and queues a query for every setpoint, calibration value
        /// and mode, so that the window fills with the device's values. A port that can't be
        /// opened closes the window.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            try
            {
                this.serialPort1.PortName = GlobalRef.com_port;
                this.serialPort1.BaudRate = GlobalRef.baudrate;
                this.serialPort1.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            this.s_senden = "U?\rUm?\rUg?\rId?\rIs?\rP?\rUsoll_Offset?\rUsoll_Verst?\rUmax_Offset?\rUmax_Verst?\r"
                + "Uist_Offset?\rUist_Verst?\rUigO?\rUigV?\rUgR?\rIgR?\rPgR?\rSteuerung?\r";
            this.timer1.Start();
        }

        /// <summary>
        /// Parses what has arrived, then sends the queued commands and the live queries. The timer
        /// is stopped meanwhile, so that a message box the parser shows doesn't let the next tick in.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Stop();
            if (this.serialPort1.BytesToRead > 0) this.serialPort1_DataReceived(this.serialPort1, null);
            this.serialPort1.Write(this.s_senden + "Ui?\rUig?\rS1?\rS2?\r");
            this.s_senden = "";
            this.timer1.Start();
        }

        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timer1.Stop();
            this.serialPort1.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.s_senden = this.s_senden + "Temperatur1?\rTemperatur2?\r";
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The device answers the readback with "EEprom_Schreibschutz=On", which confirms the save.
            this.s_senden = this.s_senden + "EEprom_Schreibschutz=On\rEEprom_Schreibschutz?\r";
        }

        /// <summary>
        /// A setpoint changed by the user goes out with its readback query; Enter on an unchanged
        /// value sends it again through the KeyUp handler. The parser detaches these handlers while
        /// it shows a value read back.
        /// </summary>
        private void numericEdit1_ValueChanged(object sender, EventArgs e)
        {
            // Each command ends in a carriage return, and the set is followed by its readback
            // query, so the reply shows the value the device took.
            this.s_senden = this.s_senden + "Id=" + this.numericEdit1.Value.ToString() + "\rId?\r";
        }

        private void numericEdit15_ValueChanged(object sender, EventArgs e)
        {
            this.s_senden = this.s_senden + "Um=" + this.numericEdit15.Value.ToString() + "\rUm?\r";
        }

        private void numericEdit16_ValueChanged(object sender, EventArgs e)
        {
            // Ug goes out times ten, e.g. 2.5 is sent as "Ug=25"; U is queried too because it
            // is read back alongside Ug.
            this.s_senden = this.s_senden + "Ug=" + (this.numericEdit16.Value * 10.0).ToString() + "\rUg?\rU?\r";
        }

        private void numericEdit3_ValueChanged(object sender, EventArgs e)
        {
            this.s_senden = this.s_senden + "Is=" + this.numericEdit3.Value.ToString() + "\rIs?\r";
        }

        private void numericEdit4_ValueChanged(object sender, EventArgs e)
        {
            // Ug is read back with U, mirroring the Ug handler.
            this.s_senden = this.s_senden + "U=" + this.numericEdit4.Value.ToString() + "\rU?\rUg?\r";
        }

        private void numericEdit6_ValueChanged(object sender, EventArgs e)
        {
            // P is sent times ten, e.g. 12.3 becomes "P=123".
            this.s_senden = this.s_senden + "P=" + (this.numericEdit6.Value * 10.0).ToString() + "\rP?\r";
        }

        /// <summary>
        /// A calibration value goes out with its readback query.
        /// </summary>
        private void numericEdit13_ValueChanged(object sender, EventArgs e)
        {
            this.s_senden = this.s_senden + "Usoll_Offset=" + this.numericEdit13.Value.ToString() + "\rUsoll_Offset?\r";
        }

        private void numericEdit12_ValueChanged(object sender, EventArgs e)
        {
            this.s_senden = this.s_senden + "Usoll_Verst=" + this.numericEdit12.Value.ToString() + "\rUsoll_Verst?\r";
        }

        private void numericEdit14_ValueChanged(object sender, EventArgs e)
        {
            this.s_senden = this.s_senden + "Umax_Offset=" + this.numericEdit14.Value.ToString() + "\rUmax_Offset?\r";
        }

        private void numericEdit5_ValueChanged(object sender, EventArgs e)
        {
            this.s_senden = this.s_senden + "Umax_Verst=" + this.numericEdit5.Value.ToString() + "\rUmax_Verst?\r";
        }

        private void numericEdit10_ValueChanged(object sender, EventArgs e)
        {
            this.s_senden = this.s_senden + "Uist_Offset=" + this.numericEdit10.Value.ToString() + "\rUist_Offset?\r";
        }

        private void numericEdit9_ValueChanged(object sender, EventArgs e)
        {
            this.s_senden = this.s_senden + "Uist_Verst=" + this.numericEdit9.Value.ToString() + "\rUist_Verst?\r";
        }

        private void numericEdit8_ValueChanged(object sender, EventArgs e)
        {
            this.s_senden = this.s_senden + "UigO=" + this.numericEdit8.Value.ToString() + "\rUigO?\r";
        }

        private void numericEdit2_ValueChanged(object sender, EventArgs e)
        {
            this.s_senden = this.s_senden + "UigV=" + this.numericEdit2.Value.ToString() + "\rUigV?\r";
        }

        /// <summary>
        /// The mode of the button that became checked goes out with its readback query.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton1.Checked) this.s_senden = this.s_senden + "UgR=On\rUgR?\r";
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton2.Checked) this.s_senden = this.s_senden + "UgR=Off\rUgR?\r";
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton3.Checked) this.s_senden = this.s_senden + "UgR=Auto\rUgR?\r";
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton4.Checked) this.s_senden = this.s_senden + "IgR=Auto\rIgR?\r";
        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton5.Checked) this.s_senden = this.s_senden + "IgR=Off\rIgR?\r";
        }

        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton6.Checked) this.s_senden = this.s_senden + "IgR=On\rIgR?\r";
        }

        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton7.Checked) this.s_senden = this.s_senden + "PgR=Auto\rPgR?\r";
        }

        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton8.Checked) this.s_senden = this.s_senden + "PgR=Off\rPgR?\r";
        }

        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton9.Checked) this.s_senden = this.s_senden + "PgR=On\rPgR?\r";
        }

        /// <summary>
        /// Only Enter queues anything, and only when the stored id equals the
        /// field's value; the command is appended to s_senden, never sent here.
        /// </summary>
        private void numericEdit1_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) && (this.id == this.numericEdit1.Value))
            {
                this.numericEdit1_ValueChanged(sender, e);
            }
        }

        private void numericEdit15_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) && (this.um == this.numericEdit15.Value))
            {
                this.numericEdit15_ValueChanged(sender, e);
            }
        }

        private void numericEdit16_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) && (this.ug / 10.0 == this.numericEdit16.Value))
            {
                this.numericEdit16_ValueChanged(sender, e);
            }
        }

        private void numericEdit3_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) && (this.ista == this.numericEdit3.Value))
            {
                this.numericEdit3_ValueChanged(sender, e);
            }
        }

        private void numericEdit4_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) && (this.u == this.numericEdit4.Value))
            {
                this.numericEdit4_ValueChanged(sender, e);
            }
        }

        private void numericEdit6_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) && (this.p / 10.0 == this.numericEdit6.Value))
            {
                this.numericEdit6_ValueChanged(sender, e);
            }
        }
    }
}
