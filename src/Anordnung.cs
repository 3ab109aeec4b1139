using System.Drawing;
using System.Windows.Forms;

namespace Abgleichprogramm_Netzgeräte
{
    /// <summary>
    /// Lays out the forms' controls in rows: the protocol name as a label, then the controls side
    /// by side. Without a name the row starts with the first control.
    /// </summary>
    internal static class Anordnung
    {
        public static void Zeile(Control eltern, string name, int x, int y, params Control[] felder)
        {
            if (name != null)
            {
                eltern.Controls.Add(new Label { Text = name, Location = new Point(x, y + 3), AutoSize = true });
                x += 110;
            }
            foreach (Control feld in felder)
            {
                feld.SetBounds(x, y, 80, 20);
                eltern.Controls.Add(feld);
                x += 90;
            }
        }
    }
}
