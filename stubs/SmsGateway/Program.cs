// Stand-in for the SMS gateway, an outside HTTP service that can't be reached from here.
// It listens at http://localhost:9090, the service's SMSGatewayUrl, prints each message it gets and answers 200.
using System;
using System.Net;
using System.Text;

namespace SmsGateway
{
  public class Program
  {
    public static void Main()
    {
      HttpListener listener = new HttpListener();
      listener.Prefixes.Add("http://localhost:9090/");
      listener.Start();
      Console.WriteLine("SMS gateway stand-in listening on http://localhost:9090");
      while (true)
      {
        HttpListenerContext context = listener.GetContext();
        string number = context.Request.QueryString["number"];
        string text = context.Request.QueryString["text"];
        Console.WriteLine("SMS to " + number + ": " + text);
        byte[] body = Encoding.UTF8.GetBytes("OK");
        context.Response.StatusCode = 200;
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
      }
    }
  }
}
