using System;

namespace GwBaseDefines
{
    /// <summary>
    /// Diagnosis text from the gateway, as it arrived (one byte per char, control characters
    /// included, lines may be split between two events); FilterDiagnose turns it into log lines.
    /// </summary>
    public class GwEventDiagnose : EventArgs
    {
        public readonly string Text;

        public GwEventDiagnose(string _Text)
        {
            Text = _Text;
        }
    }
}
