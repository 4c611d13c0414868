using System;

namespace GwBaseDefines
{
    /// <summary>
    /// Alle Werte sind so ausgelegt, dass sie direkt in Prozentwert umgerechnet werden können.
    /// </summary>
    public class ProgressEvent : EventArgs
    {
        /// <summary>
        /// Marks an event that carries no ID.
        /// </summary>
        public const int EventID_undefined = -1;

        /// <summary>
        /// Liste der gültige Zustände.
        /// </summary>
        public enum ProgressState
        {
            undefined,
            started,
            running,
            finished,
            error
        }

        /// <summary>
        /// Value is meant as a percentage; the constructors do not limit it to 0..100.
        /// </summary>
        public ProgressState State;
        public double Value;
        public int EventID;
        public string Message;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="_State"></param>
        /// <param name="_Value"></param>
        /// <param name="_EventID"></param>
        /// <param name="_Message"></param>
        public ProgressEvent(ProgressState _State, double _Value, 
                                int _EventID, string _Message)
        {
            State = _State;
            Value = _Value;
            EventID = _EventID;
            Message = _Message;
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="_State"></param>
        /// <param name="_Value"></param>
        public ProgressEvent(ProgressState _State, double _Value)
            : this(_State, _Value, EventID_undefined, string.Empty)
        {
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="_State"></param>
        /// <param name="_Value"></param>
        /// <param name="_Message"></param>
        public ProgressEvent(ProgressState _State, double _Value, string _Message)
            : this(_State, _Value, EventID_undefined, _Message)
        {
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="_Value"></param>
        public ProgressEvent(int _Value)
            : this(ProgressState.running, _Value, EventID_undefined, string.Empty)
        {
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        public ProgressEvent()
            : this(ProgressState.undefined, 0, EventID_undefined, string.Empty)
        {
        }
    }
}
