/*
 * Result of a license lookup: a result code plus two hardware IDs, each with an optional last
 * modification date.
 */
using System;

namespace TradeDiary.Common.License
{
    public class ManageLicenseStore
    {
        public ManageLicenseCodes Code { get; set; }
        public string HardwareID1 { get; set; }
        public string HardwareID2 { get; set; }
        public DateTime? LastModDate1 { get; set; }
        public DateTime? LastModDate2 { get; set; }
    }
}
