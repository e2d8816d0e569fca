/*
 * Shared switches, node numbers and enumerations for the main form, all held as static members or
 * nested types of FrmMain so they are the same for every form instance.
 */
namespace IntercomProgramSoft
{
    using log4net;
    using System;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using System.Management;
    using System.Windows.Forms.VisualStyles;
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Public and not readonly, so any code can change these switches at run time, and the
        /// change applies to every FrmMain.
        /// </summary>
        public static bool BRILAREL_ARC_SUPPORT = true;
        public static bool BRILAREL_AES_SUPPORT = true;
        private static int setNode = 1;
        private static int chNode = 2;
        private static int dmrNode = 3;
        public enum ChannelInformation : byte
        {
            Dig_info = 0,
            Ana_info = 1,
            ZoneSet = 2
        }

        public enum Chsignal : byte
        {
            chrxtype = 0,
            chrxnum = 1,
            chtxtype = 2,
            chtxnum = 3
        }

        /// <summary>
        /// The byte values 0 to 5 name real types, and MAX is 6, one above the last real type, so
        /// it can serve as an exclusive bound.
        /// </summary>
        public enum Encrypt_Type : byte
        {
            INCM_VOICE_ENCRYPT_TYPE_UNASS = 0,
            INCM_VOICE_ENCRYPT_TYPE_ARC = 1,
            INCM_VOICE_ENCRYPT_TYPE_DES = 2,
            INCM_VOICE_ENCRYPT_TYPE_AES192 = 3,
            INCM_VOICE_ENCRYPT_TYPE_AES128 = 4,
            INCM_VOICE_ENCRYPT_TYPE_AES256 = 5,
            INCM_VOICE_ENCRYPT_TYPE_MAX = 6
        }

        /// <summary>
        /// Inside FrmMain, an unqualified EventHandler means this parameterless delegate rather
        /// than System.EventHandler.
        /// </summary>
        public delegate void EventHandler();

        /// <summary>
        /// No member has value 0, so default(ModuleID) matches no named module.
        /// </summary>
        public enum ModuleID : ushort
        {
            SYSINFO_MODULE = 1,
            SYSSET_MODULE = 2,
            KEY_MODULE = 3,
            ENCRYPTION_MODULE = 4,
            CONTACT_MODULE = 5,
            GROUPLIST_MODULE = 6,
            EMERGENCY_MODULE = 7,
            SCANSET_MODULE = 8,
            SCANLIST_MODULE = 9,
            ZONE_MODULE = 10,
            CHANNLE_MODULE = 11,
            TEXT_MODULE = 12
        }
        private static int seq = 0;
    }
}
