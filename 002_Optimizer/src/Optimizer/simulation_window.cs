/*
 * Shows back-test results in a fixed-size window: a ZedGraph chart with a date X axis, a switch
 * between linear and logarithmic Y axis, an optimization-period label and a read-only results box.
 * The Load handler turns off automatic axis scaling, so the ranges that simdraw sets from each new
 * curve are kept. The enabled state of close_button serves as the flag for whether the window may
 * close. When it is enabled, closing asks for confirmation and raises handelsen_close. When it is
 * disabled, closing is refused and sent to the cancel prompt, which raises handelsen_cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ZedGraph;
using Label = System.Windows.Forms.Label;


namespace Optimizer
{
    public class simulation_window : Form
    {
        /// <summary>
        /// Holds only the most recently added curve; each simdraw call overwrites it.
        /// </summary>
        LineItem curve;

        private ZedGraphControl zedGraphControl;
        private GroupBox y_axis_groupbox;
        private RadioButton y_axis_linear_radiobutton;
        private RadioButton y_axis_logarithmic_radiobutton;
        public Button close_button;
        private Button cancel_button;
        private Label label1;
        public TextBox resultat_textbox;
        private Label label2;
        public Label optim_label;
        private IContainer components;

        /// <summary>
        /// Same signature as EventHandler; both events below use it.
        /// </summary>
        public delegate void delegaten(object sender, EventArgs e);
        
        public simulation_window()
        {
            InitializeComponent();
        }

        public event delegaten handelsen_cancel;
        
        /// <summary>
        /// The null check makes raising with no subscribers a no-op.
        /// </summary>
        protected void raise_handelsen_cancel(object sender, EventArgs e)
        {
            if (handelsen_cancel != null)
            {
                handelsen_cancel(sender, e);
            }
        }
        
        public event delegaten handelsen_close;

        protected void raise_handelsen_close(object sender, EventArgs e)
        {
            if (handelsen_close != null)
            {
                handelsen_close(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(simulation_window));
            this.zedGraphControl = new ZedGraphControl();
            this.y_axis_groupbox = new GroupBox();
            this.y_axis_linear_radiobutton = new RadioButton();
            this.y_axis_logarithmic_radiobutton = new RadioButton();
            this.close_button = new Button();
            this.cancel_button = new Button();
            this.label1 = new Label();
            this.resultat_textbox = new TextBox();
            this.label2 = new Label();
            this.optim_label = new Label();
            this.y_axis_groupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // zedGraphControl
            // 
            this.zedGraphControl.EditButtons = MouseButtons.Left;
            this.zedGraphControl.EditModifierKeys = Keys.Alt;
            this.zedGraphControl.IsAutoScrollRange = false;
            this.zedGraphControl.IsEnableHEdit = false;
            this.zedGraphControl.IsEnableHPan = true;
            this.zedGraphControl.IsEnableHZoom = true;
            this.zedGraphControl.IsEnableVEdit = false;
            this.zedGraphControl.IsEnableVPan = true;
            this.zedGraphControl.IsEnableVZoom = true;
            this.zedGraphControl.IsPrintFillPage = true;
            this.zedGraphControl.IsPrintKeepAspectRatio = true;
            this.zedGraphControl.IsScrollY2 = false;
            this.zedGraphControl.IsShowContextMenu = true;
            this.zedGraphControl.IsShowCopyMessage = true;
            this.zedGraphControl.IsShowCursorValues = false;
            this.zedGraphControl.IsShowHScrollBar = false;
            this.zedGraphControl.IsShowPointValues = false;
            this.zedGraphControl.IsShowVScrollBar = false;
            this.zedGraphControl.IsSynchronizeXAxes = false;
            this.zedGraphControl.IsSynchronizeYAxes = false;
            this.zedGraphControl.IsZoomOnMouseCenter = false;
            this.zedGraphControl.LinkButtons = MouseButtons.Left;
            this.zedGraphControl.LinkModifierKeys = Keys.Alt;
            this.zedGraphControl.Location = new Point(2, 2);
            this.zedGraphControl.Name = "zedGraphControl";
            this.zedGraphControl.PanButtons = MouseButtons.Left;
            this.zedGraphControl.PanButtons2 = MouseButtons.Middle;
            this.zedGraphControl.PanModifierKeys = Keys.Shift;
            this.zedGraphControl.PanModifierKeys2 = Keys.None;
            this.zedGraphControl.PointDateFormat = "g";
            this.zedGraphControl.PointValueFormat = "G";
            this.zedGraphControl.ScrollMaxX = 0D;
            this.zedGraphControl.ScrollMaxY = 0D;
            this.zedGraphControl.ScrollMaxY2 = 0D;
            this.zedGraphControl.ScrollMinX = 0D;
            this.zedGraphControl.ScrollMinY = 0D;
            this.zedGraphControl.ScrollMinY2 = 0D;
            this.zedGraphControl.Size = new Size(808, 629);
            this.zedGraphControl.TabIndex = 6;
            this.zedGraphControl.ZoomButtons = MouseButtons.Left;
            this.zedGraphControl.ZoomButtons2 = MouseButtons.None;
            this.zedGraphControl.ZoomModifierKeys = Keys.None;
            this.zedGraphControl.ZoomModifierKeys2 = Keys.None;
            this.zedGraphControl.ZoomStepFraction = 0.1;
            // 
            // y_axis_groupbox
            // 
            this.y_axis_groupbox.Controls.Add(this.y_axis_linear_radiobutton);
            this.y_axis_groupbox.Controls.Add(this.y_axis_logarithmic_radiobutton);
            this.y_axis_groupbox.FlatStyle = FlatStyle.System;
            this.y_axis_groupbox.Location = new Point(842, 8);
            this.y_axis_groupbox.Name = "y_axis_groupbox";
            this.y_axis_groupbox.Size = new Size(100, 54);
            this.y_axis_groupbox.TabIndex = 52;
            this.y_axis_groupbox.TabStop = false;
            this.y_axis_groupbox.Text = "Y axis";
            // 
            // y_axis_linear_radiobutton
            // 
            this.y_axis_linear_radiobutton.AutoSize = true;
            this.y_axis_linear_radiobutton.Checked = true;
            this.y_axis_linear_radiobutton.FlatStyle = FlatStyle.System;
            this.y_axis_linear_radiobutton.Location = new Point(9, 15);
            this.y_axis_linear_radiobutton.Name = "y_axis_linear_radiobutton";
            this.y_axis_linear_radiobutton.Size = new Size(60, 18);
            this.y_axis_linear_radiobutton.TabIndex = 48;
            this.y_axis_linear_radiobutton.TabStop = true;
            this.y_axis_linear_radiobutton.Text = "Linear";
            this.y_axis_linear_radiobutton.UseVisualStyleBackColor = true;
            this.y_axis_linear_radiobutton.CheckedChanged += new EventHandler(this.y_axis_linear_radiobutton_CheckedChanged);
            // 
            // y_axis_logarithmic_radiobutton
            // 
            this.y_axis_logarithmic_radiobutton.AutoSize = true;
            this.y_axis_logarithmic_radiobutton.FlatStyle = FlatStyle.System;
            this.y_axis_logarithmic_radiobutton.Location = new Point(9, 31);
            this.y_axis_logarithmic_radiobutton.Name = "y_axis_logarithmic_radiobutton";
            this.y_axis_logarithmic_radiobutton.Size = new Size(85, 18);
            this.y_axis_logarithmic_radiobutton.TabIndex = 49;
            this.y_axis_logarithmic_radiobutton.Text = "Logarithmic";
            this.y_axis_logarithmic_radiobutton.UseVisualStyleBackColor = true;
            this.y_axis_logarithmic_radiobutton.CheckedChanged += new EventHandler(this.y_axis_logarithmic_radiobutton_CheckedChanged);
            // 
            // close_button
            // 
            this.close_button.DialogResult = DialogResult.Cancel;
            this.close_button.FlatStyle = FlatStyle.System;
            this.close_button.Location = new Point(867, 73);
            this.close_button.Name = "close_button";
            this.close_button.Size = new Size(75, 23);
            this.close_button.TabIndex = 55;
            this.close_button.Text = "Close";
            this.close_button.UseVisualStyleBackColor = true;
            this.close_button.Click += new EventHandler(this.close_button_Click);
            // 
            // cancel_button
            // 
            this.cancel_button.FlatStyle = FlatStyle.System;
            this.cancel_button.Location = new Point(867, 108);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new Size(75, 23);
            this.cancel_button.TabIndex = 56;
            this.cancel_button.Text = "Cancel";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new EventHandler(this.cancel_button_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = SystemColors.ControlDarkDark;
            this.label1.Location = new Point(857, 186);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 13);
            this.label1.TabIndex = 57;
            this.label1.Text = "Results:";
            // 
            // resultat_textbox
            // 
            this.resultat_textbox.BackColor = Color.White;
            this.resultat_textbox.ForeColor = SystemColors.ControlDarkDark;
            this.resultat_textbox.Location = new Point(825, 201);
            this.resultat_textbox.Multiline = true;
            this.resultat_textbox.Name = "resultat_textbox";
            this.resultat_textbox.ReadOnly = true;
            this.resultat_textbox.Size = new Size(117, 430);
            this.resultat_textbox.TabIndex = 59;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = SystemColors.ControlDarkDark;
            this.label2.Location = new Point(822, 147);
            this.label2.Name = "label2";
            this.label2.Size = new Size(120, 13);
            this.label2.TabIndex = 60;
            this.label2.Text = "Optimization Period:";
            // 
            // optim_label
            // 
            this.optim_label.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optim_label.ForeColor = SystemColors.ControlDarkDark;
            this.optim_label.Location = new Point(825, 162);
            this.optim_label.Name = "optim_label";
            this.optim_label.Size = new Size(117, 13);
            this.optim_label.TabIndex = 61;
            this.optim_label.Text = "- days";
            this.optim_label.TextAlign = ContentAlignment.TopRight;
            // 
            // simulation_window
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(957, 640);
            this.Controls.Add(this.optim_label);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.resultat_textbox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.close_button);
            this.Controls.Add(this.y_axis_groupbox);
            this.Controls.Add(this.zedGraphControl);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(965, 667);
            this.MinimumSize = new Size(965, 667);
            this.Name = "simulation_window";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Back Testing Results";
            this.FormClosing += new FormClosingEventHandler(this.simulation_window_FormClosing);
            this.Load += new EventHandler(this.simulation_window_Load);
            this.y_axis_groupbox.ResumeLayout(false);
            this.y_axis_groupbox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void simulation_window_Load(object sender, EventArgs e)
        {
            // Manual scaling is required so the Min and Max values written by simdraw survive
            // AxisChange instead of being recomputed from the data.
            zedGraphControl.GraphPane.XAxis.Scale.MaxAuto = false;
            zedGraphControl.GraphPane.XAxis.Scale.MinAuto = false;
            zedGraphControl.GraphPane.YAxis.Scale.MaxAuto = false;
            zedGraphControl.GraphPane.YAxis.Scale.MinAuto = false;

            // Matches the linear radio button, which starts checked.
            zedGraphControl.GraphPane.YAxis.Type = AxisType.Linear;
            zedGraphControl.GraphPane.YAxis.Scale.IsUseTenPower = false;
            zedGraphControl.GraphPane.XAxis.MajorGrid.IsVisible = true;
            zedGraphControl.GraphPane.XAxis.MinorGrid.IsVisible = true;
            zedGraphControl.GraphPane.YAxis.MajorGrid.IsVisible = true;

            zedGraphControl.GraphPane.BaseDimension = 13f;

            zedGraphControl.IsShowPointValues = true;

            zedGraphControl.GraphPane.Legend.IsVisible = true;
            zedGraphControl.GraphPane.Margin.All = 0;
            
            zedGraphControl.GraphPane.XAxis.Title.IsVisible = false;
            zedGraphControl.GraphPane.YAxis.Title.IsVisible = false;

            zedGraphControl.GraphPane.YAxis.Scale.MaxGrace = 0.05;
            zedGraphControl.GraphPane.YAxis.Scale.MinGrace = 0.05;

            // With a date axis, x values are read as ZedGraph XDate doubles, and point tooltips
            // and tick labels use the format below.
            zedGraphControl.GraphPane.XAxis.Type = ZedGraph.AxisType.Date;
            zedGraphControl.PointDateFormat = "yyyy-MM-dd";
            zedGraphControl.GraphPane.XAxis.Scale.Format = "yyyy-MM-dd";
        }

        public void init(string title)
        {
            zedGraphControl.GraphPane.Title.Text = title;
        }

        /// <summary>
        /// Adds one curve and resets both axis ranges to this call's data, so with several curves
        /// the last call decides the view. x must be non-empty, because its first and last elements
        /// become the X range. If x is ascending, the range spans the whole curve. Example: y_min
        /// 100 and y_max 200 give a Y range of 99 to 202.
        /// </summary>
        public void simdraw(Double[] x, Double[] y, string name, Color colour, DashStyle style, float width, double y_min, double y_max)
        {
            curve = zedGraphControl.GraphPane.AddCurve(name, x, y, colour, ZedGraph.SymbolType.Default);
            curve.Line.Width = width;
            curve.Line.Style = style;

            zedGraphControl.GraphPane.XAxis.Scale.Min = x[0];
            zedGraphControl.GraphPane.XAxis.Scale.Max = x[x.Length - 1];
            
            zedGraphControl.GraphPane.YAxis.Scale.Min = y_min * 0.99;
            
            zedGraphControl.GraphPane.YAxis.Scale.Max = y_max * 1.01;
            
            zedGraphControl.AxisChange();
            zedGraphControl.Invalidate();
        }

        public void clear_curves()
        {
            // Does not redraw; the chart updates at the next AxisChange or Invalidate, for example
            // from simdraw.
            zedGraphControl.GraphPane.CurveList.Clear();
        }

        private void y_axis_linear_radiobutton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both buttons when the selection moves, so the Checked test
            // makes only the newly selected one apply its axis type.
            if (y_axis_linear_radiobutton.Checked == true)
            {
                zedGraphControl.GraphPane.YAxis.Type = AxisType.Linear;
                zedGraphControl.AxisChange();
                zedGraphControl.Invalidate();
            }
        }

        private void y_axis_logarithmic_radiobutton_CheckedChanged(object sender, EventArgs e)
        {
            if (y_axis_logarithmic_radiobutton.Checked == true)
            {
                zedGraphControl.GraphPane.YAxis.Type = AxisType.Log;
                zedGraphControl.AxisChange();
                zedGraphControl.Invalidate();
            }
        }

        private void print_button_Click(object sender, EventArgs e)
        {
        }

        private void save_image_button_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Confirmation is not asked here; Close raises FormClosing, which decides.
        /// </summary>
        private void close_button_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void simulation_window_FormClosing(object sender, FormClosingEventArgs e)
        {
            // om closebutton är true = tillåtet att stänga ner fönstret
            if (close_button.Enabled == true)
            {
                // Answering No sets e.Cancel and keeps the window open; any other answer lets it
                // close.
                if (MessageBox.Show(this, "Do you want to close the result window?", "Close Back Testing Results", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                }
                else // Raise the close event
                {
                    this.raise_handelsen_close(this, new EventArgs()); 
                }
            }
            else //innebär att sm pågår, men att fönstret stängts ner och kallar på cancel button event, som skall promtp user om cancel
            {
                // The window stays open even if the user then confirms cancellation; closing works
                // only after close_button is enabled again.
                e.Cancel = true;
                this.cancel_button_Click(sender, new EventArgs());
            }
 
        }

        
        private void cancel_button_Click(object sender, EventArgs e)
        {
            // Any answer other than No counts as confirmation. This method only raises the event;
            // it neither closes the window nor changes any button.
            if (MessageBox.Show(this, "Do you want to cancel Back Testing?", "Cancel Back Testing", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.No)
            {
                this.raise_handelsen_cancel(this, new EventArgs());
            }
        }

    }
}
