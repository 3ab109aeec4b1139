using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Abgleichprogramm_Netzgeräte
{
    /// <summary>
    /// The main window: the serial port and baud rate, and the two calibrations.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            this.InitializeComponent();
            this.comboBox1.Items.AddRange(SerialPort.GetPortNames());
            if (this.comboBox1.Items.Count > 0) this.comboBox1.SelectedIndex = 0;
            this.comboBox2.SelectedIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Abgleich(new Form2());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Abgleich(new Form3());
        }

        /// <summary>
        /// Stores the chosen port and baud rate, which the calibration window opens on load.
        /// </summary>
        private void Abgleich(Form abgleich)
        {
            GlobalRef.com_port = this.comboBox1.Text;
            GlobalRef.baudrate = int.Parse(this.comboBox2.Text);
            using (abgleich) abgleich.ShowDialog(this);
        }
    }
}
