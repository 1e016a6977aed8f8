/*
 * Wraps one block read from the driver and parses its stamp on first access. If the raw bytes do
 * not parse, they are decoded as UTF-8 without a byte-order mark and their MSG tags are renamed to
 * STAMP before a second attempt.
 */
using System;
using System.Text;
using BramelinDrv;
using BramelinDrv.CHDU;

namespace BrameLinViewer.Extensions
{
    public class ChduBlockStamp
    {
        ChduBlockData blockData;
        MessageStamp stamp;
        internal ChduBlockStamp(ChduBlockData blockData)     
        {     
            this.blockData = blockData;     
        }  

        public static ChduBlockStamp ReadStampBlock(ChduDriver driver, long blockID)
        {
            return new ChduBlockStamp(driver.ReadBlock(blockID));
        }

        public long ID
        {
            get { return blockData.ID; }
        }

        public ChduBlockIndex BlockIndex
        {
            get { return blockData.BlockIndex; }
        }

        public MessageStamp Stamp
        {
            get
            {
                // The parsed stamp is cached; when both attempts give null, nothing is cached and
                // the next read of Stamp parses again.
                if (stamp == null)
                {
                    stamp = MessageStamp.CreateMessageStamp(blockData.Data);
                }
                if(stamp == null)
                {
                    string txt = BConvert.BytesToString(blockData.Data, new UTF8Encoding(false));
                    txt = txt.Replace("<MSG>", "<STAMP>").Replace("</MSG>", "</STAMP>");
                    stamp = MessageStamp.CreateMessageStamp(txt);
                }
                return stamp;
            }
        }

    }
}
