using System;
using System.IO;
using System.Xml;
using UnityEngine;
using System.Xml.Serialization;
using System.Text;

/// <summary>
/// Writes the score list to XML every frame while dead and reads it back every frame while alive.
/// </summary>
public class _GameSaveLoad : MonoBehaviour {
	public static _GameSaveLoad instance;
	public Rect _Save;
	public Rect _Load;
	public Rect _SaveMSG;
	public Rect _LoadMSG;
	public bool _ShouldSave;
	public bool _ShouldLoad;
	public bool _SwitchSave;
	public bool _SwitchLoad;
    public string _FileLocation;
    public string _FileName;
    public GameObject b1;
    public GameObject Witch;
    public static GameObject a;
    public GameObject[] actives;

    // the data that we will save
    public static UserData myData; //public
    public string _PlayerName;
    public string _data;
    public string[] enemyName;
    public float[] enemyHealth;
    public Vector3[] enemyPos;
    public float[] enemyMeshData;
    // this is the control i for the saveGameController to save multiple box and copy the data and status
    public int i;
    public Vector3 VPosition;


    /// <summary>
    /// Empty; all setup happens in Start.
    /// </summary>
    void Awake()
    {
        
    }

    // we only have 1 scene so 
    // this operation will be done only in one time
    void Start()
    {
        i = 0;
        instance = this;

        //get the directory for the saving file
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // Strips the last path segment from dataPath; the next line strips one more and
            // appends Documents.
            _FileLocation = Application.dataPath.Substring(0, Application.dataPath.LastIndexOf('/'));
            _FileName = _FileLocation.Substring(0, _FileLocation.LastIndexOf("/"))
                + "/Documents/SaveData.xml";
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            _FileLocation = Application.dataPath;
            // On Android the file goes under persistentDataPath; on other platforms the name is
            // relative to the working directory.
            _FileName = Application.persistentDataPath+"/SaveData2.xml";
        }
        else
        {
            _FileLocation = Application.dataPath;
            _FileName = "SaveData2.xml";
        }
        _PlayerName = "jordan";

        // The array must be created here, because a fresh UserData holds a struct whose array
        // field is null.
        myData = new UserData();
        myData._iUser.EQMStoreData = new int[9];
    }

    void Update()
    { 
            // The file is rewritten every frame while dead, not once per death.
            if (_LifeLeft.isDead)
            {
                // Copies up to Program.bestScores.Length entries; ScoreList and EQMStoreData must be
                // at least that long.
                for (i = 0; i < Program.bestScores.Length; ++i)
                {
                    shoot.ScoreList[i] = myData._iUser.EQMStoreData[i];
                }
                _data = SerializeObject(myData);
                // write an xml file in a specific folder
                CreateXML();
            }
            else
            {
                // load the values from the xml file to "_data" first
                loadDataToplayer();
                // the the data from the xml is stored in "_data", at this stage, we should put all these values
                // into any type of container for later reference
                for (i = 0; i < Program.bestScores.Length; ++i)
                {
                    shoot.ScoreList[i] = myData._iUser.EQMStoreData[i];
                    Debug.Log(myData._iUser.EQMStoreData[i]);
                }

            }
            // i is a public field reused as the loop counter, so it is reset after each loop.
            i = 0;
  
    }

	// convert UTF8 byte array to string
	public string UTF8ByteArrayToString(byte[] characters) 
	{
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetString(characters);
	}

	// Convert a string to utf8 byte array
	public byte[] StringToUTF8ByteArray(string pXmlString)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetBytes(pXmlString);
	}
	
	// Here we serialize our UserData object of myData
	public string SerializeObject(object pObject)
	{
        MemoryStream memoryStream = new MemoryStream();
        XmlSerializer xs = new XmlSerializer(typeof(UserData));
        // The writer emits UTF-8, so the bytes are decoded with UTF-8 below to keep the text
        // intact.
        XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
        // convert the type of this data into XML
        xs.Serialize(xmlTextWriter, pObject);
        // convert this XML data to string
		// ToArray returns the whole buffer regardless of the stream position.
		return UTF8ByteArrayToString(memoryStream.ToArray());
	}
    // Here we Deserialize our xml string back to UserData object of myData
    public object DeserializeObject(string pXmlizedString)
	{
        XmlSerializer xs = new XmlSerializer(typeof(UserData));
        MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
        XmlTextReader xmlTextReader = new XmlTextReader(memoryStream);
        // A null resolver stops the reader from fetching external entities or DTDs while parsing
        // the file.
        xmlTextReader.XmlResolver = null;
        return xs.Deserialize(xmlTextReader);
    }

    public void CreateXML()
    {
        // CreateText truncates an existing file or creates a new one.
        FileInfo t = new FileInfo(_FileName);
        StreamWriter writer = t.CreateText();
        writer.Write(_data);
        writer.Close();
    }


	public void LoadXML()
	{
        if (!File.Exists(_FileName))
        {
            // A missing file yields an empty string, which loadDataToplayer treats as "no save".
            _data = string.Empty;
            return;
        }
        StreamReader r = File.OpenText(_FileName);
        _data = r.ReadToEnd();
        r.Close();
    }

    // I serialize the values as string and put into xml
    // In this function I convert all the values from xml back to DEMODATA
    // which is stored in myData

    public void loadDataToplayer()
    {
        // assign values from xml to myData.demoData   
        LoadXML();
        // if there is saved file
        if (_data != string.Empty)
        {   // We get our UserData myData from our xml file
            // Replaces myData with a new object, so the array made in Start is discarded on every
            // load.
            myData = (UserData)DeserializeObject(_data);
            // Program.bestScores and myData now share one array, so sorting bestScores also reorders
            // the stored data.
            Program.bestScores = myData._iUser.EQMStoreData;
        }
    }

}
