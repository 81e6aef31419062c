/*
 * Holds the form's options and serializes the whole object as XML to settings.xml in the
 * application's startup folder. The MaxRowHeight and DoSave setters call SaveState, which writes
 * only when AllowSave is true. AllowSave starts false, so values can be assigned without touching
 * the file until saving is enabled.
 */
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace WinForm
{
    public class AmortCalcFormSettings
    {
        private int _maxRowHeight = 10; //default number of rows
        private bool _doSave = true;
        private bool _allowSave = false;

        public static readonly string SETTINGS_FILE;
        public static readonly string STATE_FILE;

        /// <summary>
        /// Creates either file empty if it is missing; this class writes only to settings.xml.
        /// </summary>
        public AmortCalcFormSettings()
        {
            if (!File.Exists(SETTINGS_FILE))
                File.Create(SETTINGS_FILE).Close();
            if (!File.Exists(STATE_FILE))
                File.Create(STATE_FILE).Close();
        }

        static AmortCalcFormSettings()
        {
            string path = Application.StartupPath;
            SETTINGS_FILE = Path.Combine(path, "settings.xml");
            STATE_FILE = Path.Combine(path, "savedstate.xml");
        }

        public int MaxRowHeight
        {
            get { return _maxRowHeight; }
            set 
            { 
                _maxRowHeight = value;
                SaveState();
            }
        }
        public bool DoSave
        {
            get { return _doSave; }
            set
            {
                _doSave = value;
                SaveState();
            }
        }
        public bool AllowSave
        {
            get { return _allowSave; }
            set { _allowSave = value; }
        }

        public void SaveState()
        {
            if (!AllowSave)
                return;

            XmlSerializer ser = new XmlSerializer(typeof(AmortCalcFormSettings));
            // Each save overwrites settings.xml with the current values.
            TextWriter writer = new StreamWriter(SETTINGS_FILE);
            ser.Serialize(writer, this);
            writer.Close();
        }
    }
}
