/*
 * Loads the user-interface text for the selected language from Config\Language.ini under the
 * application's base directory and exposes it through a lazily created shared instance. Reading
 * the file fills the static myIniData, whose [App] section names the active language section and
 * the updater entries; the text fields are then taken from that language section. setInstance
 * writes a new selection back to the same file and replaces the shared instance so the text is
 * reread. SetIniPath and SetIniData form a separate path that saves myIniData to a caller-chosen
 * file.
 */
using System;
using System.Text;
using IniParser;
using IniParser.Model;
using System.Runtime.CompilerServices;
using System.IO;

namespace Lang
{
    public class IniLanguageData
    {


        /// <summary>
        /// Parsed contents of Language.ini, shared by all instances; each constructor call replaces
        /// it, and setInstance and SetIniData write it back out.
        /// </summary>
        public static IniData myIniData;
        /// <summary>
        /// Target path for SetIniData, set only by SetIniPath.
        /// </summary>
        public static string iniPath;
        public string strLanguage;

        public string strUpdaterDongle;
        public string strUpdaterMouse;
        public string strUpdater4KDongle;
        public string strTitle;
        public string strTitleReceiver;
        public string strTitle4KReceiver;
        public string strTitleMouse;
        public string strTips;
        public string strUpdateMsg;

        //自身实例
        private static IniLanguageData myIniParam;

        /// <summary>
        /// 构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IniLanguageData()
        {
            strLanguage = "";

            strUpdaterDongle = "";
            strUpdaterMouse = "";
            strUpdater4KDongle = "";
            strTitle = "";
            strTitleReceiver = "";
            strTitle4KReceiver = "";
            strTitleMouse = "";
            strTips = "";
            strUpdateMsg = "";
            // The empty defaults above are overwritten here; if the file cannot be read, the
            // exception leaves the constructor and therefore getInstance.
            GetIniData();
        }

        /// <summary>
        /// 设定ini路径
        /// </summary>
        /// <param name="folderName">ini文件夹名称</param>
        /// <param name="iniName">ini文件名称</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetIniPath(string folderName, string iniName)
        {
            // Builds, for example, BaseDirectory + "Config" + "\\" + "Language.ini"; BaseDirectory
            // normally ends with a separator, so none is added before folderName. The path is
            // stored even when the file does not exist, in which case false is returned.
            IniLanguageData.iniPath = AppDomain.CurrentDomain.BaseDirectory + folderName + "\\" + iniName;

            if (System.IO.File.Exists(iniPath))
                return true;
            else
                return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIniData()
        {
            // Needs SetIniPath called first so iniPath is set, and a constructor run so myIniData
            // is loaded; it writes with the parser's default encoding, unlike setInstance.
            FileIniDataParser fileIni = new FileIniDataParser();
            fileIni.WriteFile(iniPath, myIniData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsFileExist(string fileName)
        {
            // Looks in the ModelBle folder under the base directory, not in the Config folder used
            // elsewhere; a missing folder makes GetFiles throw.
            DirectoryInfo TheFolder = new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory + "ModelBle\\");

            foreach (var fileInfo in TheFolder.GetFiles())
            {
                var fName = fileInfo.Name;
                var eName = fileInfo.Extension;
                // Strips the extension, so "M1.bin" gives "M1"; the comparison with fileName is
                // exact and case-sensitive, and the first match returns true.
                string fullName = fName.Substring(0, fileInfo.Name.Length - eName.Length);
                Console.WriteLine(fullName);
                if (fullName == fileName)
                {
                    return true; ;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取一般ini节点的设定值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetIniData()
        {
            try
            {
                FileIniDataParser fileIni = new FileIniDataParser();
                // Lines starting with # are treated as comments in the language file.
                fileIni.Parser.Configuration.CommentString = "#";
                string path = AppDomain.CurrentDomain.BaseDirectory + "Config\\Language.ini";
                myIniData = fileIni.ReadFile(path, Encoding.UTF8);

                // [App] Select names the section to read the text from; for example,
                // Select=English makes the six text fields below come from [English].
                strLanguage = myIniData["App"]["Select"];
                strUpdaterDongle = myIniData["App"]["DongleUpdater"];
                strUpdaterMouse = myIniData["App"]["MouseUpdater"];
                strUpdater4KDongle = myIniData["App"]["4KDongleUpdater"];
                strTitle = myIniData[strLanguage]["Title"];
                strTitleReceiver = myIniData[strLanguage]["ReceiverTitle"];
                strTitle4KReceiver = myIniData[strLanguage]["4KReceiverTitle"];
                strTitleMouse = myIniData[strLanguage]["MouseTitle"];
                strTips = myIniData[strLanguage]["Tips"];
                strUpdateMsg = myIniData[strLanguage]["UpdateMsg"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 得到IniLanguageData自身物件
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IniLanguageData getInstance()
        {
            // The first call constructs the instance and so reads the file; later calls return it
            // without rereading.
            if (myIniParam == null)
            {
                myIniParam = new IniLanguageData();
            }

            return myIniParam;
        }

        /// <summary>
        /// 得到IniLanguageData自身物件
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IniLanguageData setInstance(string selectLanguage)
        {
            // Does nothing and returns null if getInstance has not yet created an instance.
            if (myIniParam != null)
            {
                myIniData["App"]["Select"] = selectLanguage;
                FileIniDataParser Language_fileIni = new FileIniDataParser();
                string path = AppDomain.CurrentDomain.BaseDirectory + "Config\\Language.ini";
                // The selection is saved to disk before the new instance is built, because the
                // constructor rereads the file rather than using the in-memory change.
                Language_fileIni.WriteFile(path, myIniData, Encoding.Unicode);
                // Objects obtained from earlier getInstance calls keep the old language's text, so
                // callers need the returned instance.
                myIniParam = new IniLanguageData();
            }

            return myIniParam;
        }
    }
}
