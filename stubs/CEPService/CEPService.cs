// Stand-in for the customer-experience web service: CEPService.exe [<data file>] listens on
// http://localhost:8081/, takes the SOAP call SendCEPData, appends key, handle and data to the data
// file (CEPData.txt by default) and answers OK; anything else gets a SOAP fault.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Xml.Linq;

class CEPService
{
    static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly XNamespace tempuri = "http://tempuri.org/";

    static void Main(string[] args)
    {
        string dataFile = args.Length > 0 ? args[0] : "CEPData.txt";
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://localhost:8081/");
        listener.Start();
        Console.WriteLine("Listening on http://localhost:8081/");
        while (true)
        {
            HttpListenerContext http = listener.GetContext();
            string answer;
            try
            {
                XElement call = XElement.Load(http.Request.InputStream).Element(soap + "Body").Element(tempuri + "SendCEPData");
                File.AppendAllText(dataFile, "key: " + (string)call.Element(tempuri + "key") + Environment.NewLine
                    + "handle: " + (string)call.Element(tempuri + "userHandle") + Environment.NewLine
                    + (string)call.Element(tempuri + "data") + Environment.NewLine);
                answer = "<SendCEPDataResponse xmlns=\"http://tempuri.org/\"><SendCEPDataResult>OK</SendCEPDataResult></SendCEPDataResponse>";
            }
            catch (Exception e)
            {
                http.Response.StatusCode = 500;
                answer = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + SecurityElement.Escape(e.Message) + "</faultstring></soap:Fault>";
            }
            http.Response.ContentType = "text/xml; charset=utf-8";
            using (StreamWriter writer = new StreamWriter(http.Response.OutputStream))
                writer.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + answer + "</soap:Body></soap:Envelope>");
        }
    }
}
