using System;
using System.Collections.Generic;
using System.Linq;

namespace AppCore.Compiler
{
    /// <summary>
    /// Implementiert eine Wertetabelle
    /// </summary>
    public class StringGwValueTabRef
    {
        /// <summary>
        /// Entries stay in insertion order and duplicates are never rejected, so FindItem returns
        /// the earliest one.
        /// </summary>
        List<StringGwValueTabRefItem> m_liRefs;
        /// <summary>
        /// Kept from the constructor but never read by any member here.
        /// </summary>
        int m_StartAddr;

        public StringGwValueTabRef(int _StartAddr)
        {
            m_liRefs = new List<StringGwValueTabRefItem>();
            m_StartAddr = _StartAddr;
        }


        public StringGwValueTabRefItem FindItem(byte[] _Value)
        {
            foreach (StringGwValueTabRefItem item in m_liRefs)
            {
                // Matches by reference or by equal bytes, so a distinct array with the same
                // content finds the earlier entry. A null value matches only an entry stored as
                // null; the first match in insertion order wins.
                if (item.Value == _Value || (_Value != null && item.Value != null && item.Value.SequenceEqual(_Value)))
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Sucht den gesuchten Wert in der Tabelle heraus
        /// </summary>
        /// <param name="_Value">Der zu suchende Wert</param>
        /// <returns>Wenn der Wert bereits in der Wertetabllen vorhaden ist, so wird der Pointer auf diesen Zurtückgegeben,
        ///          ansonsten wird 0 zurückgegeben.
        /// </returns>
        public int Pointer(byte[] _Value)
        {
            StringGwValueTabRefItem item = FindItem(_Value);
            // 0 means "not stored yet", so a value really stored at pointer 0 cannot be told apart
            // from a missing one.
            if (item == null)
                return 0;

            return item.Pointer;
        }

        /// <summary>
        /// Ein neuen Wert zur Werte tablle hinzufügen
        /// </summary>
        /// <param name="_Value">Der hinzuzufügende Wert</param>
        /// <param name="_Pointer">Der auf den Wert zeigende Pointer</param>
        public void Add(byte[] _Value, int _Pointer)
        {
            // Stores the caller's array itself, so later changes to it also change what FindItem
            // matches.
            StringGwValueTabRefItem newItem = new StringGwValueTabRefItem(_Value, _Pointer);
            m_liRefs.Add(newItem);
        }

    }


    public class StringGwValueTabRefItem
    {
        byte[] m_Value;
        int m_Pointer;

        public byte[] Value { get { return m_Value; } }
        public int Pointer { get { return m_Pointer; } }

        public StringGwValueTabRefItem(byte[] _Value, int _Pointer)
        {
            m_Value = _Value;
            m_Pointer = _Pointer;
        }
    }



    public class StringGwXPort : AlleGwXPort
    {
        public StringGwXPort(int _StartAddress)
            : base(_StartAddress) { }
    }
}
