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
    }
}
