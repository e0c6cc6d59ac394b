// Stand-in for the SMS gateway: the SMS provider's web service that the program's sender
// (EasyGameClub.SMS) hands each message to. The provider can't be had here, so nothing leaves the
// machine: the gateway takes each message and keeps it in Sent, where a test or a try can read
// what was sent, to which number, in what order.
using System;
using System.Collections.Generic;

namespace SmsGateway
{
    public class SentMessage
    {
        public long ID;
        public string Number;
        public string Text;
        public DateTime Time;
    }

    public static class Gateway
    {
        /// <summary>
        /// The messages taken, oldest first.
        /// </summary>
        public static readonly List<SentMessage> Sent = new List<SentMessage>();

        /// <summary>
        /// Takes one message and returns its number at the gateway.
        /// </summary>
        public static long Send(string number, string text)
        {
            lock (Sent)
            {
                Sent.Add(new SentMessage { ID = Sent.Count + 1, Number = number, Text = text, Time = DateTime.Now });
                return Sent.Count;
            }
        }
    }
}
