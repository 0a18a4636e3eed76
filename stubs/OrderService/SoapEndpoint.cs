// Stand-in for the ordering web service that the client calls; the SOAP 1.1 side at
// /d/{store}/jaltaRenWS.asmx with the two update calls the client's DownloadOrders proxy makes.
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;

namespace OrderServiceStub
{
    internal static class SoapEndpoint
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNs = "http://www.orders-service.example/";

        // Answers one SOAP request; returns the HTTP status and the response envelope.
        public static int Handle(OrderService service, int storeID, string baseUrl, string body, out string xml)
        {
            var doc = new XmlDocument();
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("soap", SoapNs);
            ns.AddNamespace("s", ServiceNs);
            try
            {
                doc.LoadXml(body);
            }
            catch (XmlException ex)
            {
                xml = Fault("soap:Client", "Bad request: " + ex.Message);
                return 500;
            }

            XmlNode credential = doc.SelectSingleNode("/soap:Envelope/soap:Header/s:WSCredential", ns);
            string userName = credential?.SelectSingleNode("s:UserName", ns)?.InnerText;
            string password = credential?.SelectSingleNode("s:Password", ns)?.InnerText;
            if (service.FindStore(storeID, userName, password) == null)
            {
                xml = Fault("soap:Client", "Invalid user name or password");
                return 500;
            }

            XmlElement call = doc.SelectSingleNode("/soap:Envelope/soap:Body/*", ns) as XmlElement;
            if (call != null && call.NamespaceURI == ServiceNs && call.LocalName == "ThinClient_CheckNeedUpdate")
            {
                string fileInfo = call.SelectSingleNode("s:fileInfo", ns)?.InnerText;
                if (!Version.TryParse(fileInfo ?? "", out Version clientVersion))
                {
                    xml = Fault("soap:Client", "Invalid version: " + fileInfo);
                    return 500;
                }
                int result = CheckNeedUpdate(clientVersion, Version.Parse(service.Data.UpdateVersion));
                xml = Envelope("ThinClient_CheckNeedUpdate", w => w.WriteString(result.ToString()));
                return 200;
            }
            if (call != null && call.NamespaceURI == ServiceNs && call.LocalName == "ThinClient_GetUpdateFileNames")
            {
                DataTable table = UpdateFileTable(service, baseUrl);
                xml = Envelope("ThinClient_GetUpdateFileNames", w =>
                {
                    table.WriteXmlSchema(w);
                    table.WriteXml(w, XmlWriteMode.DiffGram);
                });
                return 200;
            }
            xml = Fault("soap:Client", "Unknown method " + call?.LocalName);
            return 500;
        }

        // 1 = no update needed, 2 = optional update (build or revision differs),
        // 3 = forced update (major or minor differs).
        private static int CheckNeedUpdate(Version client, Version offered)
        {
            if (client >= offered)
                return 1;
            if (client.Major != offered.Major || client.Minor != offered.Minor)
                return 3;
            return 2;
        }

        private static DataTable UpdateFileTable(OrderService service, string baseUrl)
        {
            var table = new DataTable("UpdateFiles");
            table.Columns.Add("FileUrl", typeof(string));
            foreach (string name in service.Data.UpdateFiles)
                table.Rows.Add(baseUrl + "/update/" + name);
            table.AcceptChanges();
            return table;
        }

        private static string Envelope(string method, Action<XmlWriter> writeResult)
        {
            return Write(w =>
            {
                w.WriteStartElement("soap", "Body", SoapNs);
                w.WriteStartElement(method + "Response", ServiceNs);
                w.WriteStartElement(method + "Result", ServiceNs);
                writeResult(w);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        private static string Fault(string code, string message)
        {
            return Write(w =>
            {
                w.WriteStartElement("soap", "Body", SoapNs);
                w.WriteStartElement("soap", "Fault", SoapNs);
                w.WriteElementString("faultcode", code);
                w.WriteElementString("faultstring", message);
                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        private static string Write(Action<XmlWriter> writeBody)
        {
            var stream = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            return Encoding.UTF8.GetString(stream.ToArray());
        }
    }
}
