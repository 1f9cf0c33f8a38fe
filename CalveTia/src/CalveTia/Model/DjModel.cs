/*
 * Serializable data holder for a date range, counts, a last login date and the app, machine and
 * software identifiers.
 */
using System;
namespace CalveTia.Model
{
    [Serializable]
    public class DjModel
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int days { get; set; }
        public DateTime LastLoginDate { get; set; }
        public int Times { get; set; }
        public string AppUID { get; set; }
        public string PcName { get; set; }
        public int SoftId { get; set; }
    }
}
