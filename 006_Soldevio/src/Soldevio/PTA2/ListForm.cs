using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Soldevio.PTA2.Properties;
using Extensions;

using Cursor = System.Windows.Forms.Cursor;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

using System.Linq;

namespace Soldevio.PTA2
{
    /// <summary>
    /// A popup grid of item labels. Clicking one reports the item's index in the caller's list.
    /// </summary>
    public class ListForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        Point StartLocation = new Point(0, 0);
        System.Drawing.Drawing2D.GraphicsPath MainGP = new System.Drawing.Drawing2D.GraphicsPath();
        int TipHeight = 10;
        int TipLeft = 50;

        List<string> ControlItems = new List<string>();
        /// <summary>
        /// Maps a display position to an index into ControlItems. ControlItems itself keeps the
        /// caller's order and is the caller's list, not a copy.
        /// </summary>
        List<int> ControlIndexes = new List<int>();

        public delegate void ItemClickCallback(string ItemText, int ItemNumber);
        public ItemClickCallback CurrentCallback;

        public ListForm()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.DoubleBuffer, true);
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

        void CorrectFormPosition()
        {
            this.CorrectPosition(SupportTools.CurrentScreen);
        }

        public void ShowAsTip(IWin32Window Owner, Point location, List<string> Items, ItemsSorting sorting, ItemClickCallback callback)
        {
            switch (sorting)
            {
                case ItemsSorting.None:
                    ControlItems = Items;

                    ControlIndexes =
                            (from item in ControlItems.Select((v, i) => new { item = v, index = i }) // anonymous type here
                            select item.index).ToList();
                    break;

                case ItemsSorting.All:
                    ControlItems = Items;
                    var numbers = Enumerable.Range(0, ControlItems.Count).ToArray();
                    // A copy of the items is the sort key, and only the index array is reordered.
                    // Example: ["b","a","c"] gives [1,0,2].
                    Array.Sort(ControlItems.ToArray(), numbers);
                    ControlIndexes = numbers.ToList();
                    break;

                case ItemsSorting.AllButFirst:
                    ControlItems = Items;
                    var numbers_ = Enumerable.Range(0, ControlItems.Count).ToArray();
                    // Index 0 keeps its place and the rest are sorted. An empty list gives a count
                    // of -1, which makes Array.Sort throw.
                    Array.Sort(ControlItems.ToArray(), numbers_, 1, ControlItems.Count - 1);
                    ControlIndexes = numbers_.ToList();
                    break;
                default: throw new Exception();
            }

            CurrentCallback = callback;

            // On the first show no handle exists yet, so the location is stored and ListForm_Load
            // does the layout.
            if (IsHandleCreated)
            {                
                Location = new System.Drawing.Point(location.X - TipLeft, location.Y);
                DrawControlItems();                
                CorrectFormPosition();
                // The form's left edge is TipLeft (50) px left of the point. The tip sits 15 px
                // left of the point's offset from Left.
                MainGP = this.SetTipForm1(TipHeight, 30, location.X - this.Left - 15);
                Invalidate();
                Show();
            }
            else
            {
                StartLocation = new System.Drawing.Point(location.X - TipLeft, location.Y);
                Show(Owner);
            }
        }

        void DrawControlItems()
        {
            // The form starts small and grows to fit the labels, so it can also shrink.
            this.Size = new Size(50, 20);

            // The grid side is floor(sqrt(n)) + 1. For example, 5 items give 3 and 9 items give 4.
            var SizeOfForm = (int)Math.Truncate(Math.Sqrt(ControlItems.Count)) + 1;

            // Only controls named LabelItem* are removed, so other children survive a redraw.
            var toDelete = (from x in this.Controls.Cast<Control>()
                            where x.Name.StartsWith("LabelItem")
                            select x).ToList();

            for (var i = 0; i < toDelete.Count; i++)
            {
                this.Controls.Remove(toDelete[i]);
                toDelete[i].Dispose();
            }

            GC.Collect();

            for (var X = 0; X < SizeOfForm; X++)
                for (var Y = 0; Y < SizeOfForm; Y++)
                {
                    // Items fill each column top to bottom. With 5 items and side 3, column 0
                    // holds 0..2 and column 1 holds 3..4.
                    int CurrentNumber = SizeOfForm * X + Y;

                    // This return leaves the whole method as soon as the items run out.
                    if (CurrentNumber >= ControlItems.Count)
                        return;

                    Label Label = new Label();
                    Label.Name = "LabelItem" + string.Format("{0}", CurrentNumber);
                    Label.Text = ControlItems[ControlIndexes[CurrentNumber]];
                    Label.TextAlign = ContentAlignment.MiddleCenter;

                    Label.BackColor = Color.Transparent;

                    Label.Height = 45;
                    Label.Location = new System.Drawing.Point(X * (Label.Width + 5) + 10, Y * (Label.Height + 2) + 10 + TipHeight);

                    Label.MouseEnter += (b, e) => { Label.DrawBorder(2, Color.Black); };
                    Label.MouseClick += (b, e) => 
                    {                        
                        // CurrentNumber is declared per iteration, so each label reports its own
                        // position. CurrentCallback is read at click time.
                        CurrentCallback(Label.Text, ControlIndexes[CurrentNumber]);
                        this.Hide();
                    };
                    Label.MouseLeave += (b, e) => { Label.DrawBorder(2, this.BackColor); };

                    this.Controls.Add(Label);
                    
                    // The form grows to cover each label plus a 10 px margin.
                    var NewFormWidth = Label.Left + Label.Width + 10;
                    var NewFormHeight = Label.Top + Label.Height + 10;

                    if (NewFormWidth > this.Width)
                        this.Width = NewFormWidth;

                    if (NewFormHeight > this.Height)
                        this.Height = NewFormHeight;
                }

            this.Invalidate();
        }

        private void ListForm_Load(object sender, EventArgs e)
        {
            Location = StartLocation; // Because we cannot set Location in NotifyWithMouseover event (form not created yet), using this method to relocate form.

            this.Visible = false;            

            this.BackColor = Color.FromArgb(210, 220, 225);

            DrawControlItems();

            CorrectFormPosition();
            // The position is corrected first because the tip offset depends on the final Left.
            MainGP = this.SetTipForm1(TipHeight, 30, StartLocation.X - this.Left - 15);
        }

        private void ListForm_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawBorder(MainGP, Program.mainform.BorderWidth*2, Program.mainform.BorderColor);
        }

        private void ListForm_Deactivate(object sender, EventArgs e)
        {
            // The popup hides as soon as it loses focus.
            Hide();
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
            this.SuspendLayout();
            // 
            // ListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ListForm";
            this.Opacity = 0.8D;
            this.ShowInTaskbar = false;
            this.Text = "ListForm";
            this.Deactivate += new System.EventHandler(this.ListForm_Deactivate);
            this.Load += new System.EventHandler(this.ListForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ListForm_Paint);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
