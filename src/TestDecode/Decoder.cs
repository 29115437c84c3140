/*
 * Reads a tab-separated result file, takes a card number from its header and turns each data row
 * into an "@@"-delimited string; IsComplete decides whether a file is ready to decode.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Utils;
using Decode;

namespace TestDecode
{
    public class Decoder : AbstractDecoder
    {
        /// <summary>
        /// The argument is opened as a file path, with encoding detected from any byte order mark.
        /// </summary>
        public override List<string> Decode(string data)
        {
            List<string> results = new List<string>();

            using (StreamReader sr = new StreamReader(data, true))
            {
                String input = sr.ReadToEnd();
                String[] lines = Regex.Split(input, System.Environment.NewLine, RegexOptions.IgnoreCase);

                // Spaces are removed before the text between "DataFile:" and ".qgd" is taken.
                string casenoLine = lines[0].Replace(" ", "");
                string cardNo = StrUtil.MidStrEx(casenoLine, "DataFile:", ".qgd");
                if (!cardNo.StartsWith("0"))
                {
                    cardNo = "0" + cardNo;
                }

                string testDate = "20" + cardNo.Substring(1, 6);
                // Data rows start at the fourth line and stop at the first blank line; each row
                // needs at least three tab-separated fields.
                for (int i = 3; i < lines.Length; i++)
                {
                    if (String.IsNullOrEmpty(lines[i]) || String.IsNullOrWhiteSpace(lines[i]))
                    {
                        break;
                    }
                    string[] infos = Regex.Split(lines[i], "\t", RegexOptions.IgnoreCase);
                    // Only these two names carry the first column, e.g. "5\tAcetylglycine-1\t0.8"
                    // with card 0123 gives "@@-0123@@Acetylglycine-1[5]@@0.8".
                    if("Acetylglycine-1".Equals(infos[1]) || "3-Methylglutaconic-2".Equals(infos[1]))
                    {
                         results.Add("@@-" + cardNo + "@@" + infos[1] + "[" + infos[0] + "]@@" + infos[2]);
                    }
                    else
                    {
                        results.Add("@@-" + cardNo + "@@" + infos[1]  + "@@" + infos[2]);
                    }
                }
                msgs.Add("共扫描到["+cardNo+"]结果["+results.Count+"]个");
            }
            return results;
        }

        public override bool IsComplete(string data)
        {
            // New-file mode is always complete; otherwise the result is the negation of
            // FileUtil.CheckFileHasRead.
            if (DecodeMethod == CommunicateWay.CW_New_File)
            {
                return true;
            }
            else
            {
                return !FileUtil.CheckFileHasRead(data);
            }
        }  
    }
}
