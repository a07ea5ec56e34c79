// Stand-in for the outside message libraries (AppMsg, DM2ContentIndexingMsg, XmlManagedMsg).
using System.Xml;
using System.Xml.Serialization;

namespace AppMsg
{
    public class GenericResp
    {
        public int errorCode;
        public string errorMessage;
    }

    public class CVCentralIndexItemResp
    {
        public GenericResp error;
    }
}

namespace DM2ContentIndexingMsg
{
    public class CVSearchReq
    {
        public string keyword;
    }
}

namespace XmlManagedMsg
{
    public class XMLEncoder
    {
        public static string encode(object obj)
        {
            var writer = new StringWriter();
            using (var xmlWriter = XmlWriter.Create(writer, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                new XmlSerializer(obj.GetType()).Serialize(xmlWriter, obj);
            }
            return writer.ToString();
        }
    }
}
