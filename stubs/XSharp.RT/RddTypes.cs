// Stand-in for the X# runtime: the XSharp.RDD, XSharp.RDD.Enums and XSharp.RDD.Support names the
// program uses (the info codes of DbOrderInfo, DbInfo, DbRecordInfo) and the field descriptor of the driver, with the numbers
// its callers rely on (e.g. OrderInfo(5) is the order name, OrderInfo(26) the key count).
using System;

namespace XSharp.RDD.Enums
{
    public enum DbOrder_Info
    {
        DBOI_CONDITION = 1,
        DBOI_EXPRESSION = 2,
        DBOI_POSITION = 3,
        DBOI_RECNO = 4,
        DBOI_NAME = 5,
        DBOI_NUMBER = 6,
        DBOI_BAGNAME = 7,
        DBOI_BAGEXT = 8,
        DBOI_ISDESC = 22,
        DBOI_UNIQUE = 23,
        DBOI_KEYTYPE = 24,
        DBOI_KEYSIZE = 25,
        DBOI_KEYCOUNT = 26,
        DBOI_KEYVAL = 38,
        DBOI_SCOPETOP = 39,
        DBOI_SCOPEBOTTOM = 40,
        DBOI_SCOPETOPCLEAR = 41,
        DBOI_SCOPEBOTTOMCLEAR = 42,
        DBOI_ORDERCOUNT = 44,
    }

    public enum DbInfo
    {
        DBI_ISFLOCK = 20,
        DBI_FULLPATH = 24,
    }

    public enum DbRecordInfo
    {
        DBRI_DELETED = 1,
        DBRI_LOCKED = 2,
    }
}

namespace XSharp.RDD.Support
{
    /// <summary>One field of a DBF table: name, type letter, width, decimals and offset in the record.</summary>
    public sealed class RddFieldInfo
    {
        public string Name;
        public char FieldType;
        public int Length;
        public int Decimals;
        internal int Offset;

        public RddFieldInfo(string name, char type, int length, int decimals)
        {
            Name = name.ToUpperInvariant();
            FieldType = char.ToUpperInvariant(type);
            Length = length;
            Decimals = decimals;
        }
    }
}
