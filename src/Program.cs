/*
 * Feeds command-line arguments to a Decoder: the first names the CommunicateWay member, and each
 * later one is decoded and printed only when IsComplete accepts it.
 */
using System;
using Decode;

namespace TestDecode
{
    class Program
    {
        static void Main(string[] args)
        {
            Decoder decoder = new Decoder();
            decoder.DecodeMethod = (CommunicateWay)Enum.Parse(typeof(CommunicateWay), args[0]);
            for (int i = 1; i < args.Length; i++)
            {
                if (decoder.IsComplete(args[i]))
                {
                    foreach (string result in decoder.Decode(args[i]))
                    {
                        Console.WriteLine(result);
                    }
                }
            }
            // Collected messages print last, after every decoded result.
            foreach (string msg in decoder.msgs)
            {
                Console.WriteLine(msg);
            }
        }
    }
}
