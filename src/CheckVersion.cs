/*
 * Holds three mutable static strings, shared by every caller, with no logic.
 */
namespace FirmwareUpdate
{
    public class CheckVersion
    {
        public static string device_type;
        public static string device_path;
        public static string extra;
    }
}
