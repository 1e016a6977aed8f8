/*
 * Declares an empty internal class with no members or behavior.
 */
namespace BrameLinViewer.Forms
{
    class Anlytics
    {
    }
}
