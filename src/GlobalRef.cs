/*
 * Static fields hold process-wide state that any class can read or set: baud rate, COM port name,
 * several double values, flags, strings and the shared Form1 instance.
 */
namespace Abgleichprogramm_Netzgeräte
{
    internal class GlobalRef
    {
        public static int baudrate;
        public static string com_port;
        public static bool einstellungen_ok;
        public static Form1 g_Form;
        public static double maxid;
        public static double maxis;
        public static double maxpd;
        public static double maxps;
        public static double maxu;
        /// <summary>
        /// Only this field has an initializer; the others start at the C# defaults of zero, null or
        /// false.
        /// </summary>
        public static bool nachregler = false;
        public static string string_ucon;
        public static string ueberschrift;
    }
}
