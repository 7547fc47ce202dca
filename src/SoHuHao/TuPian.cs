/*
 * Uploads a set of local picture files through a PostPublisher and records each returned address
 * as a TuPian row for the product; it also serves as a plain picture record. Progress and results
 * go out through six delegate fields that the caller assigns, and the On methods invoke each one
 * only when it is set. Before UpdateFiles runs, FileNames, Site, ChanPinId and OutPutText must be
 * assigned.
 */
using System.Web;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace SoHuHao
{    
    public class TuPian
    {
        /// <summary>
        /// These are callbacks assigned by the caller. Any of them may stay null, and the On
        /// wrappers below skip a null one.
        /// </summary>
        public InvokDelegate.StringHandler OutPutText;
        public InvokDelegate.SetProcessValueHandler SetProcessValue;
        public InvokDelegate.CompleteHandler Complete;
        public InvokDelegate.SaveDataHandler SaveData;
        public InvokDelegate.WaitHandler Wait;
        public InvokDelegate.ErrorProcHandler Error;

        private string id;
        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private string chanPinId;
        public string ChanPinId
        {
            get { return this.chanPinId; }
            set { this.chanPinId = value; }
        }

        private string imgUrl;
        public string ImgUrl
        {
            get { return this.imgUrl; }
            set { this.imgUrl = value; }
        }


        private PostPublisher site;
        public PostPublisher Site
        {
            get { return this.site; }
            set { this.site = value; }
        }

        public TuPian()
        {
        }

        public TuPian(string id, string imgUrl, string chanPinId)
        {
            this.id = id;
            this.imgUrl = imgUrl;
            this.chanPinId = chanPinId;
        }


        private string[] fileNames;
        public string[] FileNames
        {
            get { return this.fileNames; }
            set { this.fileNames = value; }
        }

        public void OnOutPutText(string str)
        {
            if (OutPutText != null)
            {
                OutPutText(str);
            }
        }

        public void OnSetProcessValue(int value, int maxValue, string str)
        {
            if (SetProcessValue != null)
            {
                SetProcessValue(value, maxValue, str);
            }
        }

        public void OnComplete()
        {
            if (Complete != null)
            {
                Complete();
            }
        }

        public void OnWait()
        {
            if (Wait != null)
            {
                Wait();
            }
        }

        public void OnError(string str)
        {
            if (Error != null)
            {
                Error(str);
            }
        }
        public void OnSaveData()
        {
            if (SaveData != null)
            {
                SaveData();
            }
        }


        /// <summary>
        /// Inserts one row holding the address and the product id with no duplicate check, so
        /// adding the same address twice gives two rows. Builder, dr and BuilderClose are used in
        /// that order.
        /// </summary>
        public static void Add(string imgUrl, string chanPinId)
        {
            DataAccess dao = new DataAccess();
            dao.Builder("TuPian");
            dao.dr["imgUrl"] = imgUrl;
            dao.dr["chanPinId"] = chanPinId;
            dao.BuilderClose();
        }

        public void UpdateFiles()
        {
            int skippedCount = 0;
            int uploadedCount = 0;
            // The limit is in kilobytes: 1024 * 5000 = 5,120,000 bytes. Larger files are skipped
            // and counted in skippedCount.
            int maxSizeKb = 5000;
            // OutPutText is called directly rather than through OnOutPutText, so it must be
            // assigned before this runs.
            OutPutText("正在上传图片……");
            foreach (string fileName in fileNames)
            {
                FileInfo fi = new FileInfo(fileName);
                // For example, a 6,000,000-byte file exceeds 5,120,000 and is skipped before any
                // upload. A file of exactly 5,120,000 bytes is not greater than the limit, so it
                // is uploaded.
                if (fi.Length > 1024 * maxSizeKb)
                {
                    skippedCount += 1;
                    continue;
                }

                // Each file is uploaded under this record's product id. An empty returned address
                // adds no row, and the loop moves on to the next file either way.
                string uploadedImgUrl = site.UpdateImg(fileName, chanPinId);
                if (uploadedImgUrl != "")
                {
                    TuPian.Add(uploadedImgUrl, chanPinId);
                }
                uploadedCount += 1;
            }
            // Complete fires once after the loop, including when every file was skipped or
            // FileNames is empty.
            OnComplete();
        }
    }
}
