using System.IO.Ports;
using System.Windows.Forms;

namespace Abgleichprogramm_Netzgeräte
{
    public partial class Form3 : Form
    {
        /// <summary>
        /// Key code 13 is Enter. The command is appended only when the stored field already equals
        /// the control's value. Each command and query ends with a carriage return.
        /// </summary>
        private void numericEdit1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13 && u == numericEdit1.Value)
                s_senden = s_senden + "U=" + numericEdit1.Value.ToString() + "\rU?\r";
        }
        private void numericEdit3_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13 && um == numericEdit3.Value)
                s_senden = s_senden + "Um=" + numericEdit3.Value.ToString() + "\rUm?\r";
        }

        private void numericEdit6_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13 && p == numericEdit6.Value)
                s_senden = s_senden + "P=" + (numericEdit6.Value*10).ToString() + "\rP?\r";
        }

        private void numericEdit16_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13 && ig == numericEdit16.Value)
                s_senden = s_senden + "Ig=" + (numericEdit16.Value*10).ToString() + "\rIg?\rId?\r";
        }

        private void numericEdit4_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13 && id == numericEdit4.Value)
                s_senden = s_senden + "Id=" + numericEdit4.Value.ToString() + "\rId?\rIg?\r";
        }

        private void numericEdit15_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13 && ista == numericEdit15.Value)
                s_senden = s_senden + "Is=" + numericEdit15.Value.ToString() + "\rIs?\r";
        }
    }
}
