using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PlatformInterface;
using ShellInterface;
using UxDto;

namespace UI.Controls
{
    /// <summary>
    /// The "Message" tab of every element dialog. It hosts the element's cMessageRow, which loads
    /// the element's messages and writes them back on Save.
    /// </summary>
    public class cMessageBase : cChangeEventBase, IControlConfiguration
    {
        private cMessageRow m_row;

        public cMessageBase(IShellService shellService, IPlatformService platformService, uxDtoElement element)
        {
            m_row = new cMessageRow(shellService, platformService, element, SoundList(platformService));
            m_row.Dock = DockStyle.Fill;
            Controls.Add(m_row);
        }

        /// <summary>
        /// The sounds a message can play: the .wav files of the "Sounds" folder beside the data
        /// folder (the terminal's own folder), or none when there is no such folder.
        /// </summary>
        private static List<string> SoundList(IPlatformService platformService)
        {
            string dataDir = platformService.GetDataDirectory();
            string parent = String.IsNullOrEmpty(dataDir) ? null : Path.GetDirectoryName(dataDir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
            string sounds = parent == null ? null : Path.Combine(parent, "Sounds");
            if (sounds == null || !Directory.Exists(sounds))
                return new List<string>();
            return Directory.GetFiles(sounds, "*.wav").OrderBy(f => f).ToList();
        }

        public cMessageData MessageData
        {
            get { return m_row.MessageData; }
        }

        #region IControlConfiguration

        /// <summary>
        /// Above the function categories (10, 11, ...) and below the notes (100). The message
        /// document has no Tag, so it must sort after the "parameter" tab.
        /// </summary>
        public int DisplayOrder
        {
            get { return 90; }
        }

        public bool ReadOnly
        {
            set { Enabled = !value; }
        }

        /// <summary>
        /// Writes the element's messages.
        /// </summary>
        public bool Save()
        {
            m_row.Save();
            return true;
        }

        public void UpdateControl()
        {
        }

        public bool IsValid
        {
            get { return true; }
        }

        /// <summary>
        /// Never null: form_ConfigureVariable strips "*" from every tab's Title.
        /// </summary>
        public string Title
        {
            get { return string.Empty; }
            set { }
        }

        #endregion IControlConfiguration
    }
}
