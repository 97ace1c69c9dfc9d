/*
 * Sends email over SMTP through one long-lived SmtpClient and one MailMessage that is built up
 * between sends. Callers configure host, port, SSL and credentials on the client, set a sender and
 * recipients, then call a sendMessage overload. Every overload ends in sendMessage(subject, body),
 * which fills in the message, sends it, reports any failure through callFailureMessageBox and
 * returns whether it succeeded. Addresses added with addMailAddressTo and attachments go into the
 * current message only, while the stored sender and m_to stay across sends.
 */
using System;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

internal partial class CMessageHandler
{
    private SmtpClient m_client;

    private MailAddress m_from;

    private MailAddress m_to;

    private MailMessage m_message;

    private System.Net.NetworkCredential m_nc;

    private MailAddressCollection m_mailAddressCollection;

    /// <summary>
    /// Uses the given port with SSL off; the other two constructors fix the port at 25.
    /// </summary>
    public CMessageHandler(string host, int port)
    {
        SmtpClient e = new SmtpClient(host, port);
        m_client = e;
        e.EnableSsl = false;
        m_message = new MailMessage();
    }

    public CMessageHandler(string host)
    {
        SmtpClient e = new SmtpClient(host);
        m_client = e;
        e.Port = 25;
        m_client.EnableSsl = false;
        m_message = new MailMessage();
    }

    public CMessageHandler()
    {
        SmtpClient e = new SmtpClient();
        m_client = e;
        e.Port = 25;
        m_client.EnableSsl = false;
        m_message = new MailMessage();
    }

    public void setMailAddressFrom(string address, string displayName, Encoding displayNameEncoding)
    {
        m_from = new MailAddress(address, displayName, displayNameEncoding);
    }

    public void setMailAddressFrom(string address, string displayName)
    {
        m_from = new MailAddress(address, displayName);
    }

    public void setMailAddressFrom(string address)
    {
        try
        {
            m_from = new MailAddress(address);
        }
        catch (ArgumentException e)
        {
            throw e;
        }
    }

    public void setMailAddressTo(string address, string displayName, Encoding displayNameEncoding)
    {
        m_to = new MailAddress(address, displayName, displayNameEncoding);
    }

    public void setMailAddressTo(string address, string displayName)
    {
        m_to = new MailAddress(address, displayName);
    }

    public void setMailAddressTo(string address)
    {
        m_to = new MailAddress(address);
    }

    /// <summary>
    /// Overwrites the stored sender, so later sends without a from argument also use this address.
    /// </summary>
    public bool sendMessage(string from, string to, string subject, string body)
    {
        m_from = new MailAddress(from);
        // The recipient joins those added since the last send.
        m_message.To.Add(to);
        return sendMessage(subject, body);
    }

    public bool sendMessage(string subject, string body, string[] attachments)
    {
        int e = 0;
        // The guard keeps the do-while from reading index 0 of an empty array. A null array throws
        // here before anything is attached. The send releases the attachments.
        if (0 < attachments.Length)
        {
            do
            {
                m_message.Attachments.Add(new Attachment(attachments[e]));
                e = e + 1;
            } while (e < attachments.Length);
        }
        return sendMessage(subject, body);
    }

    /// <summary>
    /// Encodings are set on every call because the message object is replaced after each send.
    /// Returns true only if Send completed; every caught exception type sets the same flag and
    /// takes the same reporting path.
    /// </summary>
    public bool sendMessage(string subject, string body)
    {
        m_message.BodyEncoding = Encoding.UTF8;
        m_message.SubjectEncoding = Encoding.UTF8;
        m_message.Subject = subject;
        m_message.Body = body;
        bool e = false;
        try
        {
            // From is copied from the last setMailAddressFrom or sendMessage(from, ...) call each
            // time a message is sent, and so is the recipient of the last setMailAddressTo call.
            m_message.From = m_from;
            // Because m_to persists and the message is rebuilt, this recipient is added again to
            // every later message until setMailAddressTo is called with another address.
            if (m_to != null)
            {
                m_message.To.Add(m_to);
            }
            m_client.Send(m_message);
        }
        catch (ArgumentNullException x)
        {
            e = true;
            callFailureMessageBox(x, null);
        }
        catch (ArgumentOutOfRangeException t)
        {
            e = true;
            callFailureMessageBox(t, null);
        }
        catch (SmtpException s)
        {
            e = true;
            callFailureMessageBox(s, null);
        }
        catch (Exception p)
        {
            e = true;
            callFailureMessageBox(p, null);
        }
        finally
        {
            // Sent or not, the message is done with: its attachments are released and the next
            // one starts without recipients or attachments.
            m_message.Attachments.Dispose();
            m_message.Dispose();
            m_message = new MailMessage();
        }
        return !e;
    }

    /// <summary>
    /// Passes null as the second argument, as the send failure handlers do.
    /// </summary>
    public void callFailureMessageBox(Exception e)
    {
        callFailureMessageBox(e, null);
    }

    /// <summary>
    /// For Bcc only the address string is used and displayName is ignored. To entries are inserted
    /// at the front, so the newest appears first. Only FormatException is reported here; a null or
    /// empty address throws from MailAddress and escapes to the caller.
    /// </summary>
    public void addMailAddressTo(string address, string displayName, bool bcc)
    {
        try
        {
            if (bcc)
            {
                m_message.Bcc.Add(address);
            }
            else
            {
                m_message.To.Insert(0, new MailAddress(address, displayName, Encoding.UTF8));
            }
        }
        catch (FormatException e)
        {
            callFailureMessageBox(e, address);
        }
    }

    public SmtpClient getSmtpClient()
    {
        return m_client;
    }

    public void setHost(string host)
    {
        m_client.Host = host;
    }

    public void setPort(int port)
    {
        m_client.Port = port;
    }

    /// <summary>
    /// The returned object is disposed and replaced by the next send, so callers should not keep it
    /// across sends.
    /// </summary>
    public MailMessage getMessage()
    {
        return m_message;
    }

    public void enableSSL()
    {
        m_client.EnableSsl = true;
    }

    public void disableSSL()
    {
        m_client.EnableSsl = false;
    }

    /// <summary>
    /// The credentials stay on the client for every later send until this is called again.
    /// </summary>
    public void setNetworkCredentials(string username, string password)
    {
        System.Net.NetworkCredential e = new System.Net.NetworkCredential(username, password);
        m_nc = e;
        m_client.Credentials = e;
    }
}
