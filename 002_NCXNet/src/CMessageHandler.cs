/*
 * Sends mail through one SmtpClient and one pending MailMessage. Host, port, SSL, credentials,
 * sender and a main recipient are kept on the instance, while addMailAddressTo and the attachment
 * overload add only to the pending message. Every sendMessage overload ends in
 * sendMessage(subject, body). That overload fills the message and sends it. On failure it reports
 * through callFailureMessageBox and returns false. Whatever the result, it then replaces the
 * message.
 */
using System.Net.Mail;
using System.Windows.Forms;
using System.Net;
using System;
using System.Text;

internal partial class CMessageHandler
{
	private SmtpClient m_client;

	private MailAddress m_from;

	private MailAddress m_to;

	private MailMessage m_message;

	private NetworkCredential m_nc;

	private MailAddressCollection m_mailAddressCollection;

	/// <summary>
	/// The port is used as given. SSL starts off here and in every constructor, so enableSSL must
	/// be called for servers that need it.
	/// </summary>
	public CMessageHandler(string host, int port)
	{
		m_client = new SmtpClient(host, port);
		m_client.EnableSsl = false;
		m_message = new MailMessage();
	}

	public CMessageHandler(string host)
	{
		m_client = new SmtpClient(host);
		m_client.Port = 25;
		m_client.EnableSsl = false;
		m_message = new MailMessage();
	}

	/// <summary>
	/// No host is given here, so setHost has to provide one before a send.
	/// </summary>
	public CMessageHandler()
	{
		m_client = new SmtpClient();
		m_client.Port = 25;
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

	/// <summary>
	/// MailAddress rejects a null or empty address with ArgumentException, which is rethrown here,
	/// and a malformed one with FormatException, which is not caught. In both cases m_from keeps
	/// its previous value.
	/// </summary>
	public void setMailAddressFrom(string address)
	{
		try
		{
			m_from = new MailAddress(address);
		}
		catch (ArgumentException ex)
		{
			throw ex;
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

	/// <summary>
	/// m_to is kept after each send, so it is added again to every later message until it is
	/// replaced.
	/// </summary>
	public void setMailAddressTo(string address)
	{
		m_to = new MailAddress(address);
	}

	/// <summary>
	/// The recipient is added to any recipients that are already present. The sender becomes
	/// m_from, which the overload below puts on the message.
	/// </summary>
	public bool sendMessage(string from, string to, string subject, string body)
	{
		// These lines run before any try, so a malformed from or to address throws to the caller
		// instead of returning false.
		m_from = new MailAddress(from);
		m_message.To.Add(to);
		return sendMessage(subject, body);
	}

	public bool sendMessage(string subject, string body, string[] attachments)
	{
		// Each Attachment opens its file at this point. If one fails, the exception escapes, and
		// the attachments already added stay on the pending message for the next send.
		for (int i = 0; i < attachments.Length; i++)
		{
			m_message.Attachments.Add(new Attachment(attachments[i]));
		}
		return sendMessage(subject, body);
	}

	public bool sendMessage(string subject, string body)
	{
		m_message.BodyEncoding = Encoding.UTF8;
		m_message.SubjectEncoding = Encoding.UTF8;
		m_message.Subject = subject;
		m_message.Body = body;
		try
		{
			// The From address is taken from m_from, so a setMailAddressFrom overload must have
			// been called first. The recipient set with setMailAddressTo joins the others.
			m_message.From = m_from;
			if (m_to != null)
			{
				m_message.To.Add(m_to);
			}
			m_client.Send(m_message);
			return true;
		}
		catch (ArgumentNullException ex)
		{
			callFailureMessageBox(ex);
		}
		catch (ArgumentOutOfRangeException ex)
		{
			callFailureMessageBox(ex);
		}
		catch (SmtpException ex)
		{
			callFailureMessageBox(ex);
		}
		catch (Exception ex)
		{
			callFailureMessageBox(ex);
		}
		finally
		{
			// Sent or not, the message is done with: its attachments are released and the next
			// one starts without recipients or attachments.
			m_message.Attachments.Dispose();
			m_message.Dispose();
			m_message = new MailMessage();
		}
		return false;
	}

	public void callFailureMessageBox(Exception e)
	{
		callFailureMessageBox(e, null);
	}

	/// <summary>
	/// To entries are inserted at index 0, ahead of existing recipients, with a UTF-8 display name,
	/// while Bcc takes the bare address. Only FormatException is reported here; other exceptions
	/// propagate.
	/// </summary>
	public void addMailAddressTo(string address, string displayName, bool bcc)
	{
		try
		{
			if (!bcc)
			{
				m_message.To.Insert(0, new MailAddress(address, displayName, Encoding.UTF8));
			}
			else
			{
				m_message.Bcc.Add(address);
			}
		}
		catch (FormatException ex)
		{
			callFailureMessageBox(ex, address);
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
	/// The next send attempt disposes and replaces this object, so a reference kept from here then
	/// points at a discarded message.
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

	public void setNetworkCredentials(string username, string password)
	{
		m_nc = new NetworkCredential(username, password);
		m_client.Credentials = m_nc;
	}
}
