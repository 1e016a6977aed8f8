using BramelinDrv.CHDU.Messages;

namespace BramelinDrv.CHDU
{
    public partial class ChduDriver
    {
        /// <summary>
        /// Zapise servisnu spravu (XML v poziadavke spravy) s priznakom, ktory nesie jej typ
        /// </summary>
        public ChduResultWriteBlock WriteServiceMessage(ServiceMessage serviceMessage)
        {
            MessageStamp stamp = CreateMessageStamp();
            stamp.ServiceMessageType = serviceMessage.Type;
            return WriteBytes(EMessageType.ServiceMessage, BConvert.GetObjectBytes(serviceMessage), stamp, false);
        }

        /// <summary>
        /// Zapise opravnu spravu: jej udaje a priznak, ktory oprava upravi
        /// </summary>
        public ChduResultWriteBlock WriteCorrectMessage(CorrectMessage correctMessage, bool isPrinted)
        {
            MessageStamp stamp = CreateMessageStamp();
            correctMessage.CorrectStamp(ref stamp);
            return WriteBytes(correctMessage.GetMessageType(), correctMessage.GetBytes(), stamp, isPrinted);
        }
    }
}
