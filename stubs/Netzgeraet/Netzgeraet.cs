// Stand-in for the power supply at the far end of the serial line: it keeps each value the
// program uses as text, answers "NAME?" with "NAME=VALUE\n\r" and takes "NAME=VALUE" silently.
// It talks over standard input and output; socat joins these to the line (see the README).
// Arguments NAME=VALUE set start values, e.g. S1=10 Temperatur1=31.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

internal static class Netzgeraet
{
    private static readonly Dictionary<string, string> Werte = new Dictionary<string, string>();

    // The live readings answer with the stored setpoint they follow.
    private static readonly Dictionary<string, string> Istwerte = new Dictionary<string, string>
    {
        { "Ui", "U" }, { "Uig", "Ug" }, { "Ii", "Id" }, { "Iig", "Ig" },
    };

    private static void Main(string[] args)
    {
        foreach (string name in ("U Um Ug Id Is Ig P Steuerung S1 S2 Temperatur1 Temperatur2"
            + " Usoll_Offset Usoll_Verst Umax_Offset Umax_Verst Uist_Offset Uist_Verst UigO UigV"
            + " Idyn_soll_Offset Idyn_soll_Verst Ista_soll_Offset Ista_soll_Verst Iist_Offset Iist_Verst IigO IigV").Split(' '))
            Werte[name] = "0";
        foreach (string name in new[] { "UgR", "IgR", "PgR", "EEprom_Schreibschutz" })
            Werte[name] = "Off";
        foreach (string arg in args)
            Antwort(arg);

        Stream ein = Console.OpenStandardInput();
        Stream aus = Console.OpenStandardOutput();
        StringBuilder befehl = new StringBuilder();
        int zeichen;
        while ((zeichen = ein.ReadByte()) >= 0)
        {
            if (zeichen != '\r')
            {
                befehl.Append((char)zeichen);
                continue;
            }
            byte[] antwort = Encoding.ASCII.GetBytes(Antwort(befehl.ToString()));
            befehl.Clear();
            aus.Write(antwort, 0, antwort.Length);
            aus.Flush();
        }
    }

    private static string Antwort(string befehl)
    {
        int gleich = befehl.IndexOf('=');
        string name = gleich > 0 ? befehl.Substring(0, gleich) : null;
        if (name != null && Werte.ContainsKey(name))
        {
            Werte[name] = befehl.Substring(gleich + 1);
            return "";
        }
        if (!befehl.EndsWith("?")) return "Befehl unbekannt\n\r";
        name = befehl.Substring(0, befehl.Length - 1);
        // The device answers the temperatures with a blank after "=".
        if (Werte.ContainsKey(name)) return name + (name.StartsWith("Temperatur") ? "= " : "=") + Werte[name] + "\n\r";
        if (Istwerte.ContainsKey(name)) return name + "=" + Werte[Istwerte[name]] + "\n\r";
        return "Befehl unbekannt\n\r";
    }
}
