using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading;

namespace TORDENO
{
  // Does IIS's part here: hosts VELNELINService at the base address from App.config, one instance per call, until the process is stopped.
  public class Program
  {
    public static WebServiceHost StartHost(string baseAddress)
    {
      WebServiceHost host = new WebServiceHost(typeof(VELNELINService), new Uri(baseAddress));
      host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.PerCall;
      host.Open();
      return host;
    }

    public static void Main()
    {
      string baseAddress = ConfigurationManager.AppSettings["BaseAddress"];
      StartHost(baseAddress);
      Console.WriteLine("VELNELINService listening on " + baseAddress);
      Thread.Sleep(Timeout.Infinite);
    }
  }
}
