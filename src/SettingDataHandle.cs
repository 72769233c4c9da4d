/*
 * Keeps the application's settings in one shared SettingData object and stores it as XML.
 * LoadFromXmlFile reads the config file into Instance. If no file exists, it first writes one
 * holding default values. SaveToXmlFile writes Instance back to the same path from GetSettingPath.
 * Other code reads and changes settings through Instance's properties, so a load at start and a
 * save after changes keep the file and memory in step.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace I0RLinkSoft
{
    [Serializable]
    public class SettingData
    {
        private string _comName;
        private int _intervalIndex;
        private int _intervalValue;
        private double _IoLimit;
        private double _IorLimit;
        private double _AmALimit;
        private bool _IoLimitValid;
        private bool _IorLimitValid;
        private bool _AmALimitValid;
        private int _IorType;
        private bool _bIsNotFirstStart;
        private int _maxDataCount;
        private bool _bIsmAUnit;

        [NonSerializedAttribute]
        static private SettingData _instance;//전역적으로 사용하기 위한 변수

        /// <summary>
        /// Property
        /// </summary>
        
        public string ComName
        {
            get
            {
                return _comName;
            }
            set
            {
                _comName = value;
            }
        }
        public int IntervalIndex
        {
            get
            {
                return _intervalIndex;
            }
            set
            {
                _intervalIndex = value;
            }
        }

        public int IntervalValue
        {
            get
            {
                return _intervalValue;
            }
            set
            {
                _intervalValue = value;
            }
        }

        public double IoLimit
        {
            get
            {
                return _IoLimit;
            }
            set
            {
                _IoLimit = value;
            }
        }

        public double IorLimit
        {
            get
            {
                return _IorLimit;
            }
            set
            {
                _IorLimit = value;
            }
        }

        public bool IoLimitValid
        {
            get
            {
                return _IoLimitValid;
            }
            set
            {
                _IoLimitValid = value;
            }
        }

        public bool IorLimitValid
        {
            get
            {
                return _IorLimitValid;
            }
            set
            {
                _IorLimitValid = value;
            }
        }

        public int IorType
        {
            get
            {
                return _IorType;
            }
            set
            {
                _IorType = value;
            }
        }

        public bool BIsNotFirstStart
        {
            get
            {
                return _bIsNotFirstStart;
            }
            set
            {
                _bIsNotFirstStart = value;
            }
        }

        public int maxDataCount
        {
            get
            {
                return _maxDataCount;
            }
            set
            {
                _maxDataCount = value;
            }
        }

        public double AmALimit
        {
            get
            {
                return _AmALimit;
            }
            set
            {
                _AmALimit = value;
            }
        }

        public bool AmALimitValid
        {
            get
            {
                return _AmALimitValid;
            }
            set
            {
                _AmALimitValid = value;
            }
        }

        public bool bIsmAUnit
        {
            get
            {
                return _bIsmAUnit;
            }
            set
            {
                _bIsmAUnit = value;
            }
        }

        [XmlIgnore]
        static public SettingData Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SettingData();
                }

                return _instance;
            }

            set
            {
                _instance = value;
            }
        }

        // Load setting Data
        static public bool LoadFromXmlFile()
        {
            // Returns true only when no file existed and a default one was written, which callers
            // can use to spot a first run.
            string sPath = GetSettingPath();
            bool bDefaultMade = false;

            //sPath: File path where to de save the setting data.
            if (false == System.IO.File.Exists(sPath))
            {
                //Create the default setting data 
                FileStream fs = System.IO.File.Create(sPath);
                // The new empty file is closed before SaveToXmlFile reopens the same path and
                // fills it with the default values.
                fs.Close();
                SettingData.Instance.setDefault();
                SettingData.Instance.ComName = null;
                SettingData.SaveToXmlFile(); 
                bDefaultMade = true;
            }
            else
            {
                // Deserialize below builds a new object, so these values stay only on the object
                // it replaces.
                SettingData.Instance.setDefault();
            }

            // Both branches reach here with a file on disk. The whole document is read, and the
            // new object it yields replaces Instance.
            FileStream fstream = new System.IO.FileStream(sPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Object obj;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SettingData));
                obj = serializer.Deserialize(fstream);
            }
            finally
            {
                // The stream is closed in finally so a malformed file still releases its handle.
                // The exception then propagates, and Instance keeps its previous object, now
                // holding setDefault values.
                fstream.Close();
            }
            Instance = (SettingData)obj;

            return bDefaultMade;
        }

        // Save in file, setting datas
        static public void SaveToXmlFile()
        {
            string sPath = GetSettingPath();

            // FileMode.Create truncates any existing file, so each save rewrites the whole
            // document from the current Instance.
            FileStream fstream = new System.IO.FileStream(sPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            XmlSerializer serializer = new XmlSerializer(typeof(SettingData));
            serializer.Serialize(fstream, SettingData.Instance);
            fstream.Close();
        }

        // Get setting data file path
        static private string GetSettingPath()
        {
            string sConfigPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The result is a path relative to the current working directory, named from
            // Application.ProductName; for example, a product name X gives .\X.config.
            sConfigPath = ".\\" + Application.ProductName + ".config";
            return  sConfigPath;
        }

        // Setting data set Default setting
        public void setDefault()
        {
            IntervalIndex = TimeSelect.FAST;
            IntervalValue = 1;
            ComName = null;
            IoLimit = 00;
            IorLimit = 00;
            AmALimit = 00;
            IoLimitValid = false;
            IorLimitValid = false;
            AmALimitValid = false;
            IorType = TYPE.I0R500;
            // Because this starts false, a freshly written default file records a first start
            // until other code sets it and saves.
            BIsNotFirstStart = false;
            maxDataCount = TextDef.MAX_LINE_DEFAULT;
            bIsmAUnit = true;
        }
    }
}
