using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Text;
using System.Data;
using SoHuHao;
using InvokDelegate = SoHuHao.InvokDelegate;

namespace BatchImport
{
    /// <summary>
    /// Each run method ends with RaiseCompleted in a finally block, so the screen is told the run
    /// finished even when the work throws.
    /// </summary>
    internal class TitleBatchJob
    {
        public InvokDelegate.StringHandler OnStatus;

        public InvokDelegate.SetProcessValueHandler OnProgress;
        public InvokDelegate.CompleteHandler OnCompleted;
        public InvokDelegate.SaveDataHandler OnSaveRequested;
        public InvokDelegate.WaitHandler OnWaitRequested;
        public InvokDelegate.ErrorProcHandler OnError;

        public List<String> PrimaryNames;
        public List<String> SecondaryNames;
        public String FilePath = null;
        public List<SdItem> Items;
        private DataTable resultTable;
        /// <summary>
        /// 未对比上传表(混排)
        /// </summary>
        public DataTable ResultTable
        {
            get
            {
                return resultTable;
            }
            set
            {
                resultTable = value;
            }
        }
        private List<SdItem> sourceItems;
        public List<SdItem> SourceItems
        {
            get
            {
                return sourceItems;
            }
            set
            {
                sourceItems = value;
            }
        }
        private String template;
        public String Template
        {
            get
            {
                return template;
            }
            set
            {
                template = value;
            }
        }
        private String batchName;
        public String BatchName
        {
            get
            {
                return batchName;
            }
            set
            {
                batchName = value;
            }
        }

        //编排新的题目
        public void BuildCombinations()
        {
            DataAccess da = new DataAccess();
            // New rows go into ResultTable, which the save callback writes.
            DataTable curTable = resultTable;
            // OnStatus is called directly here and in the other run methods, so it must be set
            // before they run.
            OnStatus(StringResources.Strings.A4I8VJMpTw(1472));
            RaiseWait();
            ArrayList tStrValueList1 = new ArrayList();
            DateTime now = DateTime.Now;

            try
            {
                // When one list is empty, the other list's values become titles unchanged.
                // Otherwise every pair from the two lists is joined.
                if (SecondaryNames.Count == 0)
                {
                    foreach (String Value1 in PrimaryNames)
                    {
                        if (!tStrValueList1.Contains(Value1))
                        {
                            tStrValueList1.Add(Value1);
                            DataRow dr = curTable.NewRow();
                            dr[StringResources.Strings.A4I8VJMpTw(1500)] = Value1;
                            dr[StringResources.Strings.A4I8VJMpTw(1514)] = false;
                            curTable.Rows.Add(dr);
                        }
                    }
                }
                else if (PrimaryNames.Count == 0)
                {
                    foreach (String Value2 in SecondaryNames)
                    {
                        if (!tStrValueList1.Contains(Value2))
                        {
                            tStrValueList1.Add(Value2);
                            DataRow dr = curTable.NewRow();
                            dr[StringResources.Strings.A4I8VJMpTw(1500)] = Value2;
                            dr[StringResources.Strings.A4I8VJMpTw(1514)] = false;
                            curTable.Rows.Add(dr);
                        }
                    }
                }
                else
                {

                    foreach (String Value1 in PrimaryNames)
                    {

                        foreach (String Value2 in SecondaryNames)
                        {
                            // A phrase is never paired with itself, so lists that share "a" never
                            // yield "a" joined to "a".
                            if (Value1 == Value2)
                            {
                                continue;
                            }

                            // Both parts are stripped of two strings before joining. A part left
                            // empty after stripping drops the pair.
                            String tHouTiStr = Value1.Replace(StringResources.Strings.A4I8VJMpTw(1530), "").Replace(StringResources.Strings.A4I8VJMpTw(1552), "");
                            String tYouTiStr = Value2.Replace(StringResources.Strings.A4I8VJMpTw(1530), "").Replace(StringResources.Strings.A4I8VJMpTw(1552), "");
                            if (tHouTiStr == "" || tYouTiStr == "")
                            {
                                continue;
                            }
                            // tStrValueList1 records each joined title, so a repeated pair is
                            // added once. For example, Primary {a, a} and Secondary {b} give one
                            // row.
                            if (!tStrValueList1.Contains(tHouTiStr + StringResources.Strings.A4I8VJMpTw(1570) + tYouTiStr))
                            {
                                tStrValueList1.Add(tHouTiStr + StringResources.Strings.A4I8VJMpTw(1570) + tYouTiStr);

                                DataRow dr = curTable.NewRow();


                                dr["BiaoTiStr"] = tHouTiStr + StringResources.Strings.A4I8VJMpTw(1570) + tYouTiStr;
                                // Only the paired branch stamps batchName on the row.
                                dr[StringResources.Strings.A4I8VJMpTw(1600)] = batchName;
                                dr[StringResources.Strings.A4I8VJMpTw(1514)] = false;
                                curTable.Rows.Add(dr);
                            }

                        }

                    }

                }
            }
            finally
            {

                OnStatus(StringResources.Strings.A4I8VJMpTw(1622));
                RaiseWait();
                RaiseSave();
                OnStatus(StringResources.Strings.A4I8VJMpTw(1696));
                RaiseCompleted();

            }
            // Elapsed seconds go to the console only.
            TimeSpan tts = DateTime.Now - now;
            Console.WriteLine(tts.TotalSeconds.ToString());
        }

        /// <summary>
        ///从文件中导入未发表题
        /// </summary>
        public void LoadFromFile()
        {
            DataAccess da = new DataAccess();
            OnStatus(StringResources.Strings.A4I8VJMpTw(1472));
            RaiseWait();
            try
            {
                // Encoding.Default is the system ANSI code page, so the file is read in that
                // encoding. Blank and whitespace-only lines are skipped.
                foreach (String tLineValue in File.ReadAllLines(FilePath, Encoding.Default))
                {
                    if (tLineValue.Trim() != "")
                    {
                        // resultTable must be set before this runs. The rows are added to it, then
                        // RaiseSave is raised.
                        DataRow dr = resultTable.NewRow();
                        string tt = tLineValue.Trim();
                        // A title is trimmed and then cut to 50 characters, so a 60-character line
                        // keeps characters 0 to 49.
                        tt = (tt.Length > 50) ? tt.Substring(0, 50) : tt;
                        dr["BiaoTiStr"] = tt;
                        // Imported titles carry no parameters, so the three Param columns are
                        // empty strings.
                        dr["Param1"] = "";
                        dr["Param2"] = "";
                        dr["Param3"] = "";
                        dr[StringResources.Strings.A4I8VJMpTw(1600)] = batchName;
                        dr["FromSource"] = 0;
                        resultTable.Rows.Add(dr);
                    }
                }
            }
            finally
            {
                OnStatus(StringResources.Strings.A4I8VJMpTw(1780));
                RaiseWait();
                RaiseSave();
                OnStatus(StringResources.Strings.A4I8VJMpTw(1696));
                RaiseCompleted();
            }
        }


        public void BuildFromItems()
        {
            DataAccess da = new DataAccess();
            DataTable curTable = da.GetTable(StringResources.Strings.A4I8VJMpTw(1428));
            OnStatus(StringResources.Strings.A4I8VJMpTw(1472));
            RaiseWait();
            try
            {
                // sourceItems, template and resultTable must all be set. Each item yields one row.
                foreach (SdItem tLineValue in sourceItems)
                {
                    DataRow dr = resultTable.NewRow();
                    // The three placeholders are filled from the item's parameters. String.Replace
                    // removes a placeholder when the parameter is null.
                    dr["BiaoTiStr"] = template.Replace(StringResources.Strings.A4I8VJMpTw(1816), tLineValue.Param1).Replace(StringResources.Strings.A4I8VJMpTw(1830), tLineValue.Param2).Replace(StringResources.Strings.A4I8VJMpTw(1844), tLineValue.Param3);
                    dr["Param1"] = tLineValue.Param1;
                    dr["Param2"] = tLineValue.Param2;
                    dr["Param3"] = tLineValue.Param3;
                    dr[StringResources.Strings.A4I8VJMpTw(1858)] = batchName;
                    dr["FromSource"] = 0;
                    resultTable.Rows.Add(dr);
                }
            }
            finally
            {
                OnStatus(StringResources.Strings.A4I8VJMpTw(1780));
                RaiseWait();
                RaiseSave();
                OnStatus(StringResources.Strings.A4I8VJMpTw(1696));
                RaiseCompleted();
            }
        }

        public void ShuffleRows()
        {
            RaiseWait();
            OnStatus(StringResources.Strings.A4I8VJMpTw(1880));
            DataAccess da = new DataAccess();
            List<object[]> arrayList = new List<object[]>();
            // Row values are copied out before the rows are marked Deleted. ItemArray returns a
            // new array, so the copies survive the deletion.
            foreach (DataRow dr in resultTable.Rows)
            {
                arrayList.Add(dr.ItemArray);
                dr.Delete();
            }

            //清空表
            da.RunSql(StringResources.Strings.A4I8VJMpTw(1916));
            // The shuffled rows go back into resultTable, so the save writes them.
            DataTable dt = resultTable;
            try
            {
            while (arrayList.Count > 0)
            {
                // Each pass draws one remaining row at random, so every row is added exactly once.
                int r = TextHelper.GetARandNum(arrayList.Count);
                object[] tr = arrayList[r];
                DataRow dr = dt.NewRow();
                // ItemArray is assigned as a whole, so dt must have the same column layout as
                // resultTable.
                dr.ItemArray = tr;
                dt.Rows.Add(dr);
                // Remove matches arrays by reference, so only the drawn array goes, even if
                // another row holds equal values.
                arrayList.Remove(tr);

            }
                
            }
            finally
            {
                OnStatus(StringResources.Strings.A4I8VJMpTw(1780));
                RaiseWait();
                RaiseSave();
                OnStatus(StringResources.Strings.A4I8VJMpTw(1956));
                RaiseCompleted();
            }
        }

        /// <summary>
        /// Does no work of its own. It only raises the status, wait, save and completion callbacks,
        /// in that order.
        /// </summary>
        public void Process()
        {
            RaiseStatus(StringResources.Strings.A4I8VJMpTw(1978));
            RaiseWait();
            RaiseSave();
            OnStatus(StringResources.Strings.A4I8VJMpTw(2006));
            RaiseCompleted();
        }


        #region UI触发
        /// <summary>
        /// 设置标题框标题的回调
        /// </summary>
        /// <param name="tNow"></param>
        public void RaiseStatus(string tNow)
        {
            // Unset handlers are skipped without error.
            if (OnStatus != null)
                OnStatus(tNow);
        }
        //设置进度条
        public void RaiseProgress(int min, int max, string tNow)
        {
            if (OnProgress != null)
                OnProgress(min, max, tNow);
        }

        public void RaiseCompleted()
        {
            if (OnCompleted != null)
                OnCompleted();
        }

        public void RaiseWait()
        {
            if (OnWaitRequested != null)
                OnWaitRequested();
        }

        /// <summary>
        /// 错误处理回调
        /// </summary>
        /// <param name="Msg">错误信息</param>
        public void RaiseError(String Msg)
        {
            if (OnError != null)
                OnError(Msg);
        }

        //界面保存数据回调

        public void RaiseSave()
        {
            if (OnSaveRequested != null)
                OnSaveRequested();
        }
        #endregion
    }

}
