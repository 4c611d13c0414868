/*
 * Appends text to a WinForms RichTextBox log, each piece in its own color, by moving the caret to
 * the end and replacing the empty selection. Add selects the span it just inserted to color it,
 * then puts the caret back at the end so that later appends follow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GwBaseDefines
{
  public class RichProtokoll
  {
    private RichTextBox m_RichTextBox;
    private Form m_Parent;

    public int TextLength
    {
      get {
        return m_RichTextBox.TextLength;
      }
    }

    public RichProtokoll(Form _Parent, RichTextBox _RichTextBox)
    {
      m_Parent        = _Parent;
      m_RichTextBox   = _RichTextBox;
    }

    public void GotoEnd()
    {
      m_RichTextBox.SelectionLength = 0;
      m_RichTextBox.SelectionStart  = m_RichTextBox.TextLength;
    }

    public void Clear()
    {
      m_RichTextBox.Clear();
    }

    public void NewLine()
    {
      // Any exception raised while appending the line break is swallowed.
      try {
        GotoEnd();
        m_RichTextBox.SelectedText = Environment.NewLine;
      } catch {
      }
    }

    public void Add(string _sText)
    {
      Add(_sText, Color.Black);
    }

    public void Add(string _sText, Color _Color)
    {
      int Len = m_RichTextBox.TextLength;
      GotoEnd();
      m_RichTextBox.SelectionLength = 0;
      m_RichTextBox.SelectionStart  = Len;
      m_RichTextBox.SelectedText    = _sText;
      // Selecting from the length measured before insertion reselects only the new text, so only
      // that text is recolored.
      m_RichTextBox.SelectionStart  = Len;
      m_RichTextBox.SelectionLength = _sText.Length;
      m_RichTextBox.SelectionColor  = _Color;
      GotoEnd();
    }

    public void SaveToFile(string _sFileName)
    {
      m_RichTextBox.SaveFile(_sFileName);
    }
  }
}
