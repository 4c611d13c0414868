using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AppCore
{
    /// <summary>
    /// 
    ///   Eine benutztes Projekt in der Liste
    /// 
    /// </summary>
    public class LastProject
    {
        public string Pfad;

        public LastProject(string _Pfad)
        {
            Pfad = _Pfad;
        }
        public override string ToString()
        {
            return System.IO.Path.GetFileNameWithoutExtension(this.Pfad);
        }
    }


    /// <summary>
    /// 
    /// 
    ///   Eventargument, damit man zurück welches Projekt es ist
    /// </summary>
    public class LastProjectArgs : EventArgs
    {
        public string LastProject;

        public LastProjectArgs(string _LastProject)
        {
            LastProject = _LastProject;
        }
    }


    /// <summary>
    /// 
    ///   Liste der bereits verwendeten Projekte
    /// </summary>
    public class LastProjects
    {
        /// <summary>
        /// 
        ///  Hier kann ein Event erzeugt werden.
        /// </summary>
        public event EventHandler<LastProjectArgs> LastProjectEvent;

        /// <summary>
        /// 
        ///   Erzeuge das Event mit dem Projekt.
        /// </summary>
        private void ggfLastProjectEvent(string _Path)
        {
            // With no subscriber, a chosen entry has no effect.
            if (LastProjectEvent != null)
            {
                LastProjectEvent(this, new LastProjectArgs(_Path));
            }
        }


        private int m_MaxProjects;                                                                                                    // das Limit, wie bei Word, Excel oder notepad (*.exe)

        private ToolStripMenuItem         m_ParentMenuItem;                                                                           // das Menu in Datei, in dem die Projekte stehen

        private List<LastProject>         m_liProjects;                                                                               // die Liste der bisher benutzten Projekte

        private ProfileInfo               m_Profile;                                                                                  // In diesem Objekt können diese auch gelesen und geschrieben werden

        private string                    m_sMajor;                                                                                   // Vor diesem Eintrag stehen die Projekte

        private string                    m_TextProjekt;                                                                              // Babelfish : "Projekt"

        /// <summary>
        /// 
        ///   Konstructor
        /// </summary>
        public LastProjects(int _MaxProjects, ToolStripMenuItem _ParentMenuItem)
        {
            m_MaxProjects   = _MaxProjects;
            m_ParentMenuItem= _ParentMenuItem;
            m_liProjects    = new List<LastProject>();
            m_Profile       = null;
            m_sMajor        = string.Empty;
            // This is the default word in menu entries until TextProjekt is set, e.g. to a
            // translated word.
            m_TextProjekt   = "Project";                                                                                            // Babelfish : "Projekt"
        }

        /// <summary>
        /// 
        ///  Liste der letzten Projekte wieder lesen
        /// </summary>
        public void Load(ProfileInfo _Profile, string _sMajor)
        {
            m_Profile   = _Profile;
            m_sMajor    = _sMajor;

            m_liProjects= new List<LastProject>();

            // The count key says how many numbered keys "0", "1", ... to read from this section.
            // With no count stored, the list stays empty.
            int nCountProjects = m_Profile.GetInt(m_sMajor, ProfileConst.CNT_PROJECTS , 0);
            for (int i = 0; i < nCountProjects; i++)
            {
                string sProject = m_Profile.GetString(m_sMajor, string.Format("{0}", i), "");
                // Empty entries are skipped, so later entries move up and the indices stay dense.
                // No m_MaxProjects limit is applied here.
                if (sProject != string.Empty)
                {
                    m_liProjects.Add(new LastProject(sProject));
                }
            }
        }

        /// <summary>
        /// 
        ///   Saves Projects
        /// </summary>
        public void Save(ProfileInfo _Profile, string _sMajor)
        {
            m_Profile   = _Profile;
            m_sMajor    = _sMajor;

            Save();
        }

        /// <summary>
        /// 
        ///  speichert Ligste der letzten Projekte
        /// </summary>
        public void Save()
        {
            // Requires a section and a profile, from Load or Save(profile, major). Otherwise it
            // throws.
            if (m_sMajor == string.Empty)
                throw new System.Exception("no Major defined");
            if (m_Profile == null)
                throw new System.Exception("no Profile defined");

            // Only the count is authoritative. Higher-numbered keys left from a longer earlier
            // list stay stored but are never read.
            m_Profile.SetInt(m_sMajor, ProfileConst.CNT_PROJECTS, m_liProjects.Count);

            int i = 0;
            foreach (LastProject item in m_liProjects)
            {
                // Keys are plain indices from 0, in list order, matching what Load reads.
                m_Profile.SetString(m_sMajor, string.Format("{0}", i), item.Pfad);
                i = i + 1;
            }
        }


        /// <summary>
        /// 
        /// Text für Projekt
        /// </summary>
        public string TextProjekt
        {
            get { return m_TextProjekt; }
            set { m_TextProjekt = value; }
        }

        /// <summary>
        /// 
        ///   Im Menu Datei/Projekt sind die letzen Projekte aufgelistet.
        /// </summary>
        public void BuildNewMenuItems()
        {
            // The dropdown is rebuilt from scratch, so call this again after AddProject or Load to
            // show the current list.
            m_ParentMenuItem.DropDownItems.Clear();

            int i = 0;
            foreach (LastProject item in m_liProjects)
            {
                // The text is "position. TextProjekt: file name", e.g. "2. Project: Hall".
                // itemNeu_Click reads the position back from it.
                string sText = string.Format("{0}. {1}: {2}",
                                            i + 1, m_TextProjekt, System.IO.Path.GetFileNameWithoutExtension(item.Pfad));
                ToolStripMenuItem itemNeu = new ToolStripMenuItem();
                // Item names are the parent name plus the 0-based index, so they are unique within
                // one build.
                itemNeu.Name = this.m_ParentMenuItem.Name + i.ToString();
                itemNeu.Text = sText;
                itemNeu.Click += new EventHandler(itemNeu_Click);
                m_ParentMenuItem.DropDownItems.Add(itemNeu);
                i = i + 1;
            }
        }

        /// <summary>
        ///  Wird ausgelöst, wenn ein Projekt aus der Liste ausgewählt wird.
        /// </summary>
        private void itemNeu_Click(object sender, EventArgs e)
        {
            // Any failure here, such as a non-number prefix or a sender that is not a
            // ToolStripMenuItem, is swallowed, so a click simply raises no event.
            try
            {
                ToolStripMenuItem tempMenuItem = sender as ToolStripMenuItem;
                string[] sTeile = tempMenuItem.Text.Split('.');
                if (sTeile.Length < 1) return;
                // The number before the first '.' is the 1-based position that BuildNewMenuItems
                // wrote into the text. Changing that text format breaks this lookup.
                int nNr = Convert.ToInt32(sTeile[0]);
                nNr = nNr - 1;
                // Out-of-range positions are ignored, because the menu can be older than a later
                // AddProject or Load.
                if (nNr < 0) return;
                if (nNr >= m_liProjects.Count) return;
                string sPath = m_liProjects[nNr].Pfad;
                ggfLastProjectEvent(sPath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 
        ///  Gibt die maximale Anzahl von letzten benutzten Projekten zurück.
        /// </summary>
        public int Max
        {
            get { return m_MaxProjects; }
        }

        /// <summary>
        /// 
        ///   Gibt die Anzahl der Projekte zurück.
        /// </summary>
        public int Count
        {
            get { return m_liProjects.Count; }
        }

        /// <summary>
        /// 
        ///   Gibt ein LastProject in der Liste zurück.
        /// </summary>
        public LastProject GetProject(int _nNr)
        {
            LastProject Projekt = null;

            try
            {
                // A negative index makes the indexer throw. The catch turns that into null, the
                // same result as an index past the end.
                if (_nNr < m_liProjects.Count)
                {
                    Projekt = m_liProjects[_nNr];
                }
            }
            catch
            {
                Projekt = null;
            }
            return Projekt;
        }

        /// <summary>
        /// 
        ///   Fügt ein Projekt in die Liste der letzten Projekte.
        ///   Die ältesten Projekte werden ggf. gelöscht.
        /// </summary>
        public void AddProject(string _sPath)
        {
            // The new path goes first, and any older entry with the same string is dropped. The
            // comparison is exact and case-sensitive.
            List<LastProject> liTemp    = new List<LastProject>();
            liTemp.Add(new LastProject(_sPath));
            foreach (LastProject item in this.m_liProjects)
            {
                if (item.Pfad != _sPath)
                {
                    liTemp.Add(item);
                }
            }


            // Keeps only the first m_MaxProjects entries. Example with max 4: A,B,C,D plus C gives
            // C,A,B,D, and then E gives E,C,A,B.
            int nCount  = 0;
            m_liProjects= new List<LastProject>();
            foreach (LastProject item in liTemp)
            {
                if (nCount < m_MaxProjects)
                {
                    m_liProjects.Add(item);
                }
                nCount = nCount + 1;
            }
        }
    }
}
