/*
 * Walks the CHDU block by block from a start position up to the used-block count and regroups
 * consecutive blocks into messages. Each message that begins with a start block and passes the
 * filter goes to one of three sinks: a BrameLinFilePort image, a text writer or an XML writer.
 * ExportCHDU owns the loop and the sink's lifetime, and ExportMessage routes one message to
 * whichever sink is non-null. WriteTextPart and WriteXmlPart drop empty parts. The export mode
 * decides which single sink is created, and the finally block closes it even when cancellation or
 * a device error ends the loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace BramelinDrv.CHDU
{
    public partial class ChduDriver
    {
        /// <summary>
        /// Export CHDU do suboru: obraz CHDU (Chdu/Binary/FilterChdu, bloky na povodnych poziciach, citatelny cez
        /// BrameLinFilePort), spravy ako text (Messages) alebo XML (Xml). Filter vybera spravy.
        /// </summary>
        public Exportstate ExportCHDU(ChduExportSettings settings)
        {
            // An empty filter counts as no filter, so every message that begins with a start block
            // is exported.
            IChduFilter filter = settings.Filter != null && !settings.Filter.IsEmpty() ? settings.Filter : null;
            ChangeExportingChduState exporting = settings.ChangeExporting;
            // Blocks occupy positions 0 to used-1; the loop runs one step past them so it can
            // flush the last message.
            long used = GetUsedBlockCount();
            long position = 0;
            // With StartChdu set, export begins at the StartChduID pointer of the newest stamp; a
            // missing stamp or a pointer of 0 keeps position 0.
            if (settings.StartChdu)
            {
                MessageStamp last = ReadMessageStamp(-1);
                if (last != null && last.StartChduID > 0)
                {
                    position = last.StartChduID;
                }
            }

            BrameLinFilePort image = null;
            TextWriter text = null;
            XmlWriter xml = null;
            // Any existing file is removed first, so each sink starts from an empty file.
            if (File.Exists(settings.FileName))
            {
                File.Delete(settings.FileName);
            }
            switch (settings.ExportMode)
            {
                case EFilterMode.Messages:
                    text = new StreamWriter(settings.FileName, false, new UTF8Encoding(false));
                    break;
                case EFilterMode.Xml:
                    xml = XmlWriter.Create(settings.FileName, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) });
                    xml.WriteStartElement("CHDU");
                    xml.WriteAttributeString("SerialNumber", GetSerialNumber());
                    break;
                default:
                    long serial;
                    // The image is tagged with the device serial when that serial parses as a
                    // number; otherwise the parameterless port is used.
                    image = long.TryParse(GetSerialNumber(), out serial) ? new BrameLinFilePort(serial) : new BrameLinFilePort();
                    image.PortName = settings.FileName;
                    image.Open();
                    if (settings.MinimalExportBlockCount > 0)
                    {
                        image.Reserve(settings.MinimalExportBlockCount);
                    }
                    break;
            }

            long messages = 0;
            long blocks = 0;
            try
            {
                List<ChduBlockData> current = new List<ChduBlockData>();
                // The inclusive bound adds one final pass with no block, which closes the message
                // still being collected.
                while (position <= used)
                {
                    // Cancellation is checked once per position and throws out of the loop; the
                    // finally block still closes the sink.
                    if (exporting != null && exporting.Cancelation != null)
                    {
                        exporting.Cancelation.ThrowIfCancelationRequested();
                    }
                    ChduBlockData block = null;
                    if (position < used)
                    {
                        try
                        {
                            block = ReadBlock(position);
                        }
                        catch (BramelinDrvException ex)
                        {
                            // TDS_BAD_PARAM leaves block null, which ends the current run just as
                            // a new start would; any other device error aborts the export.
                            if (ex.ErrorCode != StateCode.TDS_BAD_PARAM)
                            {
                                throw;
                            }
                        }
                    }
                    // A block extends the run only if it lacks the start flag and carries the next
                    // block number. Example with used 3: blocks 0 (start, #1), 1 (#2) and 2
                    // (start, #1) give a message of blocks 0–1, flushed at position 2, and a
                    // message of block 2, flushed at position 3.
                    bool continues = block != null && current.Count > 0 && !block.BlockIndex.IsStartMessage
                        && block.BlockIndex.BlockNumber == current.Count + 1;
                    if (!continues && current.Count > 0)
                    {
                        ChduMessage message = new ChduMessage(current[0].ID, current[0].BlockIndex);
                        foreach (ChduBlockData item in current)
                        {
                            message.AddBlock(item);
                        }
                        // A run that does not begin with a start block is an orphan; it is dropped
                        // and not counted.
                        if (current[0].BlockIndex.IsStartMessage && (filter == null || filter.IsFilterSuccess(message)))
                        {
                            ExportMessage(message, current, image, text, xml);
                            messages++;
                            blocks += current.Count;
                        }
                        current.Clear();
                    }
                    if (block != null)
                    {
                        current.Add(block);
                    }
                    position++;
                    if (exporting != null)
                    {
                        // Possition is clamped to used because the final flush step advances
                        // position to used+1.
                        exporting.ChangeState(new ExportingChduEventArgs { Possition = Math.Min(position, used), Length = used, ExportedBlocks = blocks, ExportedMessages = messages });
                    }
                }
                // The root element is closed only after the loop finishes without an exception.
                if (xml != null)
                {
                    xml.WriteEndElement();
                }
            }
            finally
            {
                if (image != null)
                {
                    image.Close();
                }
                if (text != null)
                {
                    text.Dispose();
                }
                if (xml != null)
                {
                    xml.Dispose();
                }
            }
            // Reaching this line means success; failures surface as exceptions, not as an
            // Exportstate with OK false.
            return new Exportstate { OK = true, ErrorCode = 0, BlockCount = blocks, MessageCount = messages, Message = string.Empty };
        }

        /// <summary>
        /// Sends one message to every non-null sink; ExportCHDU creates only one sink, so one
        /// branch runs.
        /// </summary>
        private static void ExportMessage(ChduMessage message, List<ChduBlockData> blocks, BrameLinFilePort image, TextWriter text, XmlWriter xml)
        {
            if (image != null)
            {
                foreach (ChduBlockData block in blocks)
                {
                    // Each block is written under its device ID with its raw index value and its
                    // printed flag, so the image keeps both per block.
                    image.DirtyWrite(block.ID, block.BlockIndex.Value, block.Data, block.BlockIndex.IsPrinted);
                }
            }
            if (text != null)
            {
                // The header line is '#', the start block ID, the numeric message type and the
                // block count; a three-block message starting at block 120 with type 7 gives '#120
                // 7 3'.
                text.WriteLine("#{0} {1} {2}", message.StartBlockID, (int)message.StartBlockIndex.MessageType, message.BlockCount);
                WriteTextPart(text, message.Request);
                WriteTextPart(text, message.Response);
                WriteTextPart(text, message.PrintMessage);
                WriteTextPart(text, message.ServiceMessage);
                // The stamp is held as bytes on the message, so it is converted to a string before
                // writing.
                WriteTextPart(text, BConvert.BytesToString(message.StampData));
            }
            if (xml != null)
            {
                xml.WriteStartElement("Message");
                xml.WriteAttributeString("StartBlockID", message.StartBlockID.ToString());
                xml.WriteAttributeString("Type", ((int)message.StartBlockIndex.MessageType).ToString());
                xml.WriteAttributeString("BlockCount", message.BlockCount.ToString());
                WriteXmlPart(xml, "Request", message.Request);
                WriteXmlPart(xml, "Response", message.Response);
                WriteXmlPart(xml, "Print", message.PrintMessage);
                WriteXmlPart(xml, "Service", message.ServiceMessage);
                WriteXmlPart(xml, "Stamp", BConvert.BytesToString(message.StampData));
                xml.WriteEndElement();
            }
        }

        /// <summary>
        /// A null or empty part produces no line, so a message's text lists only the parts it
        /// carries.
        /// </summary>
        private static void WriteTextPart(TextWriter text, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                text.WriteLine(value);
            }
        }

        /// <summary>
        /// A missing part produces no element instead of an empty one.
        /// </summary>
        private static void WriteXmlPart(XmlWriter xml, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                xml.WriteElementString(name, value);
            }
        }
    }
}
