// Stand-in DX cluster node for the ARC client: a telnet-style node that broadcasts spots, announcements, WX and WWV.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

class Program
{
    class Session
    {
        public StreamWriter Writer;
        public string Call;
    }

    const RegexOptions Opts = RegexOptions.IgnoreCase;
    static readonly Regex Dx = new Regex(@"^DX\s+(\d+(?:\.\d+)?)\s+(\S+)\s*(.*)$", Opts);
    static readonly Regex Announce = new Regex(@"^ANNOUNCE\s+(.+)$", Opts);
    static readonly Regex Wx = new Regex(@"^WX\s+(.+)$", Opts);
    static readonly Regex Wwv = new Regex(@"^WWV\s+SFI=(\d+)\s+A=(\d+)\s+K=(\d+)\s*(.*)$", Opts);
    static readonly List<Session> sessions = new List<Session>();

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 7300;
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("ClusterNode listening on " + listener.LocalEndpoint);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        var session = new Session();
        try
        {
            NetworkStream stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.ASCII);
            session.Writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true };
            string call;
            do
            {
                session.Writer.Write("login: ");
                call = reader.ReadLine()?.Trim().ToUpperInvariant();
                if (call == null)
                    return;
            } while (call.Length == 0);
            session.Call = call;
            lock (sessions)
                sessions.Add(session);
            Send(session, "\r\nHello " + call + ", this is the ClusterNode stand-in.");

            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                if (line.Equals("BYE", StringComparison.OrdinalIgnoreCase))
                    break;
                string message = Format(call, line);
                if (message == null)
                    Send(session, "Error: unknown command " + line);
                else
                    Broadcast(message);
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        finally
        {
            lock (sessions)
                sessions.Remove(session);
            client.Close();
        }
    }

    static string Format(string user, string line)
    {
        DateTime now = DateTime.UtcNow;
        Match m;
        if ((m = Dx.Match(line)).Success)
            return $"DX de {user}:  {m.Groups[1].Value}  {m.Groups[2].Value.ToUpperInvariant()}  {m.Groups[3].Value}  {now:HHmm}Z";
        if ((m = Announce.Match(line)).Success)
            return $"To ALL de {user}: {m.Groups[1].Value}";
        if ((m = Wx.Match(line)).Success)
            return $"WX de {user}: {m.Groups[1].Value}";
        if ((m = Wwv.Match(line)).Success)
            return $"WWV de {user} {now:HH}Z:  SFI={m.Groups[1].Value}, A={m.Groups[2].Value}, K={m.Groups[3].Value}, {m.Groups[4].Value}";
        // Any other line returns null and gets an unknown-command error here. Real DX cluster node
        // software also answers many other commands, such as SH/DX for recent spots.
        return null;
    }

    static void Broadcast(string message)
    {
        Session[] all;
        lock (sessions)
            all = sessions.ToArray();
        foreach (Session s in all)
            Send(s, message);
    }

    static void Send(Session session, string message)
    {
        try
        {
            lock (session)
                session.Writer.Write(message + "\r\n");
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
    }
}
