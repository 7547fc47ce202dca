/*
 * Holds one product row for a list view: its ids, name and post settings, its send state, and
 * per-product counts of titles, sent and unsent titles, images and content read from the database.
 * TongJi fills the counts through DataAccess queries keyed by the numeric id. SendComplate marks
 * the product sent in the chanpin table and in State before it recounts. FreshListItem then
 * redraws the attached OLVListItem on the UI thread so the new values show. Counts stay zero until
 * TongJi runs, and refreshing does nothing until ListItem is set.
 */
using BrightIdeasSoftware;
using System.Windows.Forms;
namespace SoHuHao
{
    public class ChanPin
    {
        private string _id;
        /// <summary>
        /// Total qianxiang rows for this product, set by TongJi; it always equals SendCount plus
        /// NoSendCount after a recount.
        /// </summary>
        private int _biaoTiCount;
        private int _sendCount;
        private int _noSendCount;
        private int _tuPianCount;
        private int _neiRongCount;
        private string _chanPinName;
        private string _postData;
        private string _attrIds;
        private string _userColumnId;
        /// <summary>
        /// Row in the list view that displays this object; while it is null, FreshListItem does
        /// nothing.
        /// </summary>
        private OLVListItem _listItem;
        private SendState _state;
        private string _keywords;
        private string _biaoTiName;
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int BiaotiCount
        {
            get
            {
                return _biaoTiCount;
            }
            set
            {
                _biaoTiCount = value;
            }
        }

        public int SendCount
        {
            get
            {
                return _sendCount;
            }
            set
            {
                _sendCount = value;
            }
        }

       

        public int NoSendCount
        {
            get
            {
                return _noSendCount;
            }
            set
            {
                _noSendCount = value;
            }
        }

        public int TuPianCount
        {
            get
            {
                return _tuPianCount;
            }
            set
            {
                _tuPianCount = value;
            }
        }

        public int NeiRongCount
        {
            get
            {
                return _neiRongCount;
            }
            set
            {
                _neiRongCount = value;
            }
        }

        public string ChanPinName
        {
            get { return _chanPinName; }
            set { _chanPinName = value; }
        }

        public string PostData
        {
            get
            {
                return _postData;
            }
            set
            {
                _postData = value;
            }
        }

        public string AttrIds
        {
            get
            {
                return _attrIds;
            }
            set
            {
                _attrIds = value;
            }
        }

        public string UserColumnId
        {
            get
            {
                return _userColumnId;
            }
            set
            {
                _userColumnId = value;
            }
        }

        public BrightIdeasSoftware.OLVListItem ListItem
        {
            get
            {
                return _listItem;
            }
            set
            {
                _listItem = value;
            }
        }
        /// <summary>
        /// 刷新显示
        /// </summary>
        public void FreshListItem()
        {
            // Any exception raised while refreshing is swallowed, so a failed redraw leaves the
            // row showing old values without any report.
            try
            {
                if (_listItem != null)
                {
                    BrightIdeasSoftware.ObjectListView olv = (BrightIdeasSoftware.FastObjectListView)_listItem.ListView;
                    // From a worker thread the call is marshalled to the control's thread and
                    // re-enters this method, where InvokeRequired is false and the row is redrawn;
                    // Invoke blocks until that finishes.
                    if (olv.InvokeRequired)
                    {
                        olv.Invoke(new MethodInvoker(FreshListItem));
                    }
                    else
                    {
                        olv.RefreshItem(_listItem);
                    }
                }
            }
            catch { }
        }
        public SendState State
        {
            get { return _state; }
            set { _state = value; }

        }

        public string Keywords
        {
            get
            {
                return _keywords;
            }
            set
            {
                _keywords = value;
            }
        }

        public string BiaoTiName
        {
            get
            {
                return _biaoTiName;
            }
            set
            {
                _biaoTiName = value;
            }
        }

        private string SqlId()
        {
            long value;
            // Only text that parses as a long reaches the SQL. For example, "42" gives "42", while
            // "12a", null or empty text gives "0", so the queries then target id 0.
            return long.TryParse(Id, out value) ? value.ToString() : "0";
        }

        public void SendComplate()
        {
            DataAccess da = new DataAccess();
            // The database is updated before TongJi recounts, and the recount comes before the
            // refresh, so the redrawn row shows the new counts.
            da.RunSql("update chanpin set sendstate=0 where id=" + SqlId());
            State = SendState.IsSend;
            TongJi();
            FreshListItem();
        }

        public void TongJi()
        {
            DataAccess da = new DataAccess();
            BiaotiCount = da.GetRsCount("select count(*) from qianxiang where chanpinid=" + SqlId());
            // sendstate=0 counts as sent, the same value SendComplate writes for chanpin rows.
            SendCount = da.GetRsCount("select count(*) from qianxiang where chanpinid=" + SqlId() + " and sendstate=0");
            // Derived rather than queried: 10 titles with 4 sent gives 6 unsent.
            NoSendCount = BiaotiCount - SendCount;
            TuPianCount = da.GetRsCount("select count(*) from tupian where chanpinid=" + SqlId());
            NeiRongCount = da.GetRsCount("select count(*) from neirong where chanpinid=" + SqlId());
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">产品编号</param>
        /// <param name="chanPinName">产品名称</param>
        /// <param name="attrIds">属性编号</param>
        /// <param name="userColumnId">基本信息编号</param>
        /// <param name="state">状态</param>
        public ChanPin(string id, string chanPinName, string attrIds, string userColumnId,SendState state)
        {
            
            // Counts, post data, keywords, title name and ListItem keep their defaults here; call
            // TongJi to load the counts.
            _id = id;
            _chanPinName = chanPinName;
            _attrIds = attrIds;
            _userColumnId = userColumnId;
            _state = state;
        }

    }
}
