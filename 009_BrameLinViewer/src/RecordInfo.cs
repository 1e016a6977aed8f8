/*
 * Plain holder for four strings, each read by a parameterless method and replaced by a same-named
 * overload taking the new value; all start null because the constructor sets nothing.
 */
using System.IO;

using System.Windows.Forms;
using BramelinDrv;

public sealed class RecordInfo
{
    private string m_title;
    private string m_subtitle;
    private string m_path;
    private string m_notes;

    public RecordInfo()
    {

    }
    public string Title()
    {
        return m_title;

    }
    public void Title(string p)
    {
        m_title = p;
    }

    public string Subtitle()
    {
        return m_subtitle;

    }
    public void Subtitle(string p)
    {
        m_subtitle = p;
    }

    public string Path()
    {
        return m_path;

    }
    public void Path(string p)
    {
        m_path = p;
    }

    public string Notes()
    {
        return m_notes;

    }
    public void Notes(string p)
    {
        m_notes = p;
    }

}
