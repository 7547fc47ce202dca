/*
 * Uploads one picture file and one video file for a product through a PostPublisher. The video's
 * returned address is kept in VideoUrl and the picture's is stored as a TuPian row. It reports
 * through the same six delegate fields and null-checking On wrappers as TuPian. Before UpdateFiles
 * runs, Site, ImgFile, VideoFile, ChanPinId and OutPutText need to be assigned.
 */
using System.Web;
using System.Management;
using System.Windows.Forms;

namespace SoHuHao
{
    public class Video
    {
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

        private string videoUrl;
        public string VideoUrl
        {
            get { return this.videoUrl; }
            set { this.videoUrl = value; }
        }

        /// <summary>
        /// ImgFile and VideoFile are the local paths that UpdateFiles hands to UpdateImg; neither
        /// constructor sets them.
        /// </summary>
        private string imgFile;
        public string ImgFile
        {
            get { return this.imgFile; }
            set { this.imgFile = value; }
        }

        private string videoFile;
        public string VideoFile
        {
            get { return this.videoFile; }
            set { this.videoFile = value; }
        }
        private PostPublisher site;
        public PostPublisher Site
        {
            get { return this.site; }
            set { this.site = value; }
        }

        public Video()
        {
        }

        /// <summary>
        /// Takes addresses and a product id but no file paths, so ImgFile and VideoFile stay null
        /// until they are set.
        /// </summary>
        public Video(string id, string imgUrl, string videoUrl, string chanPinId)
        {
            this.id = id;
            this.imgUrl = imgUrl;
            this.videoUrl = videoUrl;
            this.chanPinId = chanPinId;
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
        /// Both uploads finish before either result is checked, and both go through UpdateImg with
        /// the same product id.
        /// </summary>
        public void UpdateFiles()
        {
            OutPutText("正在视频文件……");

            string uploadedImgUrl = site.UpdateImg(imgFile, chanPinId);
            string uploadedVideoUrl = site.UpdateImg(videoFile, chanPinId);
            // The video's returned address is kept on this record.
            if (uploadedVideoUrl != "")
            {
                // Only the in-memory VideoUrl changes; no database write is made for the video
                // here.
                videoUrl = uploadedVideoUrl;
            }

            // The picture's returned address is saved as a TuPian row for this product.
            if (uploadedImgUrl != "")
            {
                // The row is written with the same Builder, dr and BuilderClose steps that
                // TuPian.Add uses.
                DataAccess dao = new DataAccess();

                dao.Builder("TuPian");
                dao.dr["imgUrl"] = uploadedImgUrl;
                dao.dr["chanPinId"] = chanPinId;
                dao.BuilderClose();
            }
            
            // Complete fires once whether or not either upload returned an address.
            OnComplete();
        }
    }
}
