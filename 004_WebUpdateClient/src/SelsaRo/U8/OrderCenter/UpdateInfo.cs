/*
 * Describes one file known to the update server: its name, source and local paths, optional
 * content carried as base64 text, and a timestamp used to decide whether the local copy is older.
 */
using System;
using System.Xml.Serialization;

namespace SelsaRo.U8.OrderCenter
{
    public class UpdateInfo
    {
        public string softname = "";
        public string targetpath = "";
        public string filepath = "";
        [XmlElement(DataType = "base64Binary")]
        public byte[] bin = null;
        public DateTime time = new DateTime(1981, 12, 22);
    }
}
