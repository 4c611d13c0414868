using System.Collections.Generic;
using AppCore.Konnex;

namespace AppCore.Helper
{
    public static class HelperGrpAddrs
    {
        /// <summary>
        /// The innermost range that encloses _Start .. _End, or null.
        /// </summary>
        public static KNXGroupRange FindRange(List<KNXGroupRange> _Ranges, int _Start, int _End)
        {
            foreach (KNXGroupRange range in _Ranges)
            {
                if (range.Encloses(_Start, _End))
                {
                    KNXGroupRange inner = FindRange(range.Childs, _Start, _End);
                    return inner != null ? inner : range;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds the range _Start .. _End (inclusive) under the range that encloses it, or at the top.
        /// </summary>
        public static KNXGroupRange AddRange(MngrKNXGrpAddrs _Mngr, int _Start, int _End, string _Name)
        {
            return _Mngr.AddRange(FindRange(_Mngr.Ranges, _Start, _End), _Name, _Start, _End - _Start + 1);
        }

        /// <summary>
        /// Reads a group address in any notation that FilterDiagnose.BuildKnxAddr writes:
        /// "main/middle/sub" (5/3/8 bits), "main/sub" (5/11 bits), or the number, also as "[n]".
        /// </summary>
        public static bool TryParseGrpAddr(string _Text, out int _Value)
        {
            _Value = 0;
            string[] parts = _Text.Trim().Trim('[', ']').Split('/');
            if (parts.Length > 3) return false;
            int[] max = parts.Length == 3 ? new[] { 31, 7, 255 } : parts.Length == 2 ? new[] { 31, 2047 } : new[] { 65535 };
            int[] shift = parts.Length == 3 ? new[] { 11, 8, 0 } : parts.Length == 2 ? new[] { 11, 0 } : new[] { 0 };
            for (int i = 0; i < parts.Length; i++)
            {
                int part;
                if (!int.TryParse(parts[i], out part) || part < 0 || part > max[i]) return false;
                _Value |= part << shift[i];
            }
            return true;
        }
    }
}
