/*
 * Reads update.config files and compares their file versions. AppUpdater.DownAutoUpdateFile first
 * fetches the remote config from UpdaterUrl into a folder. CheckForUpdate then matches it, file by
 * file, against the local config. UpdaterUrl must be set before the download, and the download
 * reports only true or false because every error is swallowed.
 */
using System.Collections;
using System.Net;
using System.Xml;

namespace UpdateFile
{
    /// <summary>
    /// update.config: &lt;AutoUpdater&gt;&lt;aupdaterUrl&gt;…&lt;/aupdaterUrl&gt;&lt;Files&gt;&lt;File Name="…" Ver="…" /&gt;…
    /// </summary>
    public class XmlFiles : XmlDocument
    {
        public XmlFiles(string path)
        {
            Load(path);
        }

        public string GetNodeValue(string name)
        {
            XmlNode node = SelectSingleNode("//" + name);
            // A missing node gives "" rather than null, so an absent node and an empty one look
            // the same.
            return node == null ? "" : node.InnerText;
        }
    }

    public class AppUpdater
    {
        public string UpdaterUrl;

        // 下载远程 update.config 到 dir
        public bool DownAutoUpdateFile(string dir)
        {
            try
            {
                System.IO.Directory.CreateDirectory(dir);
                // The file name is joined by plain concatenation, so dir needs a trailing
                // separator: "upd" would give "updupdate.config".
                new WebClient().DownloadFile(UpdaterUrl, dir + "update.config");
                return true;
            }
            catch
            {
                return false;
            }
        }

        // 远程与本地版本不同(或本地没有)的文件数，文件名与远程版本放在 updateFileList
        public int CheckForUpdate(string serverXmlFile, string localXmlFile, out Hashtable updateFileList)
        {
            updateFileList = new Hashtable();
            XmlFiles local = new XmlFiles(localXmlFile);
            foreach (XmlElement file in new XmlFiles(serverXmlFile).SelectNodes("//File"))
            {
                string name = file.GetAttribute("Name");
                XmlElement old = (XmlElement)local.SelectSingleNode("//File[@Name='" + name + "']");
                // Versions are compared as text, not ordered, so any difference counts: a local
                // 2.0 against a server 1.9 is still listed.
                if (old == null || old.GetAttribute("Ver") != file.GetAttribute("Ver"))
                {
                    // If a name appears twice on the server, the later Ver overwrites the earlier
                    // one and the name is counted once.
                    updateFileList[name] = file.GetAttribute("Ver");
                }
            }
            return updateFileList.Count;
        }
    }
}
