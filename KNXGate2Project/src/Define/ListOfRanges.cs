/*
 * Groups StartEndItem entries under a parent name and level, with overall bounds that default to 1
 * to 65534 and a level of -1. Add appends entries without checking them against those bounds or
 * for duplicates.
 */
using System;
using System.Collections.Generic;

namespace KNXGate2Project.Define
{
    public class ListOfRanges
    {
        public string ParentName;
        public int Level;
        public int Start;
        public int End;
        public List<StartEndItem> Items;

        public ListOfRanges()
        {
            ParentName = String.Empty;
            Level = -1;
            Start = 1;      // client names
            End = 65534;    // client names
            Items = new List<StartEndItem>();
        }
        public void Add(StartEndItem _Item)
        {
            Items.Add(_Item);
        }

    }

    
}
