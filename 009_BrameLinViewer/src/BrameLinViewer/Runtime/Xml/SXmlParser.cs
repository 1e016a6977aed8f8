/*
 * Re-indents an XML string by scanning it tag by tag with string searches and regexes, without
 * building a tree. Parse walks from each '<' to the next '>', and indexOfWhiteSpaceSeparator
 * normalizes the whitespace in that tag. Parse then writes any text before the tag through
 * InsertText and the tag itself through InserLine, indented with tabs by a depth kept in tagCount,
 * and collects each distinct element name. STagParsingResult carries one tag's raw position and
 * length with its normalized text; SXmlParserResult carries the output, the name list and a
 * success flag. Any exception inside Parse leaves the failed result, with null text and a null
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BrameLinViewer.Runtime.Xml
{
    /// <summary>
    /// For a tag that could not be read, the indices are -1, TagText is null and Success is false.
    /// </summary>
    class STagParsingResult
    {
        private readonly int startingIndex;
        private readonly int length;
        private readonly string tagText;
        private readonly bool success;

        public STagParsingResult(int StartingIndex, int Length, string TagText, bool Success)
        {
            this.startingIndex = StartingIndex;
            this.length = Length;
            this.tagText = TagText;
            this.success = Success;
        }

        public int StartingIndex { get { return this.startingIndex; } }

        public int Length { get { return this.length; } }

        public string TagText { get { return this.tagText; } }

        public bool Success { get { return this.success; } }
    }

    class SXmlParser
    {
        /// <summary>
        /// Example: "&lt;a&gt;&lt;b&gt;x&lt;/b&gt;&lt;/a&gt;" yields "&lt;a&gt;", "\n\t&lt;b&gt;",
        /// "\n\t\tx", "\n\t&lt;/b&gt;", "\n&lt;/a&gt;" and TagList [a, b]. Input with no '&lt;'
        /// also returns the failed result.
        /// </summary>
        internal SXmlParserResult Parse(string text)
        {
            SXmlParserResult result = new SXmlParserResult(null, null, false);
            try
            {
                StringBuilder sb = new StringBuilder();

                int startingTagIndex = -1;
                // Depth of the innermost open element: -1 before the root and 0 inside it. Text is
                // written one tab deeper than this value.
                int tagCount = -1;
                // End of the last tag consumed. It is -1 until the first tag, so text before the
                // first tag is dropped.
                int previousEndedTagIndex = -1;

                // Set false only when the input has no '<'; it becomes Success and decides whether
                // the built text is returned.
                bool isNull = true;

                Stack<string> tagStack = new Stack<string>();
                IList<string> tagList = new List<string>();

                startingTagIndex = text.IndexOf('<');
                if (startingTagIndex == -1) { isNull = false; }

                while (startingTagIndex >= 0)
                {
                    STagParsingResult indexOfWhiteSpaceSeparatorResult = this.indexOfWhiteSpaceSeparator(text, startingTagIndex);
                    if (indexOfWhiteSpaceSeparatorResult == null) { isNull = false; break; }

                    // A tag with no later '>', a two-character tag, or one with a space right
                    // after '<' arrives with TagText null, so this call throws and Parse returns
                    // the failed result. The declaration is checked before the general "<?" case
                    // so that it gets its own line.
                    if (indexOfWhiteSpaceSeparatorResult.TagText.StartsWith("<?xml"))
                    {
                        string xmlTag = indexOfWhiteSpaceSeparatorResult.TagText;
                        xmlTag = Regex.Replace(xmlTag, @"\s+", " ").Trim();
                        this.InserLine(sb, xmlTag, 0);

                        previousEndedTagIndex = indexOfWhiteSpaceSeparatorResult.StartingIndex + indexOfWhiteSpaceSeparatorResult.Length;
                        startingTagIndex = text.IndexOf('<', previousEndedTagIndex);
                        continue;
                    }

                    // Self-closing, "<!" and other "<?" tags are written one level below the
                    // current element and change neither the depth nor the name list. A tag ends
                    // at the first '>', so a '>' inside a comment or an attribute value cuts it
                    // short.
                    if (indexOfWhiteSpaceSeparatorResult.TagText.EndsWith("/>") ||
                        indexOfWhiteSpaceSeparatorResult.TagText.StartsWith("<!") ||
                        indexOfWhiteSpaceSeparatorResult.TagText.StartsWith("<?"))
                    {
                        InsertText(sb, GetTextContent(text, previousEndedTagIndex, indexOfWhiteSpaceSeparatorResult.StartingIndex), tagCount);
                        this.InserLine(sb, indexOfWhiteSpaceSeparatorResult.TagText, tagCount + 1);

                        previousEndedTagIndex = indexOfWhiteSpaceSeparatorResult.StartingIndex + indexOfWhiteSpaceSeparatorResult.Length;
                        startingTagIndex = text.IndexOf('<', previousEndedTagIndex);
                        continue;
                    }

                    string TextContent = GetTextContent(text, previousEndedTagIndex, indexOfWhiteSpaceSeparatorResult.StartingIndex);
                    InsertText(sb, TextContent, tagCount);

                    previousEndedTagIndex = indexOfWhiteSpaceSeparatorResult.StartingIndex + indexOfWhiteSpaceSeparatorResult.Length;

                    string parameter = this.ExtractTagParameter(indexOfWhiteSpaceSeparatorResult.TagText);
                    // Name taken from the reduced tag: "</b>" and "<b x='1'>" (reduced to "<b>")
                    // both give "b".
                    string actualTag = parameter.StartsWith("</") ? parameter.Substring(2, parameter.Length - 3) :
                                                                     parameter.Substring(1, parameter.Length - 2);
                    if (!tagList.Contains(actualTag))
                    {
                        tagList.Add(actualTag);
                    }

                    int level = tagCount;
                    // A closing tag is written at the depth of the element it closes, and its name
                    // is not matched against the stack. A closing tag with nothing open makes Pop
                    // throw, so Parse returns the failed result.
                    if (parameter.StartsWith("</"))
                    {
                        tagStack.Pop();
                        tagCount--;
                    }
                    else
                    {
                        tagStack.Push(parameter);
                        tagCount++;
                        level = tagCount;
                    }

                    this.InserLine(sb, indexOfWhiteSpaceSeparatorResult.TagText, level);

                    startingTagIndex = text.IndexOf('<', previousEndedTagIndex);
                }
                
                if (isNull)
                {
                    result = new SXmlParserResult(sb.ToString(), tagList, isNull);
                }
            }
            catch (Exception)
            {
                // Nemali by nastat, ale sait sa pri zatekavom volani iba dostavat odkazy na xml dokumenty, takze nemame co riesit
            }            

            return result;
        }

        /// <summary>
        /// Takes the text from startingIndex to the first '&gt;', collapses whitespace runs,
        /// removes the spaces on both sides of each '=' (inside quoted values too: "a = b" becomes
        /// "a=b") and drops spaces before the final '&gt;'. So "&lt;a  x = '1' &gt;" becomes "&lt;a
        /// x='1'&gt;". Length stays the raw length, so the caller resumes after the original
        /// '&gt;'.
        /// </summary>
        private STagParsingResult indexOfWhiteSpaceSeparator(string text, int startingIndex)
        {
            STagParsingResult result = new STagParsingResult(-1, -1, null, false);
            int order = text.IndexOf('>', startingIndex);
            if (order >= 0)
            {
                string tagText = text.Substring(startingIndex, order - startingIndex + 1);
                tagText = Regex.Replace(tagText, @"\s+", " ");
                if (tagText.Length > 2 && tagText[1] != ' ')
                {
                    Match match = Regex.Match(tagText, @".(?==)");
                    int diff = 0;
                    // Match indices refer to the string before any removal, so diff shifts each
                    // later index by the number of spaces already removed.
                    while (match.Success)
                    {
                        if (match.Value == " ")
                        {
                            tagText = tagText.Remove(match.Index - diff, match.Length);
                            diff++;
                        }

                        match = match.NextMatch();
                    }

                    match = Regex.Match(tagText, @"\=([^.])");
                    diff = 0;
                    while (match.Success)
                    {
                        if (match.Groups[1].Value == " ")
                        {
                            tagText = tagText.Remove(match.Groups[1].Index - diff, match.Groups[1].Length);
                            diff++;
                        }

                        match = match.NextMatch();
                    }

                    diff = 0;
                    // Counts the spaces just before the closing '>'; the "/" of "<br />" stops the
                    // count, so that space is kept.
                    for (int i = tagText.Length - 2; i >= 0; i--)
                    {
                        if (tagText[i] != ' ') { break; }
                        diff++;
                    }
                    tagText = tagText.Remove(tagText.Length - diff - 1, diff);

                    result = new STagParsingResult(startingIndex, order - startingIndex + 1, tagText, true);
                }
            }

            return result;
        }
        /// <summary>
        /// Returns null when either index is -1 or they are out of order. Otherwise it returns the
        /// slice with whitespace collapsed and trimmed, so whitespace-only text becomes empty.
        /// </summary>
        private static string GetTextContent(string text, int index, int endingIndex)
        {
            string result = null;

            if (index > -1 && endingIndex > -1 && endingIndex >= index)
            {
                result = text.Substring(index, endingIndex - index);
                result = Regex.Replace(result, @"\s+", " ").Trim();
            }

            return result;
        }

        /// <summary>
        /// Cuts the tag at its first space and closes it with '&gt;': "&lt;a x='1'&gt;" gives
        /// "&lt;a&gt;". Anything not wrapped in '&lt;' and '&gt;' gives null.
        /// </summary>
        private string ExtractTagParameter(string tagText)
        {
            string result = null;

            if (tagText.StartsWith("<") && tagText.EndsWith(">"))
            {
                int indexOfWSeparator = tagText.IndexOf(' ');
                if (indexOfWSeparator >= 0)
                {
                    result = tagText.Substring(0, indexOfWSeparator) + ">";
                }
                else
                {
                    result = tagText;
                }
            }

            return result;
        }

        /// <summary>
        /// Writes text on a new line, one tab deeper than level; null or empty text writes nothing.
        /// </summary>
        private static void InsertText(StringBuilder Sb, string TextContent, int level)
        {
            if (!string.IsNullOrEmpty(TextContent))
            {
                string indent = GenerateIndent(level + 1);
                Sb.Append(Environment.NewLine);
                Sb.Append(indent);
                Sb.Append(TextContent);
            }
        }

        /// <summary>
        /// Tags at depth 0, other than closing ones, get no line break, so a comment or
        /// self-closing tag before the root shares a line with the root's opening tag.
        /// </summary>
        private void InserLine(StringBuilder Sb, string TagText, int level)
        {
            if (TagText.StartsWith("<?xml"))
            {
                Sb.Append(TagText);
                Sb.Append(Environment.NewLine);
                Sb.Append(Environment.NewLine);

                return;
            }

            string indent = GenerateIndent(level);

            //Rule 2: vnoreny tag musi byt na novom riadku //
            if (level != 0)
            {
                Sb.Append(Environment.NewLine);
            }
            else
            {
                //Rule 3: koncovy korenovy tag musi byt na novom riadku //
                if (TagText.StartsWith("</"))
                {
                    Sb.Append(Environment.NewLine);
                }
            }

            Sb.Append(indent);
            Sb.Append(TagText);
        }

        /// <summary>
        /// Level 0 or less gives an empty string.
        /// </summary>
        private static string GenerateIndent(int level)
        {
            string indent = string.Empty;
            for (int i = 0; i < level; i++)
            {
                indent += "\t";
            }

            return indent;
        }

        /// <summary>
        /// Returns the text between '&lt;' and the first space, or the first '&gt;' when there is
        /// no space, without a leading '/'. So "&lt;/b&gt;" gives "b" and "&lt;?xml
        /// version='1.0'?&gt;" gives "?xml"; a tag without '&lt;', or with neither a space nor a
        /// '&gt;', gives null.
        /// </summary>
        internal string ExtractElementName(string TagText)
        {
            string result = null;

            if (TagText.StartsWith("<"))
            {
                int order = TagText.IndexOf(' ');
                if (order == -1)
                {
                    order = TagText.IndexOf('>');
                }
                if (order != -1)
                {
                    result = TagText.Substring(1, order - 1);
                    if (result.StartsWith("/"))
                    {
                        result = result.Substring(1, result.Length - 1);
                    }
                }                
            }

            return result;
        }
    }

    /// <summary>
    /// Success is true only when Parse finished its loop over input containing a '&lt;'; Xml and
    /// TagList are then set, and otherwise both are null.
    /// </summary>
    public class SXmlParserResult
    {
        private readonly string xml;
        private readonly IList<string> tagList;
        private readonly bool success;

        public SXmlParserResult(string xml, IList<string> tagList, bool success)
        {
            this.xml = xml;
            this.tagList = tagList;
            this.success = success;
        }

        public string Xml { get { return this.xml; } }

        public IList<string> TagList { get { return this.tagList; } }

        public bool Success { get { return this.success; } }
    }
}
