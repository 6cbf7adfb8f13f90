/*
 * Runs the print preview window. A PrintPreviewControl renders the PrintDocument passed in through
 * Document, and the toolbar, keys and status bar both drive it and show its state. Load fills the
 * localized page and zoom lists first. Shown then restores the saved page layout index and zoom
 * from Settings, and FormClosing writes them back, using -1 for automatic zoom. Page, layout and
 * zoom changes end in ppPrintPreview_StartPageChanged, which sets which buttons are enabled and
 * rewrites the page box and status text. PageCount supplies the page total by reading the
 * control's non-public page array, and it caches that total until page setup clears it.
 */
using System;
using System.Drawing.Printing;

namespace PlainEditNET
{
    public partial class formPrintPreview : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds only the designer controls; the list items are added later by UpdateLanguage from
        /// Load.
        /// </summary>
        public formPrintPreview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dokument das in der Druckvorschau angezeigt wird
        /// </summary>
        public PrintDocument Document
        {
            // tbPrint_Click, tbPageConfig_Click and PageCount all work on ppPrintPreview.Document,
            // the same object this property reads and sets.
            get
            {
                return ppPrintPreview.Document;
            }
            set
            {
                ppPrintPreview.Document = value;
            }
        }

        private void formPrintPreview_Load(object sender, System.EventArgs e)
        {
            // UpdateLanguage adds the tbPages and tbZoom items that Shown and tbZoomAuto_Click
            // index into, so it has to run first; Load fires before Shown.
            UpdateLanguage();
        }

        private void formPrintPreview_Shown(object sender, System.EventArgs e)
        {
            // A saved index out of range, such as -1, or 12 against the twelve entries, falls back
            // to index 0, a single page; setting SelectedIndex raises
            // tbPages_SelectedIndexChanged, which sets the columns and rows.
            if (Settings.Printing.Preview.PagesIndex < 0 || Settings.Printing.Preview.PagesIndex >= tbPages.Items.Count)
            {
                tbPages.SelectedIndex = 0;
            }
            else
            {
                tbPages.SelectedIndex = Settings.Printing.Preview.PagesIndex;
            }
            // The saved zoom is a whole percent or -1; e.g. 75 becomes the text "75", which the
            // zoom handler turns into factor 0.75 and "75%", while -1 fails the 10 to 500 check
            // and selects automatic zoom.
            tbZoom.Text = Settings.Printing.Preview.Zoom.ToString();
            tbZoom_SelectedIndexChanged(sender, e);
            ppPrintPreview.StartPage = 0;
            ppPrintPreview.Refresh();
        }

        private void tbPrint_Click(object sender, System.EventArgs e)
        {
            // Reuses the shared print dialog from HlpMain, taking the orientation from Settings
            // before the dialog is shown.
            HlpMain.pubDlgPrint.Document = ppPrintPreview.Document;
            HlpMain.pubDlgPrint.Document.DefaultPageSettings.Landscape = Settings.Printing.IsLandscape;
            if (HlpMain.pubDlgPrint.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // On OK the shared page counter restarts at 0, and the chosen printer settings are
                // copied onto the previewed document before it prints.
                HlpMain.PrintingPageCurrent = 0;
                ppPrintPreview.Document.PrinterSettings = HlpMain.pubDlgPrint.PrinterSettings;
                ppPrintPreview.Document = ppPrintPreview.Document;
                ppPrintPreview.Document.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                ppPrintPreview.Document.Print();
            }
        }

        /// <summary>
        /// Format der Seite anzeigen lassen
        /// </summary>
        private void tbPageConfig_Click(object sender, System.EventArgs e)
        {
            // The page setup dialog is disposed after it closes, whatever its result.
            formPageSetup dlgPageSetup = new formPageSetup();
            {
                if (dlgPageSetup.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // After an accepted setup the cached page total goes back to -1 and
                    // InvalidatePreview has the control build the pages again, so the next
                    // PageCount call reads the new count.
                    HlpMain.PrintingPageCurrent = 0;
                    ppPrintPreview.Document.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                    ppPrintPreview.Document.DefaultPageSettings.Landscape = Settings.Printing.IsLandscape;
                    privTotalPageCount = -1;
                    ppPrintPreview.InvalidatePreview();
                }
            }
            dlgPageSetup.Dispose();
        }

        private void tbZoomAuto_Click(object sender, EventArgs e)
        {
            // Items[0] is the localized automatic entry; its text fails the number parse in
            // tbZoom_SelectedIndexChanged and so turns AutoZoom on.
            tbZoom.Text = tbZoom.Items[0].ToString();
            tbZoom_SelectedIndexChanged(sender, e);
        }

        private void tbZoomInc_Click(object sender, EventArgs e)
        {
            // Works in percent rounded to two decimals; e.g. factor 0.75 gives 75, then 85, factor
            // 0.85 and the text "85%", while 495 would be clamped to 500, the same upper limit the
            // zoom box accepts.
            double percent = ppPrintPreview.Zoom * 100;
            percent = Math.Round(percent, 2);
            if (percent >= 500)
                return;
            percent = percent + 10;
            if (percent > 500)
                percent = 500;
            ppPrintPreview.Zoom = percent / 100;
            tbZoom.Text = Math.Floor(percent) + "%";
            ppPrintPreview_StartPageChanged(sender, e);
        }

        private void tbZoomDec_Click(object sender, EventArgs e)
        {
            // Mirrors tbZoomInc_Click with a floor of 10 percent; e.g. 15 drops to 5 and is raised
            // back to 10, and at 10 the method returns without a change.
            double percent = ppPrintPreview.Zoom * 100;
            percent = Math.Round(percent, 2);
            if (percent <= 10)
                return;
            percent = percent - 10;
            if (percent < 10)
                percent = 10;

            ppPrintPreview.Zoom = percent / 100;
            tbZoom.Text = Math.Floor(percent) + "%";
            ppPrintPreview_StartPageChanged(sender, e);
        }

        /// <summary>
        /// Parses the combo text as a whole percent with an optional trailing %; e.g. " 150% "
        /// gives 150 and factor 1.5, while "12.5", an empty text or the automatic entry fail the
        /// conversion, keep -1 and switch to automatic zoom.
        /// </summary>
        private void tbZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            ppPrintPreview_StartPageChanged(sender, e);
            string strZoom = tbZoom.Text.Trim();
            if (strZoom.EndsWith("%"))
            {
                strZoom = strZoom.Substring(0, strZoom.Length - 1);
            }
            double dZoom = -1;
            try
            {
                dZoom = Convert.ToInt32(strZoom);
            }
            catch
            {
            }
            // Only 10 to 500 percent count as a fixed zoom, the same range the zoom buttons keep.
            if (dZoom >= 10 && dZoom <= 500)
            {
                ppPrintPreview.AutoZoom = false;
                ppPrintPreview.Zoom = dZoom / 100;
                strZoom = Math.Floor(dZoom) + "%";
            }
            else
            {
                ppPrintPreview.AutoZoom = true;
                // The refresh makes Zoom hold the factor computed by automatic zoom, so dZoom
                // reads the displayed value.
                ppPrintPreview.Refresh();
                dZoom = ppPrintPreview.Zoom * 100;
                strZoom = tbZoom.Items[0].ToString();
            }
            // The text is rewritten in normalized form every time, so "150" typed by hand shows as
            // "150%".
            tbZoom.Text = strZoom;
            ppPrintPreview_StartPageChanged(sender, e);
        }

        private void tbZoom_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter applies the typed zoom at once; leaving the box applies it as well.
            if (e.KeyChar == '\r')
                tbZoom_SelectedIndexChanged(sender, e);
        }

        private void tbZoom_Leave(object sender, EventArgs e)
        {
            tbZoom_SelectedIndexChanged(sender, e);
        }

        private void tbPageFirst_Click(object sender, EventArgs e)
        {
            // A change of StartPage raises the control's StartPageChanged event, which is wired to
            // ppPrintPreview_StartPageChanged.
            ppPrintPreview.StartPage = 0;
        }

        private void tbPagePrev_Click(object sender, EventArgs e)
        {
            if (ppPrintPreview.StartPage > 0)
            {
                // Steps back by one full view and stops at 0; e.g. with four pages per view,
                // StartPage 3 goes to 0 and StartPage 8 goes to 4.
                int SpIntNew = ppPrintPreview.StartPage - PagesPerView();
                if (SpIntNew < 0)
                {
                    SpIntNew = 0;
                }
                ppPrintPreview.StartPage = SpIntNew;
            }
        }

        private void tbPageNext_Click(object sender, EventArgs e)
        {
            // Moves forward by a full view only while a later start is possible; e.g. with 10
            // pages shown four at a time, StartPage 4 goes to 8, where 8 < 6 then fails.
            if (ppPrintPreview.StartPage < PageCount() - PagesPerView())
            {
                int SpIntNew = ppPrintPreview.StartPage + PagesPerView();
                if (SpIntNew > PageCount() - 1)
                {
                    SpIntNew = PageCount() - PagesPerView();
                }
                ppPrintPreview.StartPage = SpIntNew;
            }
        }

        private void tbPageLast_Click(object sender, EventArgs e)
        {
            // Jumps to the last page itself, or to 0 when the count is 0.
            if (PageCount() > 0)
            {
                ppPrintPreview.StartPage = PageCount() - 1;
            }
            else
            {
                ppPrintPreview.StartPage = 0;
            }
        }

        /// <summary>
        /// Cached page total; -1 means not read yet, and tbPageConfig_Click sets it back to -1.
        /// </summary>
        private int privTotalPageCount = -1;

        /// <summary>
        /// Ermittlt die Anzahl der Seiten im aktuellen PrintPreviewControl
        /// </summary>
        /// <returns>Total page number or 0.</returns>
        private int PageCount()
        {
            // The count is read once and then cached until page setup changes the pages; it is
            // also refreshed while the value is 0 or less.
            if (privTotalPageCount <= 0)
            {
                // The control exposes no public page count, so the count is the length of its
                // non-public page array, found under one field name or else a second one; a null
                // array counts as 0 pages.
                Type tpPpControl = typeof(System.Windows.Forms.PrintPreviewControl);
                System.Reflection.FieldInfo fiPageInfo =
                      tpPpControl.GetField("pageInfo",
                      System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance) ??
                      tpPpControl.GetField("page_infos",
                      System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                PreviewPageInfo[] list =
                      (PreviewPageInfo[])fiPageInfo.GetValue(ppPrintPreview);
                if (list == null)
                {
                    privTotalPageCount = 0;
                }
                else
                {
                    privTotalPageCount = list.Length;
                }
            }
            return privTotalPageCount;
        }

        private int PagesPerView()
        {
            // Number of pages shown at once; e.g. tbPages index 5 sets 4 columns by 2 rows, giving
            // 8.
            return ppPrintPreview.Columns * ppPrintPreview.Rows;
        }

        private void ppPrintPreview_StartPageChanged(object sender, EventArgs e)
        {
            // First and Previous are enabled anywhere past the first page; Next and Last only
            // while StartPage is below PageCount minus pages per view, e.g. below 6 for 10 pages
            // shown four at a time.
            tbPageFirst.Enabled = ppPrintPreview.StartPage > 0;
            tbPagePrev.Enabled = ppPrintPreview.StartPage > 0;
            tbPageLast.Enabled = ppPrintPreview.StartPage < PageCount() - PagesPerView();
            tbPageNext.Enabled = ppPrintPreview.StartPage < PageCount() - PagesPerView();

            // Zoom is a factor, so 5 and 0.1 are the 500 and 10 percent limits that the zoom
            // buttons keep.
            tbZoomInc.Enabled = ppPrintPreview.Zoom >= 5 ? false : true;
            tbZoomDec.Enabled = ppPrintPreview.Zoom <= 0.1 ? false : true;

            // Shows the 1-based start page; this also resets the box after an invalid entry in
            // tbCurPage_Leave.
            tbCurPage.Text =
                (ppPrintPreview.StartPage + 1).ToString();
            
            // The numbers reach Lng.Str as one string joined by \0 in placeholder order; e.g.
            // StartPage 4, four per view and 10 pages give 5, 8 and 10.
            if (PagesPerView() == 1)
            {
                sslPageNo.Text = Lng.Str("PrintPreview.sslPageNo.Single",
                    "Seite {0} von {1}",
                    (ppPrintPreview.StartPage + 1).ToString() + "\0" +
                    PageCount().ToString());
            }
            else
            {
                sslPageNo.Text = Lng.Str("PrintPreview.sslPageNo.Multi",
                    "Seite {0} bis {1} von {2}",
                    (ppPrintPreview.StartPage + 1).ToString() + "\0" +
                    (ppPrintPreview.StartPage + PagesPerView()).ToString() + "\0" +
                    PageCount().ToString());
            }
        }

        private void ppPrintPreview_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            ppPrintPreview_StartPageChanged(sender, e);
        }

        private void tbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tbPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the tbPages index to a grid whose product matches the list built in
            // UpdateLanguage: 1, 2, 3, 4, 6, 8, 10, 12, 15, 18, 24 and 32 pages; index 0 and -1
            // fall to the default of one page.
            switch (tbPages.SelectedIndex)
            {
                case (1):
                    ppPrintPreview.Columns = 2;
                    ppPrintPreview.Rows = 1;
                    break;
                case (2):
                    ppPrintPreview.Columns = 3;
                    ppPrintPreview.Rows = 1;
                    break;
                case (3):
                    ppPrintPreview.Columns = 2;
                    ppPrintPreview.Rows = 2;
                    break;
                case (4):
                    ppPrintPreview.Columns = 3;
                    ppPrintPreview.Rows = 2;
                    break;
                case (5):
                    ppPrintPreview.Columns = 4;
                    ppPrintPreview.Rows = 2;
                    break;
                case (6):
                    ppPrintPreview.Columns = 5;
                    ppPrintPreview.Rows = 2;
                    break;
                case (7):
                    ppPrintPreview.Columns = 4;
                    ppPrintPreview.Rows = 3;
                    break;
                case (8):
                    ppPrintPreview.Columns = 5;
                    ppPrintPreview.Rows = 3;
                    break;
                case (9):
                    ppPrintPreview.Columns = 6;
                    ppPrintPreview.Rows = 3;
                    break;
                case (10):
                    ppPrintPreview.Columns = 6;
                    ppPrintPreview.Rows = 4;
                    break;
                case (11):
                    ppPrintPreview.Columns = 8;
                    ppPrintPreview.Rows = 4;
                    break;
                default:
                    ppPrintPreview.Columns = 1;
                    ppPrintPreview.Rows = 1;
                    break;
            }
            ppPrintPreview_StartPageChanged(sender, e);
        }

        private void formPrintPreview_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Stores what Shown restores: the layout index, and the zoom as a floored percent or
            // -1 for automatic zoom, e.g. factor 0.857 saved as 85.
            Settings.Printing.Preview.PagesIndex = tbPages.SelectedIndex;
            if (ppPrintPreview.AutoZoom == true)
            {
                Settings.Printing.Preview.Zoom = -1;
            }
            else
            {
                Settings.Printing.Preview.Zoom =
                    (int)Math.Floor((ppPrintPreview.Zoom * 100));
            }
        }

        private void tbCurPage_Leave(object sender, EventArgs e)
        {
            // Accepts only a whole number from 1 to PageCount; anything else, e.g. "abc" or 0,
            // fails the check, and the box is reset to the current page.
            int intPage = -1;
            try
            {
                intPage = Convert.ToInt32(tbCurPage.Text);
            }
            catch
            {
            }
            if (intPage < 1 || intPage > PageCount())
            {
                ppPrintPreview_StartPageChanged(sender, e);
                return;
            }
            ppPrintPreview.StartPage = intPage - 1;
        }

        private void tbCurPage_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter commits the typed page, the same as leaving the box.
            if (e.KeyChar == '\r')
                tbCurPage_Leave(sender, e);
        }

        private void tbCurPage_Enter(object sender, System.EventArgs e)
        {
            // Selecting the text lets a newly typed page number replace the old one.
            tbCurPage.SelectAll();
        }

        private void formPrintPreview_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // These keys reach the form before its controls because KeyPreview is set; Up and Down
            // page the same way as Page Up and Page Down.
            if (e.KeyCode == System.Windows.Forms.Keys.Home)
                tbPageFirst_Click(sender, e);
            if (e.KeyCode == System.Windows.Forms.Keys.End)
                tbPageLast_Click(sender, e);
            if (e.KeyCode == System.Windows.Forms.Keys.PageUp)
                tbPagePrev_Click(sender, e);
            if (e.KeyCode == System.Windows.Forms.Keys.Up)
                tbPagePrev_Click(sender, e);
            if (e.KeyCode == System.Windows.Forms.Keys.PageDown)
                tbPageNext_Click(sender, e);
            if (e.KeyCode == System.Windows.Forms.Keys.Down)
                tbPageNext_Click(sender, e);
        }

        private void ppPrintPreview_Enter(object sender, System.EventArgs e)
        {
            // Focus that enters the preview control is passed on to the page number box.
            tbCurPage.Focus();
        }
    }
}
