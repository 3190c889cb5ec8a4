/*
 * Shows a news bubble near the tray icon for the newest item of an RSS feed. StartTracking starts
 * one background loop that checks the feed at once and then every 24 hours. ReadLastRSS returns
 * true only for an item newer than the publish date stored in settings. CheckRssNews then fills
 * the header link and text on the UI thread and calls ShowTrayTip, which stacks the controls,
 * sizes the form and places it above the given point with a tip toward it. Closing only hides the
 * form, so it can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using System.IO;
using System.Net;
using System.Xml;
using System.ServiceModel.Syndication;
using Extensions;

using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Soldevio.PTA2
{
    public class RssForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PictureButton pictureButtonClose;
        private RichEditEx MainTextbox;
        private LinkLabel linkHeader;
        private LinkLabel linkMySoldevio;

        Action MySoldevioAction;
        NotifyIcon TrayIcon;
        bool IsTracking;

        Point StartLocation = new Point(0, 0);
        System.Drawing.Drawing2D.GraphicsPath MainGP = new System.Drawing.Drawing2D.GraphicsPath();
        int TipHeight = 25;

        /// <summary>
        /// Guards IsTracking so that concurrent StartTracking calls start at most one loop.
        /// </summary>
        object locker = new object();
        public RssForm(NotifyIcon TrayIcon, Action MySoldevioAction)
        {
            InitializeComponent();            

            // Reading Handle creates the window now, so calls marshalled from the tracking task
            // find a handle even before the form has ever been shown.
            var h = this.Handle; // Force handle creation

            BackColor = Color.White;            
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            this.TopMost = true;
            this.ShowInTaskbar = false;

            this.TrayIcon = TrayIcon;
            this.MySoldevioAction = MySoldevioAction;

            // Without an action, the MySoldevio link is hidden and the form is shortened by its
            // height.
            if (MySoldevioAction == null)
            {
                linkMySoldevio.Visible = false;
                this.Height -= linkMySoldevio.Height;
            }

            // Caps the auto-sized header at the close button's left edge minus 10, which is 320
            // pixels with the designer layout, so long titles wrap instead of running under the
            // button.
            linkHeader.MaximumSize = new Size(pictureButtonClose.Left - 10, 300);

            // Freezes the text box at its designer size so its anchors cannot stretch it when
            // ShowTrayTip changes the form height; longer text scrolls.
            MainTextbox.MaximumSize = new Size(MainTextbox.Width, MainTextbox.Height);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style &= ~0x02000000;  // Turn off WS_CLIPCHILDREN
                return cp;
            }
        }

        protected override void SetVisibleCore(bool value)
        {
            if (!IsHandleCreated)
            {
                CreateHandle();
                base.SetVisibleCore(false);
            }
            else base.SetVisibleCore(value);
        }

        public void StartTracking()
        {
            lock (locker)
            {
                if (IsTracking)
                    return;

                var task = new Action(() => {
                    while (true) {
                        CheckRssNews();
                        // 86,400,000 ms is 24 hours; the loop never ends, so IsTracking is never
                        // reset.
                        System.Threading.Thread.Sleep(86400000);
                    }                
                });

                Task.Factory.StartNew(task);
                IsTracking = true;
            }
        }

        bool ReadLastRSS(out string Title, out string Summary, out string Link)
        {
            Title = Summary = Link = "";
            try
            {
                // The feed address comes from application settings and is fetched through the
                // shared proxy.
                var request = (HttpWebRequest)WebRequest.Create(Soldevio.PTA2.Properties.Settings.Default.K9_RssFeed);
                request.Proxy = SupportTools.DefaultProxyNoBypass;

                using (Stream stream = request.GetResponse().GetResponseStream())
                
                using (XmlReader reader = XmlReader.Create(stream)) {
                    SyndicationFeed feed = SyndicationFeed.Load(reader); // Load Feed

                    var Items = feed.Items;

                    // First throws on an empty feed; like every other failure here, it is caught
                    // and reported as no news.
                    SyndicationItem HighestDateItem = Items.First();

                    foreach (var item in Items)
                    {
                        // The strict comparison keeps the earliest listed item among those sharing
                        // the highest publish date.
                        if (item.PublishDate > HighestDateItem.PublishDate)
                            HighestDateItem = item;                        
                    }

                    Title = HighestDateItem.Title.Text.DecodeHtml();
                    Summary = HighestDateItem.Summary.Text.DecodeHtml();
                    Link = HighestDateItem.Links[0].Uri.ToString(); // Simple solution

                    // The new date is saved before returning true, so the same item is not
                    // reported again, even after a restart.
                    if (HighestDateItem.PublishDate.UtcDateTime > Soldevio.PTA2.Properties.Settings.Default.K9_LastRssNewsDate)
                    {
                        Soldevio.PTA2.Properties.Settings.Default.K9_LastRssNewsDate = (HighestDateItem.PublishDate).UtcDateTime;
                        Soldevio.PTA2.Properties.Settings.Default.Save();
                        return true;
                    }
                }
            }
            catch { }

            return false;
        }
        
        void CheckRssNews()
        {
            string rss_title, rss_summary, rss_link;
            if (!ReadLastRSS(out rss_title, out rss_summary, out rss_link))
                return;

            this.InvokeEx(x => {

                linkHeader.Text = rss_title;
                MainTextbox.Text = rss_summary;

                // The link spans the whole title text and carries the item address as LinkData for
                // linkHeader_LinkClicked.
                var _link = new LinkLabel.Link(0, rss_title.Length);
                _link.LinkData = rss_link;

                linkHeader.Links.Clear();
                linkHeader.Links.Add(_link);                

                // The bubble's tip points at the centre of the tray icon's rectangle.
                var notify_rect = TrayIcon.GetNotifyIconRectangle(true);
                ShowTrayTip(notify_rect.Center());
            }, false);
        }
        
        void CorrectFormPosition()
        {
            this.CorrectPosition(SupportTools.CurrentScreen);
        }

        int TopEdgeOf(Control control, int delta)
        {
            // Gives the Y just below a control plus a gap: a header at Top 10 with height 16 and
            // gap 10 gives 36.
            return control.Top + control.Height + delta;
        }

        public void ShowTrayTip(Point location)
        {
            #region Size and location correction
            SuspendLayout();
            MainTextbox.Top = TopEdgeOf(linkHeader, 10);
            linkMySoldevio.Top = TopEdgeOf(MainTextbox, 10);
            // Leaves 35 pixels below the MySoldevio link, even when that link is hidden.
            Height = TopEdgeOf(linkMySoldevio, 35);
            ResumeLayout();

            // Puts the form's bottom edge at the given point, so the bubble opens upward.
            Location = new Point(location.X, location.Y - Height);
            #endregion

            CorrectFormPosition();
            // The tip offset is taken after CorrectFormPosition, so it still aims at location.X if
            // the form was moved.
            MainGP = this.SetTipForm2(TipHeight, 25, location.X - Left);
            Invalidate();
            this.Show();
        }

        private void RssForm_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawBorder(MainGP, Program.mainform.BorderWidth*2, Program.mainform.BorderColor);
        }

        private void pictureButtonClose_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, so the tracking loop can fill and show the same form
            // again.
            this.Hide();
        }

        private void linkHeader_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var url = e.Link.LinkData as string;
            Uri uri;
            // Only absolute http or https addresses are opened. Any other string just
            // hides the bubble.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                SupportTools.OpenShell(url); // open link
            }
            this.Hide();
        }

        private void linkMySoldevio_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (MySoldevioAction != null)
            {                                
                MySoldevioAction();              
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.linkHeader = new System.Windows.Forms.LinkLabel();
            this.linkMySoldevio = new System.Windows.Forms.LinkLabel();
            this.MainTextbox = new RichEditEx();
            this.pictureButtonClose = new PictureButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonClose)).BeginInit();
            this.SuspendLayout();
            // 
            // linkHeader
            // 
            this.linkHeader.ActiveLinkColor = System.Drawing.Color.FromArgb(53, 145, 130);
            this.linkHeader.AutoSize = true;
            this.linkHeader.BackColor = System.Drawing.Color.Transparent;
            this.linkHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkHeader.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linkHeader.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkHeader.LinkColor = System.Drawing.Color.FromArgb(15, 105, 90);
            this.linkHeader.Location = new System.Drawing.Point(9, 10);
            this.linkHeader.Name = "linkHeader";
            this.linkHeader.Size = new System.Drawing.Size(54, 16);
            this.linkHeader.TabIndex = 10;
            this.linkHeader.TabStop = true;
            this.linkHeader.Text = "Header";
            this.linkHeader.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHeader_LinkClicked);
            // 
            // linkMySoldevio
            // 
            this.linkMySoldevio.ActiveLinkColor = System.Drawing.Color.FromArgb(53, 145, 130);
            this.linkMySoldevio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkMySoldevio.AutoSize = true;
            this.linkMySoldevio.BackColor = System.Drawing.Color.Transparent;
            this.linkMySoldevio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkMySoldevio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linkMySoldevio.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkMySoldevio.LinkColor = System.Drawing.Color.FromArgb(15, 105, 90);
            this.linkMySoldevio.Location = new System.Drawing.Point(9, 139);
            this.linkMySoldevio.Name = "linkMySoldevio";
            this.linkMySoldevio.Size = new System.Drawing.Size(61, 16);
            this.linkMySoldevio.TabIndex = 11;
            this.linkMySoldevio.TabStop = true;
            this.linkMySoldevio.Text = "MySoldevio";
            this.linkMySoldevio.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMySoldevio_LinkClicked);
            // 
            // MainTextbox
            // 
            this.MainTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainTextbox.BackColor = System.Drawing.SystemColors.Control;
            this.MainTextbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MainTextbox.Cursor = System.Windows.Forms.Cursors.Default;
            this.MainTextbox.DetectUrls = false;
            this.MainTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MainTextbox.Location = new System.Drawing.Point(12, 32);
            this.MainTextbox.Name = "MainTextbox";
            this.MainTextbox.ReadOnly = true;
            this.MainTextbox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.MainTextbox.Size = new System.Drawing.Size(326, 90);
            this.MainTextbox.TabIndex = 6;
            this.MainTextbox.Text = "text";
            // 
            // pictureButtonClose
            // 
            this.pictureButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonClose.Image = global::Soldevio.PTA2.Properties.Resources.close;
            this.pictureButtonClose.Location = new System.Drawing.Point(330, 9);
            this.pictureButtonClose.Name = "pictureButtonClose";
            this.pictureButtonClose.Size = new System.Drawing.Size(14, 14);
            this.pictureButtonClose.TabIndex = 5;
            this.pictureButtonClose.TabStop = false;
            this.pictureButtonClose.TooltipText = "Close";
            this.pictureButtonClose.Click += new System.EventHandler(this.pictureButtonClose_Click);
            // 
            // RssForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 174);
            this.Controls.Add(this.linkMySoldevio);
            this.Controls.Add(this.linkHeader);
            this.Controls.Add(this.MainTextbox);
            this.Controls.Add(this.pictureButtonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RssForm";
            this.Text = "RssForm";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RssForm_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
