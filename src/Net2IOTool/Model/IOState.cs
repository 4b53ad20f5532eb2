namespace Net2IOTool.Model
{
    /// <summary>
    /// An IO board input / output
    /// </summary>
    public class IOState
    {
        private string m_Name;
        /// <summary>
        /// Read-only after construction; a changed state needs a new IOState.
        /// </summary>
        private bool m_State;

        public string Name { get { return m_Name; } }
        public bool State { get { return m_State; } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Display name</param>
        /// <param name="state">current state - true = on, false = off</param>
        public IOState(string name, bool state)
        {
            m_Name = name;
            m_State = state;
        }

        /// <summary>
        /// Returns the name so list controls can show the object directly.
        /// </summary>
        public override string ToString()
        {
            return m_Name;
        }
    }
}
