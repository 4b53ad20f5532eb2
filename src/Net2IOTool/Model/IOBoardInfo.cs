/*
 * Holds one IO board: its id and name are fixed by the constructor, while the detail properties
 * and the input and output lists are filled in later by Net2XS. ToString returns the name, so the
 * object shows as the board name wherever it is turned into text.
 */
using System;
using System.Collections.Generic;

namespace Net2IOTool.Model
{
    /// <summary>
    /// IO Board Infomation class
    /// </summary>
    public class IOBoardInfo
    {
        private int m_Id;
        private string m_Name;
        /// <summary>
        /// Public, reassignable fields. Net2XS clears and refills these same list instances rather
        /// than replacing them.
        /// </summary>
        public List<IOState> Inputs;
        public List<IOState> Outputs;

        public int Id { get { return m_Id; } }
        public string Name { get { return m_Name; } }

        public bool IsResponsive { get; set; }
        public bool IsOnline { get; set; }
        public string Mac { get; set; }
        public string Firmware { get; set; }
        /// <summary>
        /// Holds DateTime.MinValue when Net2XS finds no DateTime value in the LastUpdated cell.
        /// </summary>
        public DateTime LastUpdate { get; set; }
        public string IPAddress { get; set; }
        public string NetworkMask { get; set; }
        public string Gateway { get; set; }
        public int Status { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">IO board ID</param>
        /// <param name="name">IO board display name</param>
        public IOBoardInfo(int id, string name)
        {
            m_Id = id;
            m_Name = name;
            // Both lists start out empty, so they are never null after construction.
            Inputs = new List<IOState>();
            Outputs = new List<IOState>();
        }

        public override string ToString()
        {
            return m_Name;
        }
    }
}
