namespace Abgleichprogramm_Netzgeräte
{
    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class Form2 : Form
    {
        /// <summary>
        /// Only Enter (key value 0x0d) queues anything, and only when the stored id equals the
        /// field's value; the command is appended to s_senden, never sent here.
        /// </summary>
        private void numericEdit1_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 0x0d) && (this.id == this.numericEdit1.Value))
            {
                // Each command ends in a carriage return, and the set is followed by its readback
                // query, so the reply shows the value the device took.
                this.s_senden = this.s_senden + "Id=" + this.numericEdit1.Value.ToString() + "\rId?\r";
            }
        }

        private void numericEdit15_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 0x0d) && (this.um == this.numericEdit15.Value))
            {
                this.s_senden = this.s_senden + "Um=" + this.numericEdit15.Value.ToString() + "\rUm?\r";
            }
        }

        private void numericEdit16_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 0x0d) && (this.ug == this.numericEdit16.Value))
            {
                // Ug goes out times ten, e.g. 2.5 is sent as "Ug=25"; U is queried too because it
                // is read back alongside Ug.
                this.s_senden = this.s_senden + "Ug=" + (this.numericEdit16.Value * 10.0).ToString() + "\rUg?\rU?\r";
            }
        }

        private void numericEdit3_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 0x0d) && (this.ista == this.numericEdit3.Value))
            {
                this.s_senden = this.s_senden + "Is=" + this.numericEdit3.Value.ToString() + "\rIs?\r";
            }
        }

        private void numericEdit4_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 0x0d) && (this.u == this.numericEdit4.Value))
            {
                // Ug is read back with U, mirroring the Ug handler.
                this.s_senden = this.s_senden + "U=" + this.numericEdit4.Value.ToString() + "\rU?\rUg?\r";
            }
        }

        private void numericEdit6_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 0x0d) && (this.p == this.numericEdit6.Value))
            {
                // P is sent times ten, e.g. 12.3 becomes "P=123".
                this.s_senden = this.s_senden + "P=" + (this.numericEdit6.Value * 10.0).ToString() + "\rP?\r";
            }
        }
    }
}
