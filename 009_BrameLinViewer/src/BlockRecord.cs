#region Using Directives

using System;
using System.Text;
using BramelinDrv.CHDU;

#endregion

/// <summary>Обёртка для блока с изменяемым содержимым.</summary>
public sealed class BlockRecord
{
    /// <summary>
    /// The stamp is parsed lazily from m_channel.Data and cached in m_stamp.
    /// </summary>
    ChduBlockData m_channel;
    MessageStamp m_stamp;

    internal BlockRecord(ChduBlockData owner)
    {
        this.m_channel = owner;
    }

    /// <summary>
    /// Получает блок данных с изменяемым содержимым.
    /// </summary>
    public static BlockRecord ReadFrom(ChduDriver ChduDriver, long Id)
    {
        return new BlockRecord(ChduDriver.ReadBlock(Id));
    }

    /// <summary>
    /// Получает идентификатор блока.
    /// </summary>
    public long GetId()
    {
        return m_channel.ID;
    }

    /// <summary>
    /// Получает информацию о расположении блока на памяти.
    /// </summary>
    public ChduBlockIndex GetBlockIndex()
    {
        return m_channel.BlockIndex;
    }

    /// <summary>
    /// Получает данные с фискального кассового документа (блок изменяемого содержимого).
    /// </summary>
    public MessageStamp GetMessageStamp()
    {
        if (this.m_stamp == null)
            this.m_stamp = MessageStamp.CreateMessageStamp(this.m_channel.Data);
        if (this.m_stamp == null)
        {
            string str = BConvert.BytesToString(
                this.m_channel.Data, new UTF8Encoding(false));
            str = str.Replace(StringTable.eba(-1236787650), StringTable.eba(-1236787662)).Replace(StringTable.eba(-1236787676), StringTable.eba(-1236787239));
            this.m_stamp = MessageStamp.CreateMessageStamp(str);
        }
        return this.m_stamp;
    }
}
