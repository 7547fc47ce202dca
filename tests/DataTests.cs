/*
 * xUnit tests of DataAccess and of the forms that save through it, each run on a database reset by
 * Kit.ResetDb. Builder and BuilderClose add one row through da.dr. BuilderEdit and
 * BuilderEditClose change the row a query finds, with @0 taking the first value after the SQL. The
 * later tests set private fields of FormChanPin, FormSys and FormMain through Kit.Field and
 * Kit.Call, then read the saved rows back, including the counts kept in chanpin. The last test
 * checks that FormProcess runs its TdStart delegate off the test thread.
 */
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Client.ProductPicker;
using SoHuHao;
using Xunit;

namespace Tests
{
    public class DataTests
    {
        // Builder with a bare table name and with a select, BuilderEdit, and GetRsCount either way.
        [Fact]
        public void BuilderAddsAndEditsRows()
        {
            Kit.ResetDb();
            DataAccess da = new DataAccess();
            // A bare table name and a full select both serve as Builder's source; each
            // BuilderClose writes its one new row.
            da.Builder("Log");
            da.dr["BiaoTiName"] = "标题";
            da.BuilderClose();
            da.Builder("select * from tbl_RndJuZi");
            da.dr["QuestionC"] = "句子";
            da.BuilderClose();
            // @0 takes "句子", so the edit changes the row just added.
            da.BuilderEdit("select * from tbl_RndJuZi where QuestionC=@0", "句子");
            da.dr["QuestionC"] = "新句子";
            da.BuilderEditClose();
            Assert.Equal("标题", da.GetRow("select * from Log")["BiaoTiName"]);
            Assert.Equal("新句子", da.GetRow("select * from tbl_RndJuZi")["QuestionC"]);
            Assert.Equal(1, da.GetRsCount("select * from tbl_RndJuZi"));
            Assert.Equal(1, da.GetRsCount("select count(*) from tbl_RndJuZi"));
            // A count(*) select always returns one row, yet the empty table gives 0. So GetRsCount
            // takes a count query's value rather than counting its rows.
            Assert.Equal(0, da.GetRsCount("select count(*) from RndCiYu"));
        }

        // Tables with generated columns through the command builder: a text added and changed as
        // FormChanPin does, titles saved by SaveBiaoTiToData, a text deleted by SaveNeiRongToData.
        // The product's counts follow its
        // titles, texts and pictures, in chanpin (triggers) and in ChanPin.TongJi.
        [Fact]
        public void ProductCountsFollowItsRows()
        {
            Kit.ResetDb();
            int cp = Kit.Insert("INSERT INTO chanpin (ChanPinName) VALUES ('产品')");
            // Two titles and one picture go in by plain SQL, so only the text passes through the
            // command builder.
            Kit.Insert("INSERT INTO 通栏产品链接表 (通栏产品ID, 标题) VALUES (@0, 't1'), (@0, 't2')", cp);
            Kit.Insert("INSERT INTO tupian (chanPinId, imgUrl) VALUES (@0, 'http://x/1.jpg')", cp);
            DataAccess da = new DataAccess();
            // where 1=0 loads no rows, only the columns the new row needs.
            da.Builder("Select * from chanpin_neirong where 1=0");
            da.dr["通栏产品ID"] = cp;
            da.dr["Neirong"] = "内容";
            da.BuilderClose();
            da.BuilderEdit("Select * from chanpin_neirong where 通栏产品ID=@0", cp);
            da.dr["Neirong"] = "新内容";
            da.BuilderEditClose();
            // The text changed in chanpin_neirong is read back from neirong by chanPinId.
            Assert.Equal("新内容", da.GetRow("select content from neirong where chanPinId=@0", cp)[0]);
            // An extra text, deleted later through the form's dt_nr.
            Kit.Insert("INSERT INTO chanpin_neirong (通栏产品ID, Neirong) VALUES (@0, '多余')", cp);
            using (FormChanPin frm = new FormChanPin { ChanPinId = cp.ToString() })
            {
                frm.ReLoadBiaoTi();
                DataTable dt = Kit.Field<DataTable>(frm, "dt");
                // t1 is marked sent, t2 deleted and t3 added, so after saving the titles are t1
                // and t3.
                dt.Rows[0]["状态"] = (int)SendState.IsSend;
                dt.Rows[1].Delete();
                DataRow nr = dt.NewRow();
                nr["通栏产品ID"] = cp;
                nr["标题"] = "t3";
                dt.Rows.Add(nr);
                frm.ReLoadNeiRong();
                // Deleting 多余 leaves 新内容 as the product's only text.
                Kit.Field<DataTable>(frm, "dt_nr").Select("Neirong='多余'")[0].Delete();
                frm.SaveBiaoTiToData();
                frm.SaveNeiRongToData();
            }
            DataRow row = da.GetRow("select * from chanpin where Id=@0", cp);
            // BiaotiCount 2 counts t1 and t3, NeiRongCount 1 the remaining text, and TuPianCount 1
            // the single picture.
            Assert.Equal(new object[] { 2, 1, 1, 1 }, new[] { row["BiaotiCount"], row["BaiHuaoCount"], row["NeiRongCount"], row["TuPianCount"] });
            Assert.Equal("t1,t3", da.GetRow("select group_concat(标题 order by 标题) from 通栏产品链接表")[0]);
            ChanPin chp = new ChanPin(cp.ToString(), "产品", "", "", SendState.NoSend);
            // TongJi counts from the rows themselves: t1 sent and t3 unsent give SendCount 1 and
            // NoSendCount 1.
            chp.TongJi();
            Assert.Equal(new[] { 2, 1, 1, 1, 1 }, new[] { chp.BiaotiCount, chp.SendCount, chp.NoSendCount, chp.NeiRongCount, chp.TuPianCount });
            da.RunSql("delete from chanpin_neirong");
            // Deleting every text with plain SQL also brings NeiRongCount to 0, so the count
            // follows changes made outside the forms.
            Assert.Equal(0, da.GetRow("select NeiRongCount from chanpin where Id=@0", cp)[0]);
        }

        // The title job's 混排 (ShuffleRows) hands every title back to FormChanPin's save.
        [Fact]
        public void ShuffleKeepsEveryTitle()
        {
            Kit.ResetDb();
            int cp = Kit.Insert("INSERT INTO chanpin (ChanPinName) VALUES ('产品')");
            Kit.Insert("INSERT INTO 通栏产品链接表 (通栏产品ID, 标题) VALUES (@0, 't1'), (@0, 't2'), (@0, 't3')", cp);
            using (FormChanPin frm = new FormChanPin { ChanPinId = cp.ToString() })
            {
                frm.ReLoadBiaoTi();
                // The job type is found by name in FormChanPin's assembly and wired by reflection.
                // ResultTable is the form's dt, OnStatus drops messages, and OnSaveRequested saves
                // through the form.
                object job = System.Activator.CreateInstance(typeof(FormChanPin).Assembly.GetType("BatchImport.TitleBatchJob"));
                job.GetType().GetProperty("ResultTable").SetValue(job, Kit.Field<DataTable>(frm, "dt"));
                job.GetType().GetField("OnStatus").SetValue(job, new SoHuHao.InvokDelegate.StringHandler(s => { }));
                job.GetType().GetField("OnSaveRequested").SetValue(job, new SoHuHao.InvokDelegate.SaveDataHandler(frm.SaveBiaoTiToData));
                Kit.Call(job, "ShuffleRows");
            }
            // Sorted before comparing, so the shuffled order does not matter; all three titles
            // survive.
            Assert.Equal("t1,t2,t3", new DataAccess().GetRow("select group_concat(标题 order by 标题) from 通栏产品链接表 where 通栏产品ID=@0", cp)[0]);
        }

        // FormSys's OK saves the settings into sys_config row 1 with today's date; FormMain's
        // LoadConfig reads them back, and restarts TodayCount when the date is not today.
        [Fact]
        public void SettingsSaveAndLoad()
        {
            Kit.ResetDb();
            FormMain main = new FormMain();
            // Loading first makes the form start from the stored row.
            Kit.Call(main, "LoadConfig");
            // Set before OK so the saved row can be checked for it.
            ShopState.TodayCount = 7;
            Kit.Modal(() => Kit.Call(main, "btnSys_Click", null, null), f =>
            {
                // The traced path: 5 is stored as BiaotiLen and read back as DailyLimit, and 9 is
                // stored as ImgMax and read back as IntervalTo. checkBoxPublish comes back as
                // ShowNotify.
                Kit.Field<NumericUpDown>(f, "numericUpDownMaxThread").Value = 5;
                Kit.Field<NumericUpDown>(f, "numericUpDownUpdate").Value = 9;
                Kit.Field<CheckBox>(f, "checkBoxPublish").Checked = true;
                Kit.Field<Button>(f, "buttonOk").PerformClick();
            });
            DataRow dr = new DataAccess().GetRow("select * from sys_config where Id=1");
            Assert.Equal(System.DateTime.Today, dr["DateTime"]);
            // NeiRongLen 60 is not set by this test, yet LoadConfig returns it as IntervalFrom.
            Assert.Equal(new object[] { 5, 9, 60, 7 }, new[] { dr["BiaotiLen"], dr["ImgMax"], dr["NeiRongLen"], dr["TodayCount"] });
            // Zeroing the statics means anything seen after LoadConfig comes from the row.
            ShopState.DailyLimit = ShopState.IntervalTo = ShopState.TodayCount = 0;
            ShopState.ShowNotify = false;
            Kit.Call(main, "LoadConfig");
            Assert.Equal(new[] { 5, 9, 60, 7 }, new[] { ShopState.DailyLimit, ShopState.IntervalTo, ShopState.IntervalFrom, ShopState.TodayCount });
            Assert.True(ShopState.ShowNotify);
            // With the stored date one day back, LoadConfig restarts TodayCount at 0.
            new DataAccess().RunSql("update sys_config set DateTime=@0", System.DateTime.Today.AddDays(-1));
            Kit.Call(main, "LoadConfig");
            Assert.Equal(0, ShopState.TodayCount);
            main.Dispose();
        }

        // FormProcess runs its job on a worker thread once shown; the job reports from there, and
        // a second Complete returns at once.
        [Fact]
        public void ProcessRunsJobOnWorker()
        {
            Kit.ResetDb();
            int worker = Thread.CurrentThread.ManagedThreadId;
            bool done = false;
            FormProcess fp = new FormProcess();
            // TdStart runs once the window is shown and records its own thread id over the test
            // thread's.
            fp.TdStart = delegate
            {
                worker = Thread.CurrentThread.ManagedThreadId;
                fp.ShowWait();
                fp.SetProcessValue(5, 3, "进度");
                fp.SetText("完成");
                fp.Complete();
                // The second Complete must return at once, or done would stay false.
                fp.Complete();
                done = true;
            };
            // ShowDialog returns only after Complete has closed the window with OK.
            Assert.Equal(DialogResult.OK, fp.ShowDialog());
            Assert.Equal("完成", Kit.Field<Label>(fp, "lblText").Text);
            Assert.Equal(3, Kit.Field<ProgressBar>(fp, "progressBar1").Value);
            fp.Dispose();
            // Pump lets queued calls finish before the thread and done checks.
            Kit.Pump();
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, worker);
            Assert.True(done);
        }
    }
}
