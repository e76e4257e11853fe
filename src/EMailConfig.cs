using System;
using System.Net;
using System.Net.Mail;

namespace DirectoryHelper
{
  /// <summary>
  /// The mail server that the configuration server names; sends the welcome messages.
  /// </summary>
  public static class EMailConfig
  {
    private static String m_Server;
    private static String m_From;
    private static NetworkCredential m_Credential;

    public static void Setup(String server, String from, bool smtpAuthentication, String user, String password)
    {
      m_Server = server;
      m_From = from;
      m_Credential = smtpAuthentication ? new NetworkCredential(user, password) : null;
    }

    /// <summary>Sends one plain-text message; an empty address gets none.</summary>
    public static void SendMessage(String to, String subject, String body)
    {
      if (String.IsNullOrEmpty(to))
        return;
      using (SmtpClient client = new SmtpClient(m_Server))
      {
        if (m_Credential != null)
          client.Credentials = m_Credential;
        client.Send(new MailMessage(m_From, to, subject, body));
      }
    }
  }
}
