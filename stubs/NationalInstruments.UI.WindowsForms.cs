// Stand-in for the National Instruments Measurement Studio controls that the forms use
// (NationalInstruments.UI.WindowsForms: NumericEdit, Slide, Meter, Led). Measurement Studio is
// not served by NuGet; these plain Windows Forms controls carry only the members the forms call.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    /// <summary>
    /// A number field. Typed text becomes Value on Enter, before the form's KeyUp handler sees the
    /// key, or when the field is left; text that is no number goes back to Value. ValueChanged is
    /// raised whenever Value changes, set by code or by the user.
    /// </summary>
    public class NumericEdit : TextBox
    {
        private double value;

        public event EventHandler ValueChanged;

        public NumericEdit()
        {
            this.Text = "0";
        }

        public double Value
        {
            get { return this.value; }
            set
            {
                this.Text = value.ToString();
                if (value == this.value) return;
                this.value = value;
                if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) this.Commit();
            base.OnKeyDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            this.Commit();
            base.OnLeave(e);
        }

        private void Commit()
        {
            double typed;
            if (double.TryParse(this.Text, out typed)) this.Value = typed;
            else this.Text = this.value.ToString();
        }
    }

    /// <summary>
    /// Shows its Value as a number; Slide and Meter differ only in name.
    /// </summary>
    public class ValueDisplay : Label
    {
        private double value;

        public ValueDisplay()
        {
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Text = "0";
        }

        public double Value
        {
            get { return this.value; }
            set { this.value = value; this.Text = value.ToString(); }
        }
    }

    public class Slide : ValueDisplay
    {
    }

    public class Meter : ValueDisplay
    {
    }

    /// <summary>
    /// A lamp: lit when Value is true, dark otherwise.
    /// </summary>
    public class Led : Control
    {
        private bool value;

        public bool Value
        {
            get { return this.value; }
            set { this.value = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Brush brush = new SolidBrush(this.value ? Color.Lime : Color.DarkGreen))
                e.Graphics.FillEllipse(brush, 0, 0, this.Height - 1, this.Height - 1);
        }
    }
}
