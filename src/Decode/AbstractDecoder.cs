/*
 * Defines the decoder contract: callers check IsComplete before Decode, choose behavior through
 * DecodeMethod, and read accumulated msgs afterwards.
 */
using System.Collections.Generic;

namespace Decode
{
    public enum CommunicateWay
    {
        CW_New_File,
        CW_Scan_File
    }

    public abstract class AbstractDecoder
    {
        public CommunicateWay DecodeMethod { get; set; }

        public List<string> msgs = new List<string>();

        public abstract List<string> Decode(string data);

        public abstract bool IsComplete(string data);
    }
}
