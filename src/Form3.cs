using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Abgleichprogramm_Netzgeräte
{
    public partial class Form3 : Form
    {
        /// <summary>
        /// s keeps an unfinished reply record, s_senden the commands queued for the next tick. The
        /// numbers are the setpoints as the device last reported them, raw.
        /// </summary>
        private string s = "";
        private string s_senden = "";
        private double u, um, id, ista, ig, p;
        private int steuerung;

        public Form3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the port chosen in Form1 and queues a query for every setpoint, calibration value
        /// and mode. A port that can't be opened closes the window.
        /// </summary>
        private void Form3_Load(object sender, EventArgs e)
        {
            try
            {
                serialPort1.PortName = GlobalRef.com_port;
                serialPort1.BaudRate = GlobalRef.baudrate;
                serialPort1.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
                return;
            }
            s_senden = "U?\rUm?\rId?\rIs?\rIg?\rP?\rIdyn_soll_Offset?\rIdyn_soll_Verst?\rIsta_soll_Offset?\rIsta_soll_Verst?\r"
                + "Iist_Offset?\rIist_Verst?\rIigO?\rIigV?\rUgR?\rIgR?\rPgR?\rSteuerung?\r";
            timer1.Start();
        }

        /// <summary>
        /// Parses what has arrived, then sends the queued commands and the live queries, with the
        /// timer stopped meanwhile.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            if (serialPort1.BytesToRead > 0) serialPort1_DataReceived(serialPort1, null);
            serialPort1.Write(s_senden + "Ii?\rIig?\rS1?\rS2?\r");
            s_senden = "";
            timer1.Start();
        }

        private void Form3_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            serialPort1.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            s_senden = s_senden + "Temperatur1?\rTemperatur2?\r";
        }

        private void button2_Click(object sender, EventArgs e)
        {
            s_senden = s_senden + "EEprom_Schreibschutz=On\rEEprom_Schreibschutz?\r";
        }

        /// <summary>
        /// A setpoint changed by the user goes out with its readback query; Enter on an unchanged
        /// value sends it again through the KeyUp handler.
        /// </summary>
        private void numericEdit1_ValueChanged(object sender, EventArgs e)
        {
            s_senden = s_senden + "U=" + numericEdit1.Value.ToString() + "\rU?\r";
        }
        private void numericEdit3_ValueChanged(object sender, EventArgs e)
        {
            s_senden = s_senden + "Um=" + numericEdit3.Value.ToString() + "\rUm?\r";
        }
        private void numericEdit6_ValueChanged(object sender, EventArgs e)
        {
            s_senden = s_senden + "P=" + (numericEdit6.Value*10).ToString() + "\rP?\r";
        }
        private void numericEdit16_ValueChanged(object sender, EventArgs e)
        {
            s_senden = s_senden + "Ig=" + (numericEdit16.Value*10).ToString() + "\rIg?\rId?\r";
        }
        private void numericEdit4_ValueChanged(object sender, EventArgs e)
        {
            s_senden = s_senden + "Id=" + numericEdit4.Value.ToString() + "\rId?\rIg?\r";
        }
        private void numericEdit15_ValueChanged(object sender, EventArgs e)
        {
            s_senden = s_senden + "Is=" + numericEdit15.Value.ToString() + "\rIs?\r";
        }

        /// <summary>
        /// A calibration value goes out with its readback query.
        /// </summary>
        private void numericEdit13_ValueChanged(object sender, EventArgs e)
        {
            s_senden = s_senden + "Idyn_soll_Offset=" + numericEdit13.Value.ToString() + "\rIdyn_soll_Offset?\r";
        }
        private void numericEdit12_ValueChanged(object sender, EventArgs e)
        {
            s_senden = s_senden + "Idyn_soll_Verst=" + numericEdit12.Value.ToString() + "\rIdyn_soll_Verst?\r";
        }
        private void numericEdit14_ValueChanged(object sender, EventArgs e)
        {
            s_senden = s_senden + "Ista_soll_Offset=" + numericEdit14.Value.ToString() + "\rIsta_soll_Offset?\r";
        }
        private void numericEdit5_ValueChanged(object sender, EventArgs e)
        {
            s_senden = s_senden + "Ista_soll_Verst=" + numericEdit5.Value.ToString() + "\rIsta_soll_Verst?\r";
        }
        private void numericEdit10_ValueChanged(object sender, EventArgs e)
        {
            s_senden = s_senden + "Iist_Offset=" + numericEdit10.Value.ToString() + "\rIist_Offset?\r";
        }
        private void numericEdit9_ValueChanged(object sender, EventArgs e)
        {
            s_senden = s_senden + "Iist_Verst=" + numericEdit9.Value.ToString() + "\rIist_Verst?\r";
        }
        private void numericEdit8_ValueChanged(object sender, EventArgs e)
        {
            s_senden = s_senden + "IigO=" + numericEdit8.Value.ToString() + "\rIigO?\r";
        }
        private void numericEdit2_ValueChanged(object sender, EventArgs e)
        {
            s_senden = s_senden + "IigV=" + numericEdit2.Value.ToString() + "\rIigV?\r";
        }

        /// <summary>
        /// The mode of the button that became checked goes out with its readback query.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked) s_senden = s_senden + "UgR=On\rUgR?\r";
        }
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked) s_senden = s_senden + "UgR=Off\rUgR?\r";
        }
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked) s_senden = s_senden + "UgR=Auto\rUgR?\r";
        }
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton4.Checked) s_senden = s_senden + "IgR=Auto\rIgR?\r";
        }
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton5.Checked) s_senden = s_senden + "IgR=Off\rIgR?\r";
        }
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton6.Checked) s_senden = s_senden + "IgR=On\rIgR?\r";
        }
        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton7.Checked) s_senden = s_senden + "PgR=Auto\rPgR?\r";
        }
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton8.Checked) s_senden = s_senden + "PgR=Off\rPgR?\r";
        }
        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton9.Checked) s_senden = s_senden + "PgR=On\rPgR?\r";
        }

        /// <summary>
        /// On Enter the command is appended only when the stored field already equals
        /// the control's value; ig and p keep the device's value, ten times what the edit shows.
        /// Each command and query ends with a carriage return.
        /// </summary>
        private void numericEdit1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && u == numericEdit1.Value)
                numericEdit1_ValueChanged(sender, e);
        }
        private void numericEdit3_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && um == numericEdit3.Value)
                numericEdit3_ValueChanged(sender, e);
        }

        private void numericEdit6_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && p / 10.0 == numericEdit6.Value)
                numericEdit6_ValueChanged(sender, e);
        }

        private void numericEdit16_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && ig / 10.0 == numericEdit16.Value)
                numericEdit16_ValueChanged(sender, e);
        }

        private void numericEdit4_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && id == numericEdit4.Value)
                numericEdit4_ValueChanged(sender, e);
        }

        private void numericEdit15_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && ista == numericEdit15.Value)
                numericEdit15_ValueChanged(sender, e);
        }
    }
}
