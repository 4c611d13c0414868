/*
 * Event data pairing a level and name with a start and size, all public fields. The constructor
 * takes Name second, ahead of Start and Size.
 */
using System;

namespace GwBaseDefines
{
    public class LevelNameStartSize : EventArgs 
    {
        public int Level;
        public int Start;
        public int Size;
        public string Name;

       public LevelNameStartSize(int _Level, string _Name, int _Start, int _Size)
        {
           Level = _Level;
           Name = _Name;
           Start = _Start;
           Size = _Size;
        }
    }
}
