/*
 * Fills a host-supplied DataTable with title rows from one of four sources: pairings of two name
 * lists, lines of a text file, a template filled from item parameters, or a random reordering of
 * the rows already in the table. Each filling method sends a status and a wait request, then adds
 * rows to ResultTable. In a finally block it sends the wait request again, asks the save callback
 * to persist the table and signals completion, so the host hears back even when the filling loop
 * throws. The caller sets the inputs and ResultTable before calling a method. Process only runs
 * the save-and-complete sequence.
 */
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
    internal class TitleBatchJob
    {
        /// <summary>
        /// Callbacks to the host; each Raise helper below calls its delegate only when it is set.
        /// </summary>
        public InvokDelegate.StringHandler OnStatus;

        public InvokDelegate.SetProcessValueHandler OnProgress;
        public InvokDelegate.CompleteHandler OnCompleted;
        public InvokDelegate.SaveDataHandler OnSaveRequested;
        public InvokDelegate.WaitHandler OnWaitRequested;
        public InvokDelegate.ErrorProcHandler OnError;

        /// <summary>
        /// BuildCombinations reads these: when both hold names, each primary is paired with each
        /// secondary; when one is empty, the other is copied deduplicated; when both are empty, no
        /// rows are added.
        /// </summary>
        public List<String> PrimaryNames;
        public List<String> SecondaryNames;
        /// <summary>
        /// Only LoadFromFile reads this; a null or missing path makes File.ReadAllLines throw,
        /// after which the finally callbacks still run.
        /// </summary>
        public String FilePath = null;
        public List<SdItem> Items;
        /// <summary>
        /// Must be set before any run method, with every column that method writes; NewRow on null
        /// throws, and naming a column absent from the schema throws ArgumentException.
        /// </summary>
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
        /// <summary>
        /// BuildFromItems replaces three tokens from the string table in this text with each item's
        /// Param1, Param2 and Param3.
        /// </summary>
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
        /// <summary>
        /// Written into rows from the joined branch of BuildCombinations, from LoadFromFile and
        /// from BuildFromItems; the single-list branches of BuildCombinations leave that column
        /// unset.
        /// </summary>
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
            // New rows go into ResultTable, which the save callback writes.
            // OnStatus is called directly here and in the other run methods, so it must be set
            // before they run.
            OnStatus(StringResources.Strings.A4I8VJMpTw(1472));
            RaiseWait();
            // Holds every title added during this call, so duplicates are caught only within one
            // run; rows already in resultTable are not checked, and matching is exact and
            // case-sensitive.
            ArrayList seenTitles = new ArrayList();
            DateTime now = DateTime.Now;

            try
            {
                // This branch is also taken when both lists are empty, adding nothing.
                if (SecondaryNames.Count == 0)
                {
                    foreach (String primaryName in PrimaryNames)
                    {
                        if (!seenTitles.Contains(primaryName))
                        {
                            seenTitles.Add(primaryName);
                            DataRow dr = resultTable.NewRow();
                            dr[StringResources.Strings.A4I8VJMpTw(1500)] = primaryName;
                            dr[StringResources.Strings.A4I8VJMpTw(1514)] = false;
                            resultTable.Rows.Add(dr);
                        }
                    }
                }
                else if (PrimaryNames.Count == 0)
                {
                    foreach (String secondaryName in SecondaryNames)
                    {
                        if (!seenTitles.Contains(secondaryName))
                        {
                            seenTitles.Add(secondaryName);
                            DataRow dr = resultTable.NewRow();
                            dr[StringResources.Strings.A4I8VJMpTw(1500)] = secondaryName;
                            dr[StringResources.Strings.A4I8VJMpTw(1514)] = false;
                            resultTable.Rows.Add(dr);
                        }
                    }
                }
                else
                {

                    // For Primary {x} and Secondary {x, y}: x with x is skipped, and x with y
                    // yields one row whose title is x, the separator, then y.
                    foreach (String primaryName in PrimaryNames)
                    {

                        foreach (String secondaryName in SecondaryNames)
                        {
                            // The equality check uses the raw names, before stripping.
                            if (primaryName == secondaryName)
                            {
                                continue;
                            }

                            // Every occurrence of two strings from the string table is stripped
                            // from both names; a name made only of those strings becomes empty and
                            // the pair is dropped below.
                            String tHouTiStr = primaryName.Replace(StringResources.Strings.A4I8VJMpTw(1530), "").Replace(StringResources.Strings.A4I8VJMpTw(1552), "");
                            String tYouTiStr = secondaryName.Replace(StringResources.Strings.A4I8VJMpTw(1530), "").Replace(StringResources.Strings.A4I8VJMpTw(1552), "");
                            if (tHouTiStr == "" || tYouTiStr == "")
                            {
                                continue;
                            }
                            // seenTitles records each joined title, so a repeated pair is
                            // added once. For example, Primary {a, a} and Secondary {b} give one
                            // row.
                            if (!seenTitles.Contains(tHouTiStr + StringResources.Strings.A4I8VJMpTw(1570) + tYouTiStr))
                            {
                                seenTitles.Add(tHouTiStr + StringResources.Strings.A4I8VJMpTw(1570) + tYouTiStr);

                                DataRow dr = resultTable.NewRow();


                                dr["BiaoTiStr"] = tHouTiStr + StringResources.Strings.A4I8VJMpTw(1570) + tYouTiStr;
                                dr[StringResources.Strings.A4I8VJMpTw(1600)] = batchName;
                                dr[StringResources.Strings.A4I8VJMpTw(1514)] = false;
                                resultTable.Rows.Add(dr);
                            }

                        }

                    }

                }
            }
            finally
            {

                // Also runs when a row add throws, for example on a null name in the joined
                // branch; the save and completion callbacks fire before the exception propagates.
                OnStatus(StringResources.Strings.A4I8VJMpTw(1622));
                RaiseWait();
                RaiseSave();
                OnStatus(StringResources.Strings.A4I8VJMpTw(1696));
                RaiseCompleted();

            }
            // Prints the elapsed seconds to the console; an exception skips this line.
            Console.WriteLine((DateTime.Now - now).TotalSeconds.ToString());
        }

        /// <summary>
        ///从文件中导入未发表题
        /// </summary>
        public void LoadFromFile()
        {
            OnStatus(StringResources.Strings.A4I8VJMpTw(1472));
            RaiseWait();
            try
            {
                // The whole file is read at once with Encoding.Default, whose code page depends on
                // the runtime and machine.
                foreach (String line in File.ReadAllLines(FilePath, Encoding.Default))
                {
                    if (line.Trim() != "")
                    {
                        DataRow dr = resultTable.NewRow();
                        string title = line.Trim();
                        // A 60-character trimmed line keeps its first 50 characters; repeated
                        // lines each get their own row, since nothing here checks for duplicates.
                        title = (title.Length > 50) ? title.Substring(0, 50) : title;
                        dr["BiaoTiStr"] = title;
                        // The Param columns get empty strings, not DBNull.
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
                // A null SourceItems or Template throws inside the try, so the finally block still
                // saves and completes.
                foreach (SdItem item in sourceItems)
                {
                    DataRow dr = resultTable.NewRow();
                    // Replacements run in order, so text inserted for Param1 that contains the
                    // second or third token is replaced too; a null parameter removes its token,
                    // since String.Replace treats a null new value as empty.
                    dr["BiaoTiStr"] = template.Replace(StringResources.Strings.A4I8VJMpTw(1816), item.Param1).Replace(StringResources.Strings.A4I8VJMpTw(1830), item.Param2).Replace(StringResources.Strings.A4I8VJMpTw(1844), item.Param3);
                    dr["Param1"] = item.Param1;
                    dr["Param2"] = item.Param2;
                    dr["Param3"] = item.Param3;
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
            List<object[]> rowValues = new List<object[]>();
            // Values are copied through ItemArray before Delete; in ADO.NET a row already accepted
            // stays in the table marked Deleted, so the save callback can see it.
            foreach (DataRow dr in resultTable.Rows)
            {
                rowValues.Add(dr.ItemArray);
                dr.Delete();
            }

            //清空表
            da.RunSql(StringResources.Strings.A4I8VJMpTw(1916));
            // Only the reinsertion loop is guarded; an exception from the copy loop or the SQL
            // call above skips the save and completion callbacks.
            try
            {
            while (rowValues.Count > 0)
            {
                // Each pass moves one randomly chosen value array into a new row, so three copied
                // rows take three passes; GetARandNum must return 0 to Count - 1 or the indexer
                // throws.
                int index = TextHelper.GetARandNum(rowValues.Count);
                object[] values = rowValues[index];
                DataRow dr = resultTable.NewRow();
                dr.ItemArray = values;
                resultTable.Rows.Add(dr);
                // List.Remove compares arrays by reference, so only the chosen array is dropped
                // even when two rows hold equal values.
                rowValues.Remove(values);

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
        /// Changes no rows; the first status goes through the null-checked helper, and the second
        /// calls OnStatus directly.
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
        /// <param name="text"></param>
        public void RaiseStatus(string text)
        {
            // The null check lets a host leave this hook unset; the run methods call OnStatus
            // directly instead.
            if (OnStatus != null)
                OnStatus(text);
        }
        //设置进度条
        public void RaiseProgress(int value, int maxValue, string text)
        {
            if (OnProgress != null)
                OnProgress(value, maxValue, text);
        }

        /// <summary>
        /// RaiseCompleted, RaiseWait and RaiseSave follow the same pattern, so an unset hook is
        /// skipped silently.
        /// </summary>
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
