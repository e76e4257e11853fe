// Stand-in for the configuration server's client library: the shared helpers (tracing,
// exceptions, number helpers, localized names) that the program calls.
using System;
using System.Diagnostics;
using System.Text;

namespace SWConfigDataSharedLib.Tracing
{
  public enum TraceModules { General, SYSTEM }

  public class STraceInfo
  {
    private string m_Prefix;

    public STraceInfo(TraceModules module, Type type)
    {
      m_Prefix = module + " " + type.Name + ": ";
    }

    public void Trace(string method, string format, params object[] args)
    {
      System.Diagnostics.Trace.WriteLine(m_Prefix + method + ": " + String.Format(format, args));
    }

    public void TraceInfo(string message)
    {
      System.Diagnostics.Trace.TraceInformation(m_Prefix + message);
    }

    public void TraceWarning(string message)
    {
      System.Diagnostics.Trace.TraceWarning(m_Prefix + message);
    }

    public void TraceWarning(string method, string format, params object[] args)
    {
      TraceWarning(method + ": " + String.Format(format, args));
    }
  }
}

namespace SWConfigDataSharedLib.Exceptions
{
  public class SBaseException : Exception
  {
    public SBaseException(string message) : base(message) { }
  }

  public class SArgumentException : SBaseException
  {
    public SArgumentException(string message) : base(message) { }
  }

  public class SSystemCodeException : SBaseException
  {
    public SSystemCodeException(string message) : base(message) { }
  }
}

namespace SWConfigDataSharedLib.Helpers
{
  public static class NumberHelper
  {
    /// <summary>A canonical number starts with '+', e.g. "+41 44 555 12 34".</summary>
    public static bool IsNumberCanonical(string number)
    {
      return number.StartsWith("+");
    }

    /// <summary>Keeps '+' and the digits: "+41 (44) 555-12" gives "+414455512".</summary>
    public static string removeNonValidChars(string number)
    {
      StringBuilder sb = new StringBuilder();
      foreach (char c in number)
        if (c == '+' || (c >= '0' && c <= '9'))
          sb.Append(c);
      return sb.ToString();
    }
  }

  public class SDateTime
  {
    public DateTime Value;

    public static SDateTime Now
    {
      get { return new SDateTime { Value = DateTime.Now }; }
    }
  }
}

namespace SWConfigDataSharedLib.Globalization
{
  public enum SStringResources { local_subscriber_profile_name, share_directory_name }

  public static class SResourceManager
  {
    public static string Localize(SStringResources resource)
    {
      switch (resource)
      {
        case SStringResources.local_subscriber_profile_name:
          return "Local Subscriber";
        default:
          return "PhoneClients";
      }
    }
  }
}
