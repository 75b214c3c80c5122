// Stands in for xsp4 (Debian's mono-xsp4 4.2 can't start under Mono 6.8: mono/mono#18500, it still uses
// the removed Mono.Security TLS types). Serves one ASP.NET site (the SOAP stand-ins in stubs/servicos)
// on 127.0.0.1 over HTTP, the same way xsp4 would: System.Web's own hosting, fed by an HttpListener.
// Build and start (from the repository root):
//   mkdir -p stubs/servicos/bin && mcs -r:System.Web.dll stubs/servidor/Servidor.cs -out:stubs/servicos/bin/Servidor.exe
//   mono stubs/servicos/bin/Servidor.exe stubs/servicos 8090
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;

public class Servidor : MarshalByRefObject
{
    public static void Main(string[] args)
    {
        string raiz = Path.GetFullPath(args[0]);
        Servidor s = (Servidor)ApplicationHost.CreateApplicationHost(typeof(Servidor), "/", raiz);
        s.Ouvir("http://127.0.0.1:" + args[1] + "/");
    }

    public override object InitializeLifetimeService() { return null; }

    public void Ouvir(string prefixo)
    {
        HttpListener ouvinte = new HttpListener();
        ouvinte.Prefixes.Add(prefixo);
        ouvinte.Start();
        Console.WriteLine("listening on " + prefixo);
        while (true)
        {
            HttpListenerContext c = ouvinte.GetContext();
            System.Threading.ThreadPool.QueueUserWorkItem(delegate { HttpRuntime.ProcessRequest(new Pedido(c)); });
        }
    }

    class Pedido : SimpleWorkerRequest
    {
        HttpListenerContext c;
        byte[] corpo;

        public Pedido(HttpListenerContext c)
            : base(c.Request.Url.AbsolutePath.TrimStart('/'), c.Request.Url.Query.TrimStart('?'), null)
        {
            this.c = c;
            MemoryStream m = new MemoryStream();
            c.Request.InputStream.CopyTo(m);
            corpo = m.ToArray();
        }

        public override string GetHttpVerbName() { return c.Request.HttpMethod; }
        public override string GetUriPath() { return c.Request.Url.AbsolutePath; }
        public override string GetFilePath() { return c.Request.Url.AbsolutePath; }
        public override string GetPathInfo() { return ""; }
        public override string GetFilePathTranslated() { return Path.Combine(HttpRuntime.AppDomainAppPath, c.Request.Url.AbsolutePath.TrimStart('/')); }
        public override string GetRawUrl() { return c.Request.RawUrl; }
        public override string GetRemoteAddress() { return c.Request.RemoteEndPoint.Address.ToString(); }
        public override string GetKnownRequestHeader(int index) { return c.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return c.Request.Headers[name]; }
        public override byte[] GetPreloadedEntityBody() { return corpo; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        /// <summary>
        /// The statusDescription argument is ignored, so the reply carries the reason phrase
        /// HttpListener picks for the code; xsp4 writes the given description on its status line.
        /// </summary>
        public override void SendStatus(int statusCode, string statusDescription) { c.Response.StatusCode = statusCode; }
        public override void SendKnownResponseHeader(int index, string value)
        {
            if (index == HeaderContentType) c.Response.ContentType = value;
            else if (index != HeaderContentLength && index != HeaderConnection && index != HeaderTransferEncoding)
                c.Response.Headers[GetKnownResponseHeaderName(index)] = value;
        }
        public override void SendUnknownResponseHeader(string name, string value) { c.Response.Headers[name] = value; }
        public override void SendResponseFromMemory(byte[] data, int length) { c.Response.OutputStream.Write(data, 0, length); }
        public override void FlushResponse(bool finalFlush) { if (finalFlush) c.Response.Close(); }
    }
}
