using System.Drawing;
using System.Windows.Forms;

namespace Abgleichprogramm_Netzgeräte
{
    public partial class Form1 : Form
    {
        private ComboBox comboBox1 = new ComboBox();
        private ComboBox comboBox2 = new ComboBox();
        private Button button1 = new Button();
        private Button button2 = new Button();

        private void InitializeComponent()
        {
            Anordnung.Zeile(this, "Schnittstelle", 10, 12, this.comboBox1);
            Anordnung.Zeile(this, "Baudrate", 10, 42, this.comboBox2);
            this.comboBox1.Width = 170;
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            this.button1.Text = "Spannungsabgleich";
            this.button1.SetBounds(10, 80, 130, 25);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Text = "Stromabgleich";
            this.button2.SetBounds(150, 80, 130, 25);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.ClientSize = new Size(300, 120);
            this.Text = "Abgleichprogramm Netzgeräte";
        }
    }
}
