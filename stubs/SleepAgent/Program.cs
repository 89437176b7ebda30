// Stand-in for the sleep agent, the service that runs on each client computer and that the
// program's PowerMonitor talks to. The real agent cannot be had here, so this console program
// answers the same plain-text protocol (written down at the top of
// src/App/Configuration/PowerMonitor.cs) from the state kept in AgentState.
//
//   mono SleepAgent.exe [port] [wake delay in seconds]      (defaults: 57170, 5)
//
// It listens on 127.0.0.1 only and serves one request per connection.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SleepAgent
{
    /// <summary>
    /// Accepts connections and turns each request line into a call on the agent's state.
    /// </summary>
    static class Program
    {
        static AgentState agent;

        static int Main(string[] args)
        {
            int port = 57170;
            double wakeSeconds = 5;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
                return Usage();
            if (args.Length > 1 && !double.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out wakeSeconds))
                return Usage();

            agent = new AgentState(TimeSpan.FromSeconds(wakeSeconds));
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SleepAgent listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        static int Usage()
        {
            Console.Error.WriteLine("usage: SleepAgent.exe [port] [wake delay in seconds]");
            return 2;
        }

        static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                using (StreamReader reader = new StreamReader(stream, new UTF8Encoding(false)))
                using (StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)))
                {
                    stream.ReadTimeout = 10000;
                    writer.NewLine = "\n";
                    string request = reader.ReadLine();
                    if (request == null)
                        return;
                    foreach (string line in Answer(request, reader))
                        writer.WriteLine(line);
                    writer.WriteLine(".");
                    writer.Flush();
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
        }

        static List<string> Answer(string request, StreamReader reader)
        {
            int space = request.IndexOf(' ');
            string verb = space < 0 ? request : request.Substring(0, space);
            string argument = space < 0 ? string.Empty : request.Substring(space + 1);
            List<string> reply = new List<string>();
            switch (verb)
            {
                case "Status": reply.Add("Acknowledged"); reply.AddRange(agent.Status()); break;
                case "SystemInfo": reply.Add("Acknowledged"); reply.AddRange(agent.SystemInfo()); break;
                case "History": reply.Add("Acknowledged"); reply.AddRange(agent.History()); break;
                case "Policies": reply.Add("Acknowledged"); reply.AddRange(agent.Policies()); break;
                case "SleepSchedules": reply.Add("Acknowledged"); reply.AddRange(agent.SleepLists()); break;
                case "WakeSchedules": reply.Add("Acknowledged"); reply.AddRange(agent.WakeList()); break;
                case "Sleep": reply.Add(Result(agent.Suspend(false))); break;
                case "Hibernate": reply.Add(Result(agent.Suspend(true))); break;
                case "ResumeSchedules": reply.Add(Result(agent.Resume())); break;
                case "Sound": reply.Add(Result(agent.Sound())); break;
                case "StayAwake":
                    int seconds;
                    bool paused = int.TryParse(argument, NumberStyles.Integer, CultureInfo.InvariantCulture, out seconds)
                        && agent.Pause(TimeSpan.FromSeconds(seconds));
                    reply.Add(Result(paused));
                    break;
                case "Policy":
                    string[] parts = argument.Split(new char[] { ' ' }, 3);
                    int minutes;
                    bool started = parts.Length == 3 && int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out minutes)
                        && agent.StartPolicy(parts[0], TimeSpan.FromMinutes(minutes), parts[2]);
                    reply.Add(Result(started));
                    break;
                case "UpdateSleepSchedules":
                case "UpdateWakeSchedules":
                    reply.Add(Update(verb, argument, reader));
                    break;
                default: reply.Add("Unknown"); break;
            }
            return reply;
        }

        static string Result(bool ok)
        {
            return ok ? "Acknowledged" : "Rejected";
        }

        // Items are stored as they arrive (still escaped): the agent does not read them.
        static string Update(string verb, string argument, StreamReader reader)
        {
            List<string> schedules = new List<string>();
            List<string> plans = new List<string>();
            string line;
            while ((line = reader.ReadLine()) != null && line != ".")
            {
                if (line.StartsWith("S ") || line.StartsWith("W "))
                    schedules.Add(line.Substring(2));
                else if (line.StartsWith("P "))
                    plans.Add(line.Substring(2));
            }
            DateTime basedOn;
            if (line == null || !AgentState.TryParse(argument, out basedOn))
                return "Rejected";
            DateTime stamp;
            bool taken = verb == "UpdateSleepSchedules"
                ? agent.UpdateSleepLists(basedOn, schedules, plans, out stamp)
                : agent.UpdateWakeList(basedOn, schedules, out stamp);
            return Result(taken) + " " + AgentState.Format(stamp);
        }
    }
}
