/*
 * Exercises one-time-code login for agents and account holders through VELNELINService, reading
 * each issued code back from tblOTP instead of from a message. One test listens on the configured
 * SMS gateway address with an HttpListener to capture the outgoing request, and the others check
 * which codes are refused.
 */
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace TORDENO.Tests
{
  public class OtpLoginTests
  {
    static string LatestCode(string mobile)
    {
      return (string)Db.Scalar("SELECT OTPCode FROM tblOTP WHERE MobileNumber = @p0 ORDER BY OTPID DESC LIMIT 1", mobile);
    }

    /// <summary>
    /// Waits for a single request, closes the response so the sender gets a reply, and returns the
    /// request's query string; it is started before GenerateOTP so the listener is already waiting.
    /// </summary>
    static async Task<NameValueCollection> AnswerOneSms(HttpListener gateway)
    {
      HttpListenerContext context = await gateway.GetContextAsync();
      context.Response.Close();
      return context.Request.QueryString;
    }

    [Fact]
    public async Task AgentLogsInWithTheCodeSentBySms()
    {
      string agent = Db.NewAgent();
      HttpListener gateway = new HttpListener();
      // HttpListener prefixes must end with a slash.
      gateway.Prefixes.Add(ConfigurationManager.AppSettings["SMSGatewayUrl"] + "/");
      gateway.Start();
      try
      {
        Task<NameValueCollection> sms = AnswerOneSms(gateway);
        VELNELINService service = new VELNELINService();
        Assert.Contains(service.GenerateOTP(agent), new[] { "OTP Sent!", "Success" });
        string code = LatestCode(agent);
        // WhenAny does not throw when the five-second delay wins, so the next line checks whether
        // the request arrived.
        await Task.WhenAny(sms, Task.Delay(5000));
        Assert.True(sms.IsCompleted, "no SMS reached the gateway");
        NameValueCollection query = await sms;
        Assert.Equal(agent, query["number"]);
        Assert.Equal("OTP to login to Sunrise Savings is " + code, query["text"]);
        Assert.Equal("Success", service.VerifyOTP(agent, code));
      }
      finally
      {
        gateway.Close();
      }
    }

    [Fact]
    public void AgentLoginRefusesWrongUnknownSupersededUsedOverTriedAndExpiredCodes()
    {
      string agent = Db.NewAgent();
      VELNELINService service = new VELNELINService();
      service.GenerateOTP(agent);
      string first = LatestCode(agent);
      // Picks a code that surely differs from the real one: 22222 when the real code is 11111,
      // else 11111.
      Assert.Equal("Failed", service.VerifyOTP(agent, first == "11111" ? "22222" : "11111"));

      string stranger = Db.NewMobile();
      Assert.Equal("Failed", service.GenerateOTP(stranger));
      Assert.Equal("Failed", service.VerifyOTP(stranger, first));

      service.GenerateOTP(agent);
      string second = LatestCode(agent);
      // A new code can match the old one by chance, so the superseded code is only tried when they
      // differ.
      if (second != first)
      {
        Assert.Equal("Failed", service.VerifyOTP(agent, first));
      }
      Assert.Equal("Success", service.VerifyOTP(agent, second));
      Assert.Equal("Failed", service.VerifyOTP(agent, second));

      service.GenerateOTP(agent);
      string third = LatestCode(agent);
      // Three wrong attempts, after which even the right code is refused.
      for (int i = 0; i < 3; i++)
      {
        Assert.Equal("Failed", service.VerifyOTP(agent, third == "11111" ? "22222" : "11111"));
      }
      Assert.Equal("Failed", service.VerifyOTP(agent, third));

      service.GenerateOTP(agent);
      string fourth = LatestCode(agent);
      // Moves every stored code for this agent 16 minutes into the past, and a fresh service
      // instance then checks the latest one.
      Db.Scalar("UPDATE tblOTP SET OTPGenerateTime = OTPGenerateTime - INTERVAL 16 MINUTE WHERE MobileNumber = @p0", agent);
      Assert.Equal("Failed", new VELNELINService().VerifyOTP(agent, fourth));
    }

    [Fact]
    public void AccountHolderLogsInWithTheCodeSentAndStrangersCannot()
    {
      string mobile = Db.NewMobile();
      Db.NewAccount(Db.NewAgent(), "DDS", "Login Holder", mobile);
      VELNELINService service = new VELNELINService();
      Assert.Contains(service.GenerateOTPForAccountHolder(mobile), new[] { "OTP Sent!", "Success" });
      string code = LatestCode(mobile);
      Assert.Equal("Failed", service.VerifyOTPForAccountHolder(mobile, code == "11111" ? "22222" : "11111"));
      Assert.Equal("Success", service.VerifyOTPForAccountHolder(mobile, code));
      Assert.Equal("Failed", service.VerifyOTPForAccountHolder(mobile, code));

      string stranger = Db.NewMobile();
      // A number with no account is refused a code, and the holder's code does not work for it.
      Assert.Equal("Failed", service.GenerateOTPForAccountHolder(stranger));
      Assert.Equal("Failed", service.VerifyOTPForAccountHolder(stranger, code));
    }
  }
}
