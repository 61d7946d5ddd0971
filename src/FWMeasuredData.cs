using System;
using ProtoBuf;

namespace ARESII_Data_Transfer
{
    /// <summary>
    /// A full-wave measurement as written to its data file.
    /// </summary>
    [ProtoContract]
    public class FWMeasuredData
    {
        [ProtoMember(1)]
        public string SN;
        [ProtoMember(2)]
        public DateTime datetime;
        [ProtoMember(3)]
        public FWDataHeader Header;
        [ProtoMember(4)]
        public FWMeasuredPoint[] Data;
    }
}
