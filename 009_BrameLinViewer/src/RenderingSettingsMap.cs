/// <summary>
/// Keeps text rendering types per message part and message type and converts them to and from XML settings.
/// </summary>
internal sealed class RenderingSettingsMap : ConfigurableBase
{
    /// <summary>
    /// Two-level map from message part to message type to rendering type; it stays null until the
    /// first GetRenderingType or SetRenderingType call creates it.
    /// </summary>
    private System.Collections.Generic.IDictionary<BramelinDrv.CHDU.EMessagePart, System.Collections.Generic.IDictionary<BramelinDrv.CHDU.EMessageType, RenderingType>> renderingTypes;

    public RenderingSettingsMap() : base()
    {
    }

    internal RenderingType GetRenderingType(BramelinDrv.CHDU.EMessageType messageType, BramelinDrv.CHDU.EMessagePart messagePart)
    {
        // Text is the fallback for any pair not yet stored.
        RenderingType renderingType = RenderingType.Text;
        if (renderingTypes == null)
        {
            renderingTypes = new System.Collections.Generic.Dictionary<BramelinDrv.CHDU.EMessagePart, System.Collections.Generic.IDictionary<BramelinDrv.CHDU.EMessageType, RenderingType>>();
        }
        System.Collections.Generic.IDictionary<BramelinDrv.CHDU.EMessageType, RenderingType> typeMap = null;
        // Looking up a pair also creates what is missing: an absent part gets an empty inner map
        // and an absent type is stored with Text, so reading alone adds entries that later appear
        // in exports. For example, one call on a fresh instance leaves one part holding one type
        // mapped to Text, and ExportSettings then writes exactly that.
        if (!renderingTypes.TryGetValue(messagePart, out typeMap))
        {
            typeMap = new System.Collections.Generic.Dictionary<BramelinDrv.CHDU.EMessageType, RenderingType>();
            renderingTypes.Add(messagePart, typeMap);
        }
        if (typeMap.ContainsKey(messageType))
        {
            renderingType = typeMap[messageType];
        }
        else
        {
            typeMap.Add(messageType, renderingType);
        }
        return renderingType;
    }

    internal void SetRenderingType(BramelinDrv.CHDU.EMessageType messageType, BramelinDrv.CHDU.EMessagePart messagePart, RenderingType renderingType)
    {
        if (renderingTypes == null)
        {
            renderingTypes = new System.Collections.Generic.Dictionary<BramelinDrv.CHDU.EMessagePart, System.Collections.Generic.IDictionary<BramelinDrv.CHDU.EMessageType, RenderingType>>();
        }
        System.Collections.Generic.IDictionary<BramelinDrv.CHDU.EMessageType, RenderingType> typeMap = null;
        if (!renderingTypes.TryGetValue(messagePart, out typeMap))
        {
            typeMap = new System.Collections.Generic.Dictionary<BramelinDrv.CHDU.EMessageType, RenderingType>();
            renderingTypes.Add(messagePart, typeMap);
        }
        // An existing entry is overwritten and an absent one added, so repeated calls with the
        // same pair keep one entry holding the last value.
        if (typeMap.ContainsKey(messageType))
        {
            typeMap[messageType] = renderingType;
            return;
        }
        typeMap.Add(messageType, renderingType);
    }

    public object ExportSettings()
    {
        BrameLinViewer.Settings.XML.TextRenderingSettingsSer settings = null;
        // A null or empty map exports null rather than an empty settings object.
        if (renderingTypes != null && renderingTypes.Count > 0)
        {
            settings = new BrameLinViewer.Settings.XML.TextRenderingSettingsSer();
            BrameLinViewer.Settings.XML.TextRenderingPartSettingSer partSetting;
            BrameLinViewer.Settings.XML.TextRenderingTypeSettingSer typeSetting;
            BrameLinViewer.Settings.XML.TextRenderingPartsSettingSer partsSetting = new BrameLinViewer.Settings.XML.TextRenderingPartsSettingSer();
            settings.MessageTypeSettings = partsSetting;
            System.Collections.Generic.List<BrameLinViewer.Settings.XML.TextRenderingPartSettingSer> partList = new System.Collections.Generic.List<BrameLinViewer.Settings.XML.TextRenderingPartSettingSer>();
            foreach (BramelinDrv.CHDU.EMessagePart part in renderingTypes.Keys)
            {
                partSetting = new BrameLinViewer.Settings.XML.TextRenderingPartSettingSer();
                // Enum values are written as integers through Convert.ToInt32, so the saved
                // settings depend on the enums' numeric values, not their names.
                partSetting.MessagePart = System.Convert.ToInt32(part);
                // The part entry is added before its type array is filled; because partList holds
                // a reference, the array assigned afterwards is still exported, and a part with an
                // empty inner map gets an empty array.
                partList.Add(partSetting);
                System.Collections.Generic.List<BrameLinViewer.Settings.XML.TextRenderingTypeSettingSer> typeList = new System.Collections.Generic.List<BrameLinViewer.Settings.XML.TextRenderingTypeSettingSer>();
                foreach (BramelinDrv.CHDU.EMessageType messageType in renderingTypes[part].Keys)
                {
                    typeSetting = new BrameLinViewer.Settings.XML.TextRenderingTypeSettingSer();
                    typeSetting.Type = System.Convert.ToInt32(messageType);
                    typeSetting.RenderingType = System.Convert.ToInt32(renderingTypes[part][messageType]);
                    typeList.Add(typeSetting);
                }
                partSetting.MessageTypeSettings = typeList.ToArray();
            }
            partsSetting.MessageTypeSettings = partList.ToArray();
        }
        return settings;
    }

    public void ImportSettings(object value)
    {
        BrameLinViewer.Settings.XML.TextRenderingPartsSettingSer partsSetting;
        // Anything other than a TextRenderingSettingsSer, including null, is ignored and leaves
        // the map unchanged.
        BrameLinViewer.Settings.XML.TextRenderingSettingsSer settings = value as BrameLinViewer.Settings.XML.TextRenderingSettingsSer;
        if (settings != null)
        {
            partsSetting = settings.MessageTypeSettings;
            if (partsSetting != null && partsSetting.MessageTypeSettings != null)
            {
                // Entries are merged through SetRenderingType without clearing the map first, so
                // pairs absent from the imported settings keep their current values, and a pair
                // listed twice ends with the later value. Null part or type entries are skipped.
                foreach (BrameLinViewer.Settings.XML.TextRenderingPartSettingSer partSetting in partsSetting.MessageTypeSettings)
                {
                    if (partSetting == null || partSetting.MessageTypeSettings == null)
                    {
                        continue;
                    }
                    foreach (BrameLinViewer.Settings.XML.TextRenderingTypeSettingSer typeSetting in partSetting.MessageTypeSettings)
                    {
                        if (typeSetting != null)
                        {
                            // Each integer is turned into its enum type by Converter.abz, with
                            // default(EMessageType), default(EMessagePart) or RenderingType.Text
                            // passed as the second argument.
                            SetRenderingType(Converter.abz<BramelinDrv.CHDU.EMessageType>(typeSetting.Type, default(BramelinDrv.CHDU.EMessageType)), Converter.abz<BramelinDrv.CHDU.EMessagePart>(partSetting.MessagePart, default(BramelinDrv.CHDU.EMessagePart)), Converter.abz<RenderingType>(typeSetting.RenderingType, RenderingType.Text));
                        }
                    }
                }
            }
        }
    }
}
