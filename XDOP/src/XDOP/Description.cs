/*
 * Parses a line-based description format in which each line holds leading spaces for depth, a
 * numeric index, a colon, an optional comment, an equals sign and a value. The static helpers read
 * the whole message line by line with a StringReader and parse every line into a DescriptionLine,
 * so a malformed line anywhere raises an error even outside the part being looked up. A wanted
 * line is found by a prefix match on the indented index string, such as "  3" matching "
 * 3:Name=x" but not "  31:...". Repeated blocks are told apart by noting where the index at the
 * key's depth stops increasing, and a count argument picks one block. Mismatches raise
 * XDOPAPIException with numeric codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using XDOP.General;

namespace XDOP
{
    /// <summary>
    /// Description types.
    /// </summary>
    [Serializable]
    public abstract class Description
    {
        /// <summary>
        /// A type of the description. Could be a DeviceDescription (RootDescription@http://schemas.upnp.org/upnp/1/0) or
        /// a ServiceDescription@http://www.auto-id.org/ns/local-Services/1.0.
        /// </summary>
        public enum DescriptionTypes
        {
            ///<value>A Root Device</value>
            RootDescription,
            ///<value>An ordinary device.</value>
            DeviceDescription,
            ///<value>A service description.</value>
            ServiceDescription
        }

        /// <summary>
        /// Gets the message the description was created from.
        /// </summary>
        public abstract string XDOPMessage { get; }

        /// <summary>
        /// A single line element.
        /// </summary>
        internal struct DescriptionLine
        {
            /// <summary>
            /// Line number (for exception context).
            /// </summary>
            public int LineNumber;
            /// <summary>
            /// Depth.
            /// </summary>
            public int Level;
            /// <summary>
            /// Index of the element.
            /// </summary>
            public int Index;
            /// <summary>
            /// Optional comment string.
            /// </summary>
            public string Comment;
            /// <summary>
            /// Could have no value, separated with '='.
            /// </summary>
            public string Value;

            /// <summary>
            /// Splits a raw line into Level, Index, Comment and Value; for example "  3:Name=Foo"
            /// gives Level 2, Index 3, Comment "Name" and Value "Foo".
            /// </summary>
            private void GetValues(string line)
            {
                // Depth is the number of leading space characters only, counted before Trim
                // removes them.
                Level = 0;
                int count = 0;
                for (; count < line.Length; count++)
                {
                    if (line[count] != ' ') break;
                    Level++;
                }

                line = line.Trim();
                count = 0;
                while (line[count] >= '0' && line[count] <= '9')
                {
                    count++;

                    // Throws when exactly one character follows the digits, so "12:" raises 1031
                    // because nothing can follow the colon.
                    if (line.Length == count + 1)
                        throw new XDOPAPIException(1031, line);
                }

                // A line that does not begin with a digit has no index and is rejected.
                if (count == 0)
                    throw new XDOPAPIException(1032, line);

                Index = int.Parse(line.Substring(0, count));

                int pos = line.IndexOf(":");
                if (pos < 0)
                    throw new XDOPAPIException(1033, line);

                int eqpos = line.IndexOf("=");
                if (eqpos < 0)
                    throw new XDOPAPIException(1034, line);

                // The comment is whatever lies between the first colon and the first equals sign,
                // so "3:=Foo" yields an empty comment, which the checks below accept.
                Comment = line.Substring(pos + 1, eqpos - pos - 1);

                // An equals sign at the end of the line gives an empty value rather than null.
                Value = (line.Length > eqpos + 1) ? line.Substring(eqpos + 1) : "";
            }

            /// <summary>
            /// Parses the line and checks it against the expected depth, index and comment,
            /// throwing 1035, 1036 or 1038 on the first mismatch; an empty comment passes the
            /// comment check.
            /// </summary>
            public DescriptionLine(string line, int expectedIndex, int expectedLevel, string expectedComment,
                                   bool commentOptional, int lineNumber)
            {
                // A struct constructor must assign every field before it may call an instance
                // method such as GetValues, hence these placeholder values.
                LineNumber = lineNumber;
                Index = -1;
                Level = -1;
                Value = null;
                Comment = null;

                GetValues(line);

                if (Level != expectedLevel)
                    throw new XDOPAPIException(1035, "Expected: "+expectedLevel+" but was "+Level+", line: " +
                                                                                            line);

                if (Index != expectedIndex)
                    throw new XDOPAPIException(1036, "Expected : " + expectedIndex + " but was " + Index + ", line: " +
                                                                                            line);
                if (Comment == null && !commentOptional)
                    throw new XDOPAPIException(1037,
                                               "line: " + line);

                if (Comment != null && !Comment.Equals("") && !Comment.Equals(expectedComment))
                    throw new XDOPAPIException(1038,
                                               "Expected : " + expectedComment + " but was " + Comment + ", line: " +
                                               line);
            }

            /// <summary>
            /// Parses without any expectations; the lookup helpers use it and do their own
            /// matching.
            /// </summary>
            public DescriptionLine(string line, int lineNumber)
            {
                LineNumber = lineNumber;
                Index = -1;
                Level = -1;
                Value = null;
                Comment = null;

                GetValues(line);
            }
        }
        /// <summary>
        /// Looks up the value in the first block, the same as passing a count of 1.
        /// </summary>
        internal static string GetLineValue(string message, string lineindex, string comment, bool optional)
        {
            return GetLineValue(message, lineindex, comment, optional, 1);
        }

        /// <summary>
        /// Returns the count-th line that starts with the level key, followed by all later lines
        /// indented at least as deep as the key. Collection stops at the first shallower line; for
        /// example, key "  2" collects from "  2:..." until a line with fewer than two leading
        /// spaces. Returns an empty string when there are not count matches.
        /// </summary>
        internal static string GetLevel(string message, string level, int count)
        {
            int detected = 0;
            int whitespaces = GetLeadingWhiteSpace(level);
            bool startappending = false;

            StringReader reader = new StringReader(message);
            string readLine;
            DescriptionLine descriptionLine;

            StringBuilder stringBuilder = new StringBuilder();
            while ((readLine = reader.ReadLine()) != null)
            {
                descriptionLine = new DescriptionLine(readLine, -1);
                // Unlike GetNode, the matching line itself is kept in the result because there is
                // no continue here.
                if (readLine.StartsWith(level + ":"))
                {
                    detected++;
                    if (detected == count) startappending = true;
                }


                if (descriptionLine.Level < whitespaces)
                {
                    if (startappending) return stringBuilder.ToString();
                }

                if (startappending)
                {
                    stringBuilder.Append(readLine + "\r\n");
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns the lines nested under a node key, excluding the key line itself, and stops at
        /// the first line that is not deeper than the key. A required node takes the count-th
        /// match; an optional one takes the match that falls in the count-th block.
        /// </summary>
        internal static string GetNode(string message, string node, string comment, bool optional, int count)
        {
            int detected = 0;
            int counted = 0;
            int lastIndex = 0;

            bool startappending = false;

            StringReader reader = new StringReader(message);
            string readLine;

            int whitespaces = GetLeadingWhiteSpace(node);

            DescriptionLine descriptionLine;

            StringBuilder stringBuilder = new StringBuilder();
            int lineNumber = 0;
            while ((readLine = reader.ReadLine()) != null)
            {
                lineNumber++;
                descriptionLine = new DescriptionLine(readLine, lineNumber);
                if (whitespaces == descriptionLine.Level)
                {
                    // A block starts whenever the index at the key's depth does not rise; since
                    // lastIndex starts at 0, the sequence 0,1,0,1 gives counted 1 and then 2,
                    // while a first block starting at index 1 does not raise counted.
                    if (descriptionLine.Index <= lastIndex) counted++;
                    lastIndex = descriptionLine.Index;
                }

                if (readLine.StartsWith(node + ":"))
                {
                    detected++;

                    // For an optional node, the match must lie in the selected block, so a node
                    // missing there is not taken from a later block.
                    if ((!optional && detected == count) || (optional && counted == count))
                    {
                        startappending = true;
                        if (descriptionLine.Comment != "" && !descriptionLine.Comment.Equals(comment))
                            throw new XDOPAPIException(1038,
                                                       "expected comment: " + comment + ", but was: " +
                                                       descriptionLine.Comment);
                        // Skips the shallower-line check below, which the key line itself would
                        // otherwise trip and end collection at once.
                        continue;
                    }
                }


                // Same as Level <= whitespaces: a sibling or a parent of the node ends the
                // section.
                if (descriptionLine.Level < whitespaces + 1)
                {
                    if (startappending) return stringBuilder.ToString();
                }

                if (startappending)
                {
                    stringBuilder.Append(readLine + "\r\n");
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Collects vendor extension lines, which use indices 100 to 199, from the count-th block
        /// at the given depth; lines at other depths are parsed and then ignored.
        /// </summary>
        internal static List<VendorExtensionDescription> GetVendorExtensions(string message, int leadingWhiteSpaces,
                                                                             int laststandardIndex, int count)
        {
            List<VendorExtensionDescription> result = new List<VendorExtensionDescription>();

            int detected = 0;
            StringReader reader = new StringReader(message);
            string readLine;
            int lastIndex = 0;
            while ((readLine = reader.ReadLine()) != null)
            {
                DescriptionLine descriptionLine = new DescriptionLine(readLine, -1);
                if (descriptionLine.Level == leadingWhiteSpaces)
                {
                    if (descriptionLine.Index <= lastIndex)
                        detected++;
                    lastIndex = descriptionLine.Index;
                    // Once the index resets after the selected block, the scan returns early
                    // without reading further.
                    if (detected > count) return result;
                    if (detected == count)
                    {
                        // Indices up to laststandardIndex are standard fields and are skipped;
                        // indices between laststandardIndex and 100, or 200 and above, raise 1039.
                        if (descriptionLine.Index >= 100 && descriptionLine.Index < 200)
                        {
                            result.Add(new VendorExtensionDescription(descriptionLine.Index, descriptionLine.Comment,
                                                                      descriptionLine.Value));
                        }
                        else if ((descriptionLine.Index > laststandardIndex && descriptionLine.Index < 100) ||
                                 descriptionLine.Index > 199)
                            throw new XDOPAPIException(1039, descriptionLine.Index.ToString());
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the run of leading digits as an index and raises 1032 when the trimmed line does
        /// not start with a digit.
        /// </summary>
        private static int GetSingleLineIndex(string line)
        {
            line = line.Trim();
            int count = 0;
            while (line[count] >= '0' && line[count] <= '9')
            {
                count++;

                if (line.Length == count + 1)
                    return int.Parse(line);
            }

            if (count == 0)
                throw new XDOPAPIException(1032, line);
            return int.Parse(line.Substring(0, count));
        }

        /// <summary>
        /// Counts leading space characters only, so a tab ends the count and an empty string gives
        /// 0.
        /// </summary>
        private static int GetLeadingWhiteSpace(string text)
        {
            int count = 0;
            for (int c = 0; c < text.Length; c++)
            {
                if (text[c] != ' ') break;
                count++;
            }
            return count;
        }

        /// <summary>
        /// Reports whether the key appears inside the count-th block, using the same block counting
        /// as GetNode. For a required key, the match must also be its count-th occurrence, which
        /// means the key appeared in every earlier block; otherwise 1040 is thrown.
        /// </summary>
        internal static bool IsLineAppearing(string message, string lineindex, bool optional, int count)
        {
            int detected = 0;
            int counted = 0;
            int lastIndex = 0;

            StringReader reader = new StringReader(message);
            string readLine;


            while ((readLine = reader.ReadLine()) != null)
            {
                DescriptionLine descriptionLine = new DescriptionLine(readLine, -1);

                // Blocks are counted at the depth implied by the key's own leading spaces.
                if (GetLeadingWhiteSpace(lineindex) == descriptionLine.Level)
                {
                    if (descriptionLine.Index <= lastIndex) counted++;
                    lastIndex = descriptionLine.Index;
                }

                if (readLine.StartsWith(lineindex + ":"))
                {
                    detected++;

                    if (counted == count)
                    {
                        if (!optional && detected != count)
                            throw new XDOPAPIException(1040);
                        return true;
                    }
                }
            }
            // Reached when the selected block has no such line, or when count exceeds the number
            // of blocks.
            return false;
        }

        /// <summary>
        /// Returns the value of the key's line inside the count-th block, checking the comment the
        /// same way the DescriptionLine constructor does.
        /// </summary>
        internal static string GetLineValue(string message, string lineindex, string comment, bool optional, int count)
        {
            int detected = 0;
            int counted = 0;
            int lastIndex = 0;
            
            StringReader reader = new StringReader(message);
            string readLine;
            DescriptionLine descriptionLine;
            // Starts at -1 so line numbers passed to DescriptionLine are zero-based here, while
            // GetNode counts from 1.
            int i = -1;
            
            while ((readLine = reader.ReadLine()) != null)
            {
                i++;
                descriptionLine = new DescriptionLine(readLine, i);

                if (GetLeadingWhiteSpace(lineindex) == descriptionLine.Level)
                {
                    if (descriptionLine.Index <= lastIndex) counted++;
                    lastIndex = descriptionLine.Index;
                }

                if (readLine.StartsWith(lineindex + ":"))
                {
                    detected++;

                    if (counted == count)
                    {
                        if (!optional && detected != count)
                            throw new XDOPAPIException(1040);
                        // An empty comment in the message always passes; a non-empty one must
                        // equal the expected comment exactly.
                        if (!descriptionLine.Comment.Equals("") && !comment.Equals(descriptionLine.Comment))
                            throw new XDOPAPIException(1038,
                                                       "expected: " + comment + ", but was: " + descriptionLine.Comment);
                        return descriptionLine.Value;
                    }
                }
            }
            // A missing optional line gives null; a missing required line raises 1041 with the key
            // and the whole message.
            if (optional) return null;
            throw new XDOPAPIException(1041, lineindex + ", " + message);
        }
    }
}
