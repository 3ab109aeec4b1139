/*
 * Turns the text the device sends back over the serial port into window state. New characters are
 * appended to the field s and cut at each '\r'. Each piece that ends in '\n' is a complete record,
 * matched either exactly or by its prefix; a piece without '\n' is an unfinished record, kept in s
 * for the next call. A matched record sets radio buttons, numeric fields, sliders, meters, LEDs or
 * the raw fields u, um, ug, id, ista, p and steuerung, or it shows a message box. Before a control
 * is set, its change handlers are detached and afterwards reattached, so showing a readback never
 * queues a command into s_senden.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace Abgleichprogramm_Netzgeräte
{
  public partial class Form2 : Form
  {

    /// <summary>
    /// timer1_Tick calls this with a null event argument whenever bytes are waiting, so e is never
    /// read here. Parsing finishes before the next write, because the tick stops the timer while it
    /// runs.
    /// </summary>
    private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
    {
      // i walks the records, j walks the digits of one value, d collects a decimal value as a
      // double, and k collects the integer status word for the S1 and S2 bit tests.
      int i,j,k;
      double d;              
      String[] str = new String[100000];
      char[] c = new char[1000];       
       // s still holds the unfinished tail of the previous call, so a record split across two
       // reads is joined here before splitting.
       s += serialPort1.ReadExisting();      
      // Appending '\r' after a final '\n' makes Split end with an empty piece, and the loop's else
      // branch then resets s to "". For example, with "U=1000\n" and no '\r' added, Split would
      // return only "U=1000\n". That record would be handled, s would stay unchanged, and the same
      // record would be parsed again on the next call.
      if (s.EndsWith("\n")) s += "\r";      
      // Worked example: s = "U=1\n\rId=5" splits into "U=1\n" and "Id=5". The first is handled,
      // and the second ends up in s. When "00\n\r" arrives next, s becomes "Id=500\n\r" and the
      // record completes.
      str = s.Split('\r');         
       for (i = 0; i < str.Length; i++)
       {                     
        // Only pieces ending in '\n' are complete. A complete record that matches none of the
        // branches below is dropped without notice, and any piece that isn't complete overwrites
        // s, so the last such piece is the one kept.
        if (str[i].EndsWith("\n") == true)
        {
          // Exact comparisons include the trailing '\n', so a status record must match character
          // for character, with nothing after it.
          if (str[i] == "Befehl unbekannt\n")
          {
            // MessageBox.Show blocks until it is closed. The timer stays stopped meanwhile, so no
            // further records are parsed or commands sent until then.
            MessageBox.Show("Befehl unbekannt","Warnung",MessageBoxButtons.OK,MessageBoxIcon.Warning); 
          }
                
             else if (str[i] == "EEprom_Schreibschutz=On\n")
                  {
                    // This readback answers the save command that button2_Click queues, so its
                    // arrival is taken as confirmation that the calibration values were stored.
                    MessageBox.Show("Abgleichwerte wurden erfolgreich gespeichert", "Abgleichwerte speichern", MessageBoxButtons.OK, MessageBoxIcon.Information);                    
                  }
             else if (str[i] == "UgR=On\n")
                  {
                    // All three handlers of the group are detached, not just one. Checking one
                    // radio button unchecks the others in its group, and each of them would also
                    // fire CheckedChanged and could queue a UgR command back to the device.
                    // Removing a newly created delegate works because delegates compare equal by
                    // target and method.
                    radioButton1.CheckedChanged -= new System.EventHandler(radioButton1_CheckedChanged);
                    radioButton2.CheckedChanged -= new System.EventHandler(radioButton2_CheckedChanged);
                    radioButton3.CheckedChanged -= new System.EventHandler(radioButton3_CheckedChanged);
                    // UgR=On maps to radioButton1, matching radioButton1_CheckedChanged, which
                    // sends "UgR=On".
                    this.radioButton1.Checked = true;
                    radioButton1.CheckedChanged += new System.EventHandler(radioButton1_CheckedChanged);
                    radioButton2.CheckedChanged += new System.EventHandler(radioButton2_CheckedChanged);
                    radioButton3.CheckedChanged += new System.EventHandler(radioButton3_CheckedChanged);
                  }
             else if (str[i] == "UgR=Off\n")
                  {
                    // Same detach, check, reattach sequence as for UgR=On, here selecting
                    // radioButton2, whose handler sends "UgR=Off".
                    radioButton1.CheckedChanged -= new System.EventHandler(radioButton1_CheckedChanged);
                    radioButton2.CheckedChanged -= new System.EventHandler(radioButton2_CheckedChanged);
                    radioButton3.CheckedChanged -= new System.EventHandler(radioButton3_CheckedChanged);
                    this.radioButton2.Checked = true;
                    radioButton1.CheckedChanged += new System.EventHandler(radioButton1_CheckedChanged);
                    radioButton2.CheckedChanged += new System.EventHandler(radioButton2_CheckedChanged);
                    radioButton3.CheckedChanged += new System.EventHandler(radioButton3_CheckedChanged);
                  }
             else if (str[i] == "UgR=Auto\n")
                  {
                    // radioButton3 stands for UgR=Auto; its handlers are detached for the same
                    // reason as above.
                    radioButton1.CheckedChanged -= new System.EventHandler(radioButton1_CheckedChanged);
                    radioButton2.CheckedChanged -= new System.EventHandler(radioButton2_CheckedChanged);
                    radioButton3.CheckedChanged -= new System.EventHandler(radioButton3_CheckedChanged);
                    this.radioButton3.Checked = true;
                    radioButton1.CheckedChanged += new System.EventHandler(radioButton1_CheckedChanged);
                    radioButton2.CheckedChanged += new System.EventHandler(radioButton2_CheckedChanged);
                    radioButton3.CheckedChanged += new System.EventHandler(radioButton3_CheckedChanged);
                  }

             else if (str[i] == "IgR=On\n")
                  {
                    // In the IgR group the buttons run in reverse order: On is radioButton6, Off
                    // is radioButton5 and Auto is radioButton4, matching the commands their
                    // CheckedChanged handlers send.
                    radioButton4.CheckedChanged -= new System.EventHandler(radioButton4_CheckedChanged);
                    radioButton5.CheckedChanged -= new System.EventHandler(radioButton5_CheckedChanged);
                    radioButton6.CheckedChanged -= new System.EventHandler(radioButton6_CheckedChanged);
                    this.radioButton6.Checked = true;                    
                    radioButton4.CheckedChanged += new System.EventHandler(radioButton4_CheckedChanged);
                    radioButton5.CheckedChanged += new System.EventHandler(radioButton5_CheckedChanged);
                    radioButton6.CheckedChanged += new System.EventHandler(radioButton6_CheckedChanged);
                  }
             else if (str[i] == "IgR=Off\n")
                  {
                    // IgR=Off selects radioButton5 with the group's handlers detached.
                    radioButton4.CheckedChanged -= new System.EventHandler(radioButton4_CheckedChanged);
                    radioButton5.CheckedChanged -= new System.EventHandler(radioButton5_CheckedChanged);
                    radioButton6.CheckedChanged -= new System.EventHandler(radioButton6_CheckedChanged);
                    this.radioButton5.Checked = true;
                    radioButton4.CheckedChanged += new System.EventHandler(radioButton4_CheckedChanged);
                    radioButton5.CheckedChanged += new System.EventHandler(radioButton5_CheckedChanged);
                    radioButton6.CheckedChanged += new System.EventHandler(radioButton6_CheckedChanged);
                  }                                                 
              
             else if (str[i] == "IgR=Auto\n")
                  {
                    // IgR=Auto selects radioButton4, the first button of the group.
                    radioButton4.CheckedChanged -= new System.EventHandler(radioButton4_CheckedChanged);
                    radioButton5.CheckedChanged -= new System.EventHandler(radioButton5_CheckedChanged);
                    radioButton6.CheckedChanged -= new System.EventHandler(radioButton6_CheckedChanged);
                    this.radioButton4.Checked = true;
                    radioButton4.CheckedChanged += new System.EventHandler(radioButton4_CheckedChanged);
                    radioButton5.CheckedChanged += new System.EventHandler(radioButton5_CheckedChanged);
                    radioButton6.CheckedChanged += new System.EventHandler(radioButton6_CheckedChanged);
                  }
             else if (str[i] == "PgR=On\n")
                  {
                    // The PgR group uses the same reversed order as IgR: On is radioButton9, Off
                    // is radioButton8 and Auto is radioButton7.
                    radioButton7.CheckedChanged -= new System.EventHandler(radioButton7_CheckedChanged);
                    radioButton8.CheckedChanged -= new System.EventHandler(radioButton8_CheckedChanged);
                    radioButton9.CheckedChanged -= new System.EventHandler(radioButton9_CheckedChanged);
                    this.radioButton9.Checked = true;
                    radioButton7.CheckedChanged += new System.EventHandler(radioButton7_CheckedChanged);
                    radioButton8.CheckedChanged += new System.EventHandler(radioButton8_CheckedChanged);
                    radioButton9.CheckedChanged += new System.EventHandler(radioButton9_CheckedChanged);
                  }
             else if (str[i] == "PgR=Off\n")
                  {
                    // PgR=Off selects radioButton8 with the group's handlers detached.
                    radioButton7.CheckedChanged -= new System.EventHandler(radioButton7_CheckedChanged);
                    radioButton8.CheckedChanged -= new System.EventHandler(radioButton8_CheckedChanged);
                    radioButton9.CheckedChanged -= new System.EventHandler(radioButton9_CheckedChanged);
                    this.radioButton8.Checked = true;
                    radioButton7.CheckedChanged += new System.EventHandler(radioButton7_CheckedChanged);
                    radioButton8.CheckedChanged += new System.EventHandler(radioButton8_CheckedChanged);
                    radioButton9.CheckedChanged += new System.EventHandler(radioButton9_CheckedChanged);
                  }
             else if (str[i] == "PgR=Auto\n")
                  {
                    // PgR=Auto selects radioButton7.
                    radioButton7.CheckedChanged -= new System.EventHandler(radioButton7_CheckedChanged);
                    radioButton8.CheckedChanged -= new System.EventHandler(radioButton8_CheckedChanged);
                    radioButton9.CheckedChanged -= new System.EventHandler(radioButton9_CheckedChanged);
                    this.radioButton7.Checked = true;
                    radioButton7.CheckedChanged += new System.EventHandler(radioButton7_CheckedChanged);
                    radioButton8.CheckedChanged += new System.EventHandler(radioButton8_CheckedChanged);
                    radioButton9.CheckedChanged += new System.EventHandler(radioButton9_CheckedChanged);
                  }

             else if (str[i].StartsWith("Steuerung="))
                  {
                    // The start index skips the 10 characters of "Steuerung=", and the length
                    // drops those plus the trailing '\n'. For example, "Steuerung=300\n" has
                    // length 14, so Substring(10, 3) yields "300". A record with nothing between
                    // '=' and '\n' gives an empty array and d = 0.
                    c = str[i].Substring(10, str[i].Length - 11).ToCharArray();
                    d = 0;
                    // Decimal digits are accumulated from left to right: "300" gives 3, then 30,
                    // then 300. Each character adds its distance from '0'.
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                  
                    // Only a value from 0 to 65535 replaces steuerung; any other value leaves the
                    // previous one in place and shows an error box.
                    if (d >= 0 && d <= 65535)
                      steuerung = (int)d;
                    else MessageBox.Show("Zurückgelesener Wert Steuerung ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("Id="))
                  {
                    // The value is the text between "Id=" (3 characters) and the trailing '\n';
                    // the same slicing rule is used by every numeric branch, with the prefix
                    // length changed.
                    c = str[i].Substring(3, str[i].Length - 4).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                    
                    // Values from 0 to 100000 are accepted; anything else keeps the old id and the
                    // old field contents.
                    if (d >= 0 && d <= 100000)
                    {
                      // id keeps the raw value, which numericEdit1_KeyUp compares with the field
                      // to decide whether Enter re-sends the unchanged setpoint.
                      id = d;
                      // Detaching numericEdit1_ValueChanged stops the readback from queuing
                      // "Id=...\rId?\r" again, which would otherwise echo every readback back to
                      // the device on the next tick.
                      numericEdit1.ValueChanged -= new System.EventHandler(numericEdit1_ValueChanged);
                      numericEdit1.Value = d;
                      // The slider follows the field at a scale of one thousandth; for example,
                      // 12500 read back shows 12500 in the field and 12.5 on slide1.
                      slide1.Value = numericEdit1.Value / 1000;
                      numericEdit1.ValueChanged += new System.EventHandler(numericEdit1_ValueChanged);
                    }
                    else MessageBox.Show("Zurückgelesener Wert Id ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("Is="))
                  {
                    c = str[i].Substring(3, str[i].Length - 4).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                   
                    // Is accepts 0 to 25000, and the raw value goes into ista for
                    // numericEdit3_KeyUp.
                    if (d >= 0 && d <= 25000)
                    {
                      ista = d;
                      numericEdit3.ValueChanged -= new System.EventHandler(numericEdit3_ValueChanged);
                      numericEdit3.Value = d;
                      // slide2 shows the field value divided by 1000, in the same way as slide1.
                      slide2.Value = numericEdit3.Value / 1000;
                      numericEdit3.ValueChanged += new System.EventHandler(numericEdit3_ValueChanged);
                    }
                    else MessageBox.Show("Zurückgelesener Wert Is ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("U="))
                  {
                    // "U=" has 2 characters, so the value starts at index 2 and the length is
                    // Length minus 3.
                    c = str[i].Substring(2, str[i].Length - 3).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                
                    // U accepts 0 to 40000 and is kept raw in u, which numericEdit4_KeyUp compares
                    // on Enter.
                    if (d >= 0 && d <= 40000)
                    {
                      u = d;
                      numericEdit4.ValueChanged -= new System.EventHandler(numericEdit4_ValueChanged);
                      numericEdit4.Value = d;
                      slide3.Value = numericEdit4.Value / 1000;
                      numericEdit4.ValueChanged += new System.EventHandler(numericEdit4_ValueChanged);
                    }
                    else MessageBox.Show("Zurückgelesener Wert U ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("Um="))
                  {
                    // Um is sliced after its 3-character prefix and checked against 0 to 40000
                    // before it is stored in um.
                    c = str[i].Substring(3, str[i].Length - 4).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                  
                    if (d >= 0 && d <= 40000)
                    {
                      um = d;
                      numericEdit15.ValueChanged -= new System.EventHandler(numericEdit15_ValueChanged);
                      numericEdit15.Value = d;
                      // slide4 shows the Um field value divided by 1000.
                      slide4.Value = numericEdit15.Value / 1000;
                      numericEdit15.ValueChanged += new System.EventHandler(numericEdit15_ValueChanged);
                    }
                    else MessageBox.Show("Zurückgelesener Wert Um ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("Ug="))
                  {
                    c = str[i].Substring(3, str[i].Length - 4).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                   
                    // Ug accepts up to 400000, ten times the other voltage limits, because the
                    // device reports it in tenths of the field's unit.
                    if (d >= 0 && d <= 400000)
                    {
                      ug = d;
                      numericEdit16.ValueChanged -= new System.EventHandler(numericEdit16_ValueChanged);
                      // The field shows the reading divided by 10. numericEdit16_ValueChanged
                      // multiplies by 10 when sending, and numericEdit16_KeyUp compares ug / 10.
                      // For example, 123450 read back gives 12345 in the field and 12.345 on
                      // slide6.
                      numericEdit16.Value = d/10;
                      slide6.Value = numericEdit16.Value / 1000;
                      numericEdit16.ValueChanged += new System.EventHandler(numericEdit16_ValueChanged);
                    }
                    else MessageBox.Show("Zurückgelesener Wert Ug ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("P="))
                  {
                    c = str[i].Substring(2, str[i].Length - 3).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }
                    
                    
                    // P accepts 0 to 40000 raw, and the raw value is kept in p for
                    // numericEdit6_KeyUp, which compares p / 10.
                    if (d >= 0 && d <= 40000)
                    {
                      p = d;
                      numericEdit6.ValueChanged -= new System.EventHandler(numericEdit6_ValueChanged);
                      // As with Ug, the field shows a tenth of the reading, and
                      // numericEdit6_ValueChanged multiplies by 10 when sending.
                      numericEdit6.Value = d/10;
                      // Unlike the other sliders, slide5 gets the field value unscaled; for
                      // example, 2500 read back gives 250 in the field and 250 on the slider.
                      slide5.Value = (numericEdit6.Value);
                      numericEdit6.ValueChanged += new System.EventHandler(numericEdit6_ValueChanged);
                    }
                    else MessageBox.Show("Zurückgelesener Wert P ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("Ui="))
                  {
                    // Ui is one of the readings timer1_Tick queries on every tick. It is not
                    // stored in a field, and no handler is detached before the display is set.
                    c = str[i].Substring(3, str[i].Length - 4).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                    
                    if (d >= 0 && d <= 40000)
                    {
                      numericEdit7.Value = d;
                      // meter1 shows the field value divided by 1000.
                      meter1.Value = numericEdit7.Value / 1000;
                    }
                    else MessageBox.Show("Zurückgelesener Wert Ui ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("Uig="))
                  {
                    // "Uig=" has 4 characters, so Uig is sliced after index 4; it is another
                    // per-tick reading.
                    c = str[i].Substring(4, str[i].Length - 5).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                   
                    if (d >= 0 && d <= 400000)
                    {
                      // The reading is scaled like Ug: 123450 becomes 12345 in the field and
                      // 12.345 on meter2.
                      numericEdit11.Value = d / 10;
                      meter2.Value = numericEdit11.Value / 1000;
                    }
                    else MessageBox.Show("Zurückgelesener Wert Uig ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("Usoll_Offset="))
                  {
                    // "Usoll_Offset=" has 13 characters. Calibration values like this one are only
                    // read back into their field, with the handler detached so no "Usoll_Offset="
                    // command is queued.
                    c = str[i].Substring(13, str[i].Length - 14).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                   
                    // Offsets are accepted from 0 to 255.
                    if (d >= 0 && d <= 255)
                    {
                      numericEdit13.ValueChanged -= new System.EventHandler(numericEdit13_ValueChanged);
                      numericEdit13.Value = d;
                      numericEdit13.ValueChanged += new System.EventHandler(numericEdit13_ValueChanged);
                    }
                    else MessageBox.Show("Zurückgelesener Wert Usoll_Offset ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("Usoll_Verst="))
                  {
                    // "Usoll_Verst=" has 12 characters; gain values are accepted from 0 to 4095.
                    c = str[i].Substring(12, str[i].Length - 13).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                    
                    if (d >= 0 && d <= 4095)
                    {
                      numericEdit12.ValueChanged -= new System.EventHandler(numericEdit12_ValueChanged);
                      numericEdit12.Value = d;
                      numericEdit12.ValueChanged += new System.EventHandler(numericEdit12_ValueChanged);
                    }
                    else MessageBox.Show("Zurückgelesener Wert Usoll_Verst ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("Umax_Offset="))
                  {
                    // "Umax_Offset=" has 12 characters; the value must lie between 0 and 255.
                    c = str[i].Substring(12, str[i].Length - 13).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                   
                    if (d >= 0 && d <= 255)
                    {
                      numericEdit14.ValueChanged -= new System.EventHandler(numericEdit14_ValueChanged);
                      numericEdit14.Value = d;
                      numericEdit14.ValueChanged += new System.EventHandler(numericEdit14_ValueChanged);
                    }
                    else MessageBox.Show("Zurückgelesener Wert Umax_Offset ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("Umax_Verst="))
                  {
                    // "Umax_Verst=" has 11 characters; the value must lie between 0 and 4095.
                    c = str[i].Substring(11, str[i].Length - 12).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                    
                    if (d >= 0 && d <= 4095)
                    {
                      numericEdit5.ValueChanged -= new System.EventHandler(numericEdit5_ValueChanged);
                      numericEdit5.Value = d;
                      numericEdit5.ValueChanged += new System.EventHandler(numericEdit5_ValueChanged);
                    }
                    else MessageBox.Show("Zurückgelesener Wert Umax_Verst ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("Uist_Offset="))
                  {
                    // "Uist_Offset=" has 12 characters; the value must lie between 0 and 255.
                    c = str[i].Substring(12, str[i].Length - 13).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                  
                    if (d >= 0 && d <= 255)
                    {
                      numericEdit10.ValueChanged -= new System.EventHandler(numericEdit10_ValueChanged);
                      numericEdit10.Value = d;
                      numericEdit10.ValueChanged += new System.EventHandler(numericEdit10_ValueChanged);
                    }
                    else MessageBox.Show("Zurückgelesener Wert Uist_Offset ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("Uist_Verst="))
                  {
                    // "Uist_Verst=" has 11 characters. Its accepted range runs up to 4096, one
                    // more than the other two gain values.
                    c = str[i].Substring(11, str[i].Length - 12).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                   
                    if (d >= 0 && d <= 4096)
                    {
                      numericEdit9.ValueChanged -= new System.EventHandler(numericEdit9_ValueChanged);
                      numericEdit9.Value = d;
                      numericEdit9.ValueChanged += new System.EventHandler(numericEdit9_ValueChanged);
                    }
                    else MessageBox.Show("Zurückgelesener Wert Uist_Verst ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("UigO="))
                  {
                    // "UigO=" has 5 characters; the value must lie between 0 and 65535.
                    c = str[i].Substring(5, str[i].Length - 6).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                  
                    if (d >= 0 && d <= 65535)
                    {
                      numericEdit8.ValueChanged -= new System.EventHandler(numericEdit8_ValueChanged);
                      numericEdit8.Value = d;
                      numericEdit8.ValueChanged += new System.EventHandler(numericEdit8_ValueChanged);
                    }
                    else MessageBox.Show("Zurückgelesener Wert UigO ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("UigV="))
                  {
                    // "UigV=" has 5 characters; the value must lie between 0 and 8388607.
                    c = str[i].Substring(5, str[i].Length - 6).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                   
                    if (d >= 0 && d <= 8388607)
                    {
                      numericEdit2.ValueChanged -= new System.EventHandler(numericEdit2_ValueChanged);
                      numericEdit2.Value = d;
                      numericEdit2.ValueChanged += new System.EventHandler(numericEdit2_ValueChanged);
                    }
                    else MessageBox.Show("Zurückgelesener Wert UigV ausserhalb des erlaubten Bereichs", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i].StartsWith("Temperatur1= "))
                  {
                    // The 13-character prefix includes a space after '='. Temperatures are only
                    // shown in a box, with no range check. button1_Click queues the queries that
                    // produce these records.
                    c = str[i].Substring(13, str[i].Length - 14).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                    MessageBox.Show("Temperatur1 = " + d.ToString(), "Temperaturabfrage", MessageBoxButtons.OK, MessageBoxIcon.None);
                  }
                  else if (str[i].StartsWith("Temperatur2= "))
                  {
                    // Temperatur2 follows the same 13-character slicing and is shown in its own
                    // box.
                    c = str[i].Substring(13, str[i].Length - 14).ToCharArray();
                    d = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      d *= 10;
                      d += (c[j] - '0');
                    }

                    MessageBox.Show("Temperatur2 = " + d.ToString(), "Temperaturabfrage", MessageBoxButtons.OK, MessageBoxIcon.None);
                  }
                  else if (str[i].StartsWith("S1="))
                  {
                    // The status word is collected as an int in k rather than as a double, so the
                    // bit tests below can use the & operator.
                    c = str[i].Substring(3, str[i].Length - 4).ToCharArray();
                    k = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      k *= 10;
                      k += (c[j] - '0');
                    }
                    // Bits 1 to 5 each drive one LED, and bit 0 is not used. For example, k = 18
                    // has bits 2 and 16 set, so led1 and led3 light and led5, led4 and led2 go
                    // off.
                    if ((k & 2) != 0) led1.Value = true; else led1.Value = false;
                    if ((k & 4) != 0) led5.Value = true; else led5.Value = false;
                    if ((k & 8) != 0) led4.Value = true; else led4.Value = false;
                    if ((k & 16) != 0) led3.Value = true; else led3.Value = false;
                    if ((k & 32) != 0) led2.Value = true; else led2.Value = false;
                  }
                  else if (str[i].StartsWith("S2="))
                  {
                    c = str[i].Substring(3, str[i].Length - 4).ToCharArray();
                    k = 0;
                    for (j = 0; j <= c.GetUpperBound(0); j++)
                    {
                      k *= 10;
                      k += (c[j] - '0');
                    }
                    // Only bit 0 of the second status word is shown, on led6; higher bits are
                    // ignored.
                    if ((k & 1) != 0) led6.Value = true; else led6.Value = false;
                  }

                  else if (str[i] == "Error Checksummefehler (Abgleich)\n")
                  {
                    // Both checksum error records show the same box, differing only in the record
                    // text matched.
                    MessageBox.Show("Bitte Beenden und Kommunikation neu aufbauen.","Checksummenfehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else if (str[i] == "Error Checksummefehler (Sollwerte)\n")
                  {
                    MessageBox.Show("Bitte Beenden und Kommunikation neu aufbauen.", "Checksummenfehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                } else s = str[i];
      }

    }

  }
}
