/*
 * Resolves a host to one address, pings it a set number of times and publishes the outcome as step
 * outputs. Run first resets the outputs, so a run that fails at name resolution keeps the reset
 * values apart from PingHostError. It then sends the attempts one after another with the options
 * read by ReadProperties and averages the round trip times of successful replies.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Pings a host (Hostname) Attempts times with the step's timeout, time to live, buffer size and
    /// don't-fragment flag, and writes RoundTripTime (average of the answers, in ms),
    /// PingResultStatus (status of the last reply), PingAnswer and PingHostError.
    /// </summary>
    public class PingTask : SystemBaseTask
    {
        public const string WRAPPER_ID = "d84dd94b-0705-4d3a-bc99-ae334c045c3b";

        private string hostname;
        private int timeout;
        private int attempts;
        private int timeToLive;
        private int bufferSize;
        private bool dontFragment;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            // Each setting is converted here, so a non-numeric Timeout or Attempts throws while
            // the properties are read.
            hostname = ResolveProperty("Hostname", true).Trim();
            timeout = Convert.ToInt32(ResolveProperty("Timeout", true));
            attempts = Convert.ToInt32(ResolveProperty("Attempts", true));
            timeToLive = Convert.ToInt32(ResolveProperty("TimeToLive", true));
            bufferSize = Convert.ToInt32(ResolveProperty("BufferSize", true));
            dontFragment = Convert.ToBoolean(ResolveProperty("DontFragment", true));
        }

        /// <summary>
        /// Puts the output properties back to their values before a run.
        /// </summary>
        public void ClearExecutionValues()
        {
            SetOutput("RoundTripTime", "0", PaseoCustomType.Numeric);
            SetOutput("PingResultStatus", string.Empty, PaseoCustomType.Text);
            SetOutput("PingAnswer", bool.FalseString.ToLower(), PaseoCustomType.Boolean);
            SetOutput("PingHostError", bool.FalseString.ToLower(), PaseoCustomType.Boolean);
        }

        protected override bool Run()
        {
            ClearExecutionValues();

            IPAddress address;
            try
            {
                // An unknown host, or a lookup with no address, throws; both end here with
                // PingHostError true and a failed step.
                address = GetAddress(hostname);
            }
            catch (Exception ex)
            {
                SetOutput("PingHostError", bool.TrueString.ToLower(), PaseoCustomType.Boolean);
                Fail(string.Format("Host '{0}' cannot be resolved: {1}", hostname, ex.Message));
                return false;
            }
            // The resolved address is stored in IpAddress before any ping is sent.
            PublicProperties.UpdatePropertyValue(this.Properties, "IpAddress", address.ToString());

            long totalTime = 0;
            int answers = 0;
            IPStatus lastStatus = IPStatus.Unknown;
            using (Ping ping = new Ping())
            {
                PingOptions options = new PingOptions(timeToLive, dontFragment);
                // The payload is bufferSize zero bytes, reused for every attempt.
                byte[] buffer = new byte[bufferSize];
                // With Attempts 0 nothing is sent: the status stays Unknown, RoundTripTime is 0
                // and PingAnswer is false.
                for (int i = 0; i < attempts; i++)
                {
                    PingReply reply = ping.Send(address, timeout, buffer, options);
                    // Overwritten on each reply, so PingResultStatus is the last attempt's status
                    // even if earlier ones succeeded.
                    lastStatus = reply.Status;
                    AddDebugInformation(string.Format("Reply from {0}: {1}, time = {2} ms", address, reply.Status, reply.RoundtripTime));
                    if (reply.Status == IPStatus.Success)
                    {
                        answers++;
                        totalTime += reply.RoundtripTime;
                    }
                }
            }

            // Integer average over successful replies only, e.g. 10 and 13 ms give 23 / 2 = 11;
            // failed attempts don't lower it.
            SetOutput("RoundTripTime", (answers > 0 ? totalTime / answers : 0).ToString(), PaseoCustomType.Numeric);
            SetOutput("PingResultStatus", lastStatus.ToString(), PaseoCustomType.Text);
            SetOutput("PingAnswer", (answers > 0).ToString().ToLower(), PaseoCustomType.Boolean);
            AddInformation(string.Format("{0} ({1}): {2} answer(s) to {3} attempt(s).", hostname, address, answers, attempts));
            // The step succeeds even when no reply came; PingAnswer false marks that case.
            return true;
        }

        /// <summary>
        /// The host's address: the text itself when it is one, else its first IPv4 address from
        /// the name resolution (the first one of any family when it has none).
        /// </summary>
        private static IPAddress GetAddress(string host)
        {
            IPAddress address;
            // An address literal is used as is, without a lookup.
            if (IPAddress.TryParse(host, out address))
                return address;

            IPAddress[] addresses = Dns.GetHostAddresses(host);
            // IPv4 is preferred: for the results [IPv6, IPv4] the IPv4 address is returned.
            foreach (IPAddress a in addresses)
            {
                if (a.AddressFamily == AddressFamily.InterNetwork)
                    return a;
            }
            // An empty lookup result throws, which Run reports as a host error.
            if (addresses.Length == 0)
                throw new ArgumentException("no address");
            return addresses[0];
        }
    }
}
