/*
 * Switches the form between a running and an idle processing state, and loads URL filters into the
 * browser. The running state applies only for one value of the session's last process: it locks
 * the option controls, shows progress, turns the start button into a stop button, starts both save
 * timers and then calls GetDetail. The idle state undoes those changes and then saves the session.
 */
using System;
using Microsoft.Web.WebView2.Core;
using Sunny.UI;


namespace Obsalin
{
    public partial class FrmGarroRel : FrmWithCallBack
    {
	    private void ApplyRunningUiState()
        {
            BtnContinue.Visible     = false;
            // Only this value of LastProcess leads to the running state; for any other value,
            // hiding BtnContinue is the only change.
            if (Session.LastProcess == Module1.SERT("", 1871724908))
            {
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true ;
                BtnExportToExcel.Visible = false;
                Session.IsProcessing =true;
                Session.IsStopScroll = true ;
                BtnProses.Text = BaseConfig<TranslationStrings>.Current.Stop;
                BtnProses.Enabled = true;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;	
                // GetDetail runs only after the processing flags, button text and timers are set.
                GetDetail();
            }
          
        }

        private void HideWaitingIndicator()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void LoadFilterUrls()
        {
            // A null or empty FilterUrls leaves the browser's filters unchanged.
            if (!string.IsNullOrEmpty(Session.Config.FilterUrls))
            {
	            // StringSplitOptions.None keeps empty entries, so a trailing separator gives an
	            // empty last item.
	            var filterUrls	= Session.Config.FilterUrls.Split(Module1.SERT("屓", 1777687599), StringSplitOptions.None);
                Browser.InitFilterUrl(filterUrls, CoreWebView2WebResourceContext.All);
            }
        }

        private void ApplyIdleUiState()
        {
            Session.IsStopScroll    = true;
            Session.IsProcessing    = false;
            Category.Enabled        = true;
            LimitResults.Enabled    = true;
            SaveToList.Enabled      = true;
            BtnAddList.Enabled      = true;
            BtnRefreshList.Enabled  = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled      = true;
            BtnProses.Text          = BaseConfig<TranslationStrings>.Current.Start;
            BtnProses.Enabled		= true;
            Progres.Visible         = false;
            // Export is offered only when at least one result exists.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;	
            // LastUpdate is stamped before SaveSession so the saved session carries this time.
            Session.LastUpdate      = DateTime.Now;
            SaveSession(false);
        }

        private void AdvanceProgressBar()
        {
	        Progres.Value += 1 ;
        }
    }
}
