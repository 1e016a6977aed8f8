using System;
using System.Windows.Forms;

namespace BrameLinViewer.Controls
{
  /// <summary>
  /// Describe a message controls able to display a set pattern
  /// </summary>
  interface IMessageControl
  {
    /// <summary>
    /// Two entry points: raw XML text, or an already built data message.
    /// </summary>
    void SetXmlText(String xml);
    void SetDataMessage(BramelinDrv.WebClient.DataMessage dataMessage);
  }
}
