using System;

namespace FenbeVex
{
    /// <summary>
    /// Plain settings holder. Every property reads and writes its own backing field directly, with
    /// no validation, so empty names, negative positions or repeated sort columns are stored
    /// exactly as given.
    /// </summary>
    public class Procedure
    {
        /// <summary>
        /// A new instance starts as an enabled Calc procedure, with empty strings for its name,
        /// ranges and call target, so readers get empty strings rather than null until something
        /// sets them.
        /// </summary>
        private Enum.ProcedureType m_ProcedureType = Enum.ProcedureType.Calc;
        private string m_ProcedureName = "";
        private bool m_Enabled = true;
        private string m_InputRange = "";
        private string m_OutputRange = "";
        /// <summary>
        /// Starts false, like the Headers flag below.
        /// </summary>
        private bool m_RemoveIgnoreBlankRows = false;
        private string m_CallMethod = "";
        //for loop iteration start position
        private int m_LoopStartPosition = 0;
        /// <summary>
        /// Starts empty alongside the zero start position above, and the two are set independently
        /// of each other.
        /// </summary>
        private string m_LoopStartName = "";
        private bool m_Headers = false;

        /// <summary>
        /// The three sort levels are column/direction pairs. Each column starts at 0 and each
        /// direction flag starts at false, which means not descending unless it is set to true.
        /// </summary>
        private int m_SortColFirst = 0;
        private bool m_SortDescendingFirst = false;
        private int m_SortColSecond = 0;
        private bool m_SortDescendingSecond = false;
        private int m_SortColThird = 0;
        private bool m_SortDescendingThird = false;


        public Enum.ProcedureType ProcedureType
        {
            get { return m_ProcedureType; }
            set { m_ProcedureType = value; }
        }

        public string ProcedureName
        {
            get { return m_ProcedureName; }
            set { m_ProcedureName = value; }
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public string InputRange
        {
            get { return m_InputRange; }
            set { m_InputRange = value; }
        }

        public string OutputRange
        {
            get { return m_OutputRange; }
            set { m_OutputRange = value; }
        }

        public bool RemoveIgnoreBlankRows
        {
            get { return m_RemoveIgnoreBlankRows; }
            set { m_RemoveIgnoreBlankRows = value; }
        }

        public string CallMethod
        {
            get { return m_CallMethod; }
            set { m_CallMethod = value; }
        }

        public int LoopStartPosition
        {
            get { return m_LoopStartPosition; }
            set { m_LoopStartPosition = value; }
        }

        public string LoopStartName
        {
            get { return m_LoopStartName; }
            set { m_LoopStartName = value; }
        }

        public bool Headers
        {
            get { return m_Headers; }
            set { m_Headers = value; }
        }

        public int SortColFirst
        {
            get { return m_SortColFirst; }
            set { m_SortColFirst = value; }
        }


        /// <summary>
        /// Setting this changes only the direction of the first level and leaves SortColFirst
        /// untouched.
        /// </summary>
        public bool SortDescendingFirst
        {
            get { return m_SortDescendingFirst; }
            set { m_SortDescendingFirst = value; }
        }

        public int SortColSecond
        {
            get { return m_SortColSecond; }
            set { m_SortColSecond = value; }
        }

        /// <summary>
        /// This is the second level's direction and is independent of the first level's flag.
        /// </summary>
        public bool SortDescendingSecond
        {
            get { return m_SortDescendingSecond; }
            set { m_SortDescendingSecond = value; }
        }

        public int SortColThird
        {
            get { return m_SortColThird; }
            set { m_SortColThird = value; }
        }

        /// <summary>
        /// This is the last direction flag. The class holds exactly three column/direction pairs.
        /// </summary>
        public bool SortDescendingThird
        {
            get { return m_SortDescendingThird; }
            set { m_SortDescendingThird = value; }
        }


    }
}
