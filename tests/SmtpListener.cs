/*
 * Test helper: a loopback SMTP listener on 127.0.0.1:25 (the port Mono's SmtpMail always uses)
 * speaking just enough SMTP to record each message's MAIL FROM, RCPT TO and DATA.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// Minimal SMTP server for tests: a background thread accepts one connection at a time, and each
/// DATA section becomes a Mail added under a lock that WaitFor waits on.
/// </summary>
public sealed class SmtpListener : IDisposable
{
    public sealed class Mail
    {
        /// <summary>
        /// Kept as sent, angle brackets included, for example "&lt;camera@localhost&gt;".
        /// </summary>
        public string From = "";
        public readonly List<string> To = new List<string>();
        public string Data = "";

        /// <summary>The value of a header line; an "=?utf-8?B?...?=" value is decoded.</summary>
        public string Header(string name)
        {
            foreach (string line in Data.Split('\n'))
            {
                if (!line.StartsWith(name + ": "))
                    continue;
                // Only the first line with that name counts, and null means none was found.
                string value = line.Substring(name.Length + 2);
                if (value.StartsWith("=?utf-8?B?") && value.EndsWith("?="))
                    value = Encoding.UTF8.GetString(Convert.FromBase64String(value.Substring(10, value.Length - 12)));
                return value;
            }
            return null;
        }
    }

    public readonly List<Mail> Mails = new List<Mail>();
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 25);

    public SmtpListener()
    {
        listener.Start();
        // A background thread, so it does not keep the test process alive.
        new Thread(Serve) { IsBackground = true }.Start();
    }

    /// <summary>Waits up to timeoutMs for count messages; returns them (fewer on timeout).</summary>
    public List<Mail> WaitFor(int count, int timeoutMs = 10000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
        lock (Mails)
        {
            // Monitor.Wait releases the lock while waiting. Talk's PulseAll wakes it, or it wakes
            // every 100 ms to check the deadline. The copy lets callers index the list without
            // holding the lock.
            while (Mails.Count < count && DateTime.Now < end)
                Monitor.Wait(Mails, 100);
            return new List<Mail>(Mails);
        }
    }

    void Serve()
    {
        try
        {
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    // A dropped connection ends only that session. Dispose makes the accept throw,
                    // which ends the loop.
                    try { Talk(client.GetStream()); } catch (IOException) { }
                }
            }
        }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
    }

    void Talk(NetworkStream stream)
    {
        StreamReader reader = new StreamReader(stream, Encoding.UTF8);
        // AutoFlush sends each reply before the next read, using SMTP's CRLF line ends.
        StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
        Mail mail = new Mail();
        writer.WriteLine("220 localhost");
        string line;
        while ((line = reader.ReadLine()) != null)
        {
            // Lines shorter than four characters are used whole as the verb.
            string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line;
            // Skips the 10 characters of "MAIL FROM:"; likewise, RCPT skips the 8 of "RCPT TO:".
            if (verb == "MAIL")
                mail.From = line.Substring(10).Trim();
            else if (verb == "RCPT")
                mail.To.Add(line.Substring(8).Trim());
            else if (verb == "QUIT")
            {
                writer.WriteLine("221 bye");
                return;
            }
            else if (verb == "DATA")
            {
                writer.WriteLine("354 go on");
                StringBuilder data = new StringBuilder();
                // Reads until a line holding only "."; the Mail is then stored and a fresh one
                // started, so one session can carry several messages.
                while ((line = reader.ReadLine()) != null && line != ".")
                    data.AppendLine(line);
                mail.Data = data.ToString();
                lock (Mails)
                {
                    Mails.Add(mail);
                    Monitor.PulseAll(Mails);
                }
                mail = new Mail();
            }
            // Every command other than QUIT, including HELO, EHLO and the end of DATA, gets this
            // reply.
            writer.WriteLine("250 ok");
        }
    }

    public void Dispose()
    {
        // Stopping closes the socket, which ends Serve.
        listener.Stop();
    }
}
