/*
 * Covers Emailer in two ways. One test sends a real message with an attachment to a local Python
 * debugging SMTP server and searches what it prints. The other swaps in CapturingWrapper so the
 * built MailMessage can be inspected with no network. WaitFor polls a condition, first for the
 * server port to open and then for the message to arrive.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TalraLio.Core;
using TalraLio.Core.Wrappers;
using TalraLio.Tests.Wcf;
using Xunit;

namespace TalraLio.Tests.Core;

public class EmailerTests
{
    /// <summary>
    /// Re-implementing IEmailWrapper.SendMail explicitly replaces the interface call, so the
    /// message is stored in Sent and nothing goes out.
    /// </summary>
    private class CapturingWrapper : EmailWrapper, IEmailWrapper
    {
        public MailMessage Sent;
        void IEmailWrapper.SendMail(SmtpSettings smtpSettings, MailMessage message) => Sent = message;
    }

    [Fact]
    public void MailIsDeliveredToALocalSmtpServer()
    {
        var port = Loopback.FreePort();

        // Python's standard-library debugging server prints each message it receives.
        var output = new StringBuilder();
        // -u keeps stdout unbuffered, so each printed line reaches OutputDataReceived promptly,
        // and -W ignore silences warnings.
        var server = new Process { StartInfo = new ProcessStartInfo("python3", "-u -W ignore -m smtpd -n -c DebuggingServer 127.0.0.1:" + port)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true } };
        // The handler runs on another thread, so the builder is locked both here and wherever it
        // is read.
        server.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
        server.Start();
        server.BeginOutputReadLine();
        var attachment = Path.GetTempFileName();
        try
        {
            // The server starts asynchronously; a successful TCP connect shows it is listening
            // before any mail is sent.
            WaitFor(() => { try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; } });
            File.WriteAllText(attachment, "attached text");

            var emailer = new Emailer();
            emailer.SetSmtpSettings(new SmtpSettings { Server = "127.0.0.1", Port = port });
            emailer.SetSender("sender@example.com");
            emailer.AddRecipient("one@example.com");
            emailer.Subject = "Test subject";
            emailer.MailBody = "plain body";
            emailer.HTMLMailBody = "<BODY><b>html body</b></BODY>";
            emailer.AddAttachedFilePath(attachment);
            emailer.SendMail();

            // The debugging server prints a closing marker after each message, so the output is
            // complete once the marker appears.
            WaitFor(() => { lock (output) return output.ToString().Contains("END MESSAGE"); });
            var received = output.ToString();
            Assert.Contains("Subject: Test subject", received);
            Assert.Contains("To: one@example.com", received);
            Assert.Contains("plain body", received);
            // The emailer wraps the HTML body, so the received part carries a closing HTML tag
            // after the given closing body tag.
            Assert.Contains("<b>html body</b></BODY></HTML>", received);
            Assert.Contains(Path.GetFileName(attachment), received);
        }
        finally
        {
            // The server is killed only if it is still running, then waited for so the process has
            // ended before the attachment is deleted.
            if (!server.HasExited) server.Kill();
            server.WaitForExit();
            File.Delete(attachment);
        }
    }

    [Fact]
    public void MalformedHtmlFallsBackToThePlainBody()
    {
        var wrapper = new CapturingWrapper();
        var emailer = new Emailer(wrapper) { MailBody = "plain", HTMLMailBody = "<b>unclosed" };
        emailer.AddRecipient("a@example.com");
        // Adding the same address twice leaves a single recipient.
        emailer.AddRecipient("a@example.com");
        emailer.SetAttachment(new MemoryStream(Encoding.UTF8.GetBytes("x")), "note.txt");
        // A path to a missing file is dropped, leaving only the stream attachment named note.txt.
        emailer.AddAttachedFilePath("/no/such/file");
        emailer.SendMail();

        Assert.Single(emailer.RecipientList);
        // The unclosed tag makes the emailer drop the HTML view and send only the plain body.
        Assert.Equal("plain", wrapper.Sent.Body);
        Assert.Empty(wrapper.Sent.AlternateViews);
        Assert.Equal("note.txt", Assert.Single(wrapper.Sent.Attachments).Name);
    }

    /// <summary>
    /// Tries up to 100 times, 100 ms apart, which is about ten seconds. The final assert runs the
    /// condition once more, so a timeout fails the test.
    /// </summary>
    private static void WaitFor(Func<bool> condition)
    {
        for (var i = 0; i < 100 && !condition(); i++)
        {
            Thread.Sleep(100);
        }
        Assert.True(condition());
    }
}
