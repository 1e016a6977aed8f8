/*
 * Keeps, for each message part and message type, the mode in which the viewer renders text, and
 * saves or restores these choices through settings objects. GetRenderingMode defaults to Text and
 * records that default on first lookup, so Save later writes every pair that was ever queried,
 * even if it was never set. Save turns the two-level map into arrays of integer codes. Restore
 * reads them back through SetRenderingMode, adding to whatever modes are already present.
 */
namespace BrameLinViewer.Runtime
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using BramelinDrv.CHDU;
    using BrameLinViewer.Core;
    using BrameLinViewer.Settings.XML;

    internal class TextRendererValue : ISavable
    {
        /// <summary>
        /// The outer key is the message part and the inner key the message type; either accessor
        /// creates the map lazily, so it stays null until the first get or set.
        /// </summary>
        private IDictionary<EMessagePart, IDictionary<EMessageType, EMessageTypeVisualMode>> activeModes = null;

        /// <summary>
        /// For a part never seen before, both levels are created; the first call for a given part
        /// and type returns Text and stores it.
        /// </summary>
        internal EMessageTypeVisualMode GetRenderingMode(EMessageType MessageType, EMessagePart MessagePart)
        {
            EMessageTypeVisualMode MessageTypeMode = EMessageTypeVisualMode.Text;

            if (activeModes == null)
            {
                activeModes = new Dictionary<EMessagePart, IDictionary<EMessageType, EMessageTypeVisualMode>>();
            }

            IDictionary<EMessageType, EMessageTypeVisualMode> messageParts = null;
            if (!activeModes.TryGetValue(MessagePart, out messageParts))
            {
                messageParts = new Dictionary<EMessageType, EMessageTypeVisualMode>();
                activeModes.Add(MessagePart, messageParts);
            }

            if (messageParts.ContainsKey(MessageType))
            {
                MessageTypeMode = messageParts[MessageType];
            }
            else
            {
                messageParts.Add(MessageType, MessageTypeMode);
            }

            return MessageTypeMode;
        }

        /// <summary>
        /// Creates missing levels the same way, then adds or overwrites the mode for the pair.
        /// </summary>
        internal void SetRenderingMode(EMessageType MessageType, EMessagePart MessagePart, BrameLinViewer.Core.EMessageTypeVisualMode NewMode)
        {
            if (activeModes == null)
            {
                activeModes = new Dictionary<EMessagePart, IDictionary<EMessageType, EMessageTypeVisualMode>>();
            }

            IDictionary<EMessageType, EMessageTypeVisualMode> messageParts = null;
            if (!activeModes.TryGetValue(MessagePart, out messageParts))
            {
                messageParts = new Dictionary<EMessageType, EMessageTypeVisualMode>();
                activeModes.Add(MessagePart, messageParts);
            }

            if (messageParts.ContainsKey(MessageType))
            {
                messageParts[MessageType] = NewMode;
            }
            else
            {
                messageParts.Add(MessageType, NewMode);
            }
        }

        /// <summary>
        /// Returns null when no mode was ever looked up or set. Otherwise each part becomes one
        /// entry holding its types, with part, type and mode all stored as Convert.ToInt32 values.
        /// </summary>
        public object Save()
        {
            TextRenderingSettingsSer data = null;
            if (activeModes != null && activeModes.Count > 0)
            {
                data = new TextRenderingSettingsSer();

                TextRenderingPartsSettingSer parts = new TextRenderingPartsSettingSer();
                data.MessageTypeSettings = parts;

                List<TextRenderingPartSettingSer> resultParts = new List<TextRenderingPartSettingSer>();

                foreach (EMessagePart messagePart in activeModes.Keys)
                {
                    TextRenderingPartSettingSer part = new TextRenderingPartSettingSer();
                    part.MessagePart = Convert.ToInt32(messagePart);
                    resultParts.Add(part);

                    var typeItem = activeModes[messagePart];
                    List<TextRenderingTypeSettingSer> resultTypes = new List<TextRenderingTypeSettingSer>();

                    foreach (EMessageType messageType in typeItem.Keys)
                    {
                        TextRenderingTypeSettingSer type = new TextRenderingTypeSettingSer();
                        type.Type = Convert.ToInt32(messageType);
                        type.RenderingType = Convert.ToInt32(typeItem[messageType]);

                        resultTypes.Add(type);
                    }

                    part.MessageTypeSettings = resultTypes.ToArray();
                }

                parts.MessageTypeSettings = resultParts.ToArray();
            }

            return data;
        }

        /// <summary>
        /// Anything that is not a TextRenderingSettingsSer, and null outer arrays, are ignored.
        /// Existing modes are not cleared first, so restored values overwrite or add to them.
        /// </summary>
        public void Restore(object Data)
        {
            var data = Data as TextRenderingSettingsSer;
            if (data != null)
            {
                var parts = data.MessageTypeSettings;
                if (parts != null)
                {
                    if (parts.MessageTypeSettings != null)
                    {
                        foreach (var part in parts.MessageTypeSettings)
                        {
                            var cParts = part.MessageTypeSettings;

                            // Null type entries are skipped.
                            foreach (var cPart in cParts)
                            {
                                if (cPart != null)
                                {
                                    var cMessage = cPart;

                                    // Integer codes return to enums through ConvertToEnum, with 0
                                    // as the fallback for type and part and Text for the mode.
                                    this.SetRenderingMode(
                                        SFunctions.ConvertToEnum<EMessageType>(cMessage.Type, 0),
                                        SFunctions.ConvertToEnum<EMessagePart>(part.MessagePart, 0),
                                        SFunctions.ConvertToEnum<EMessageTypeVisualMode>(cMessage.RenderingType, EMessageTypeVisualMode.Text));
                                }
                            }
                        }
                    }
                }
            }

        }
    }
}
