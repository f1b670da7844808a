/*
 * Runs the recurring business tasks off the UI thread and reports how many ran. Separately, it
 * downloads an updater program and then launches it.
 */
using AppServer.AppCode;
using Business.Commons;
using Data.VO.Commons;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AppMain.Commons
{
    public class BackgroundTasks
    {
        public async void RunRecurringTasks()
        {
            try
            {


                RecurringTaskBE recurringTaskBE = new RecurringTaskBE();

                // Task.Run moves the blocking RunTasks call onto a thread-pool thread. The await
                // then resumes on the caller's context, so the message below is shown there.
                IList<RecurringTaskVO> content = await Task.Run(() => { return recurringTaskBE.RunTasks(); });


                AppHelper.ShowMessage(Form.ActiveForm, string.Format(" Depreciation Tasks for Fixed asset have been completed : {0} Tasks", content.Count));
            }
            catch (Exception ex)
            {

                MessageBox.Show("RecurringTask " + ex.Message);
            }

        }

        public void UpdateApp()
        {
            try
            {
                AppHelper.DownloadWinUpdater();
                // The process starts only after the download call returns. The path is the
                // application base directory plus the executable name.
                Process.Start(AppDomain.CurrentDomain.BaseDirectory + "\\WinUpdateApp.exe");
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }
    }
}
