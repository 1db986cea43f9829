/*
 * Holds an options form with one tab per model, a five-by-five grid of text boxes, and public
 * fields for model objects and integer parameter arrays that other code reads and writes directly.
 * Each model tab lists rows of paired text boxes and has its own all-models check box.
 * Construction builds the controls and, if that build fails, releases the form at once. Two events
 * let a parent subscribe to the OK and cancel outcomes. Their add and remove accessors lock on the
 * form instance, and the protected raise methods call whatever handlers are subscribed at that
 * moment, doing nothing when there are none.
 */
namespace Optimizer
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Optimizer_serial_c;

    public partial class optim_options : Form
    {
        public int M;
        /// <summary>
        /// There is one field per model type, each null until something assigns it; because they
        /// are public, any holder of the form can set or read them.
        /// </summary>
        public stoch1 st1_model;
        public stoch1_inv st1b_model;
        public stoch2 st2_model;
        public medelskar msk_model;
        public momentum mom_model;
        public rsi1 rs1_model;
        public rsi2 rs2_model;
        public reg1 rg1_model;
        public reg2 rg2_model;
        public parabolic par_model;
        public medelskar_iir ms2_model;
        public momentum_iir mo2_model;
        public stochrsi str_model;
        public stoploss stl_model;
        public neural ann_model;
        public combination comb_model;
        /// <summary>
        /// These per-model integer arrays start as null, and their length is whatever the assigner
        /// chooses, so index them by the array's own Length rather than by a fixed size.
        /// </summary>
        public int[] st1_optim_param;
        public int[] st1b_optim_param;
        public int[] st2_optim_param;
        public int[] msk_optim_param;
        public int[] mom_optim_param;
        public int[] rs1_optim_param;
        public int[] rs2_optim_param;
        public int[] rg1_optim_param;
        public int[] rg2_optim_param;
        public int[] par_optim_param;
        public int[] ms2_optim_param;
        public int[] mo2_optim_param;
        public int[] str_optim_param;
        public int[] stl_optim_param;
        public int[] ann_optim_param;
        /// <summary>
        /// This is a single int rather than an array, unlike the per-model fields above, so the
        /// combination carries only one value here.
        /// </summary>
        public int combination_optim_param;
        /// <summary>
        /// The grid boxes named model1 to model5 by optim1 to optim5 form a five-by-five layout,
        /// plus combination_optim1_box as one extra entry; they are declared in scattered order, so
        /// find a box by its name, not by its position.
        /// </summary>
        public TextBox model5_optim5_box;
        public TextBox model1_optim5_box;
        public TextBox model3_optim5_box;
        public TextBox model4_optim5_box;
        public TextBox combination_optim1_box;
        public Label optim_options_combination2_label;
        public Label optim_options_5_label;
        public Label optim_options_3_label;
        public Label optim_options_4_label;
        public Label optim_options_2_label;
        public Label optim_options_1_label;
        public Button optim_options_panel_ok;
        public Label parameter_label;
        public Button optim_options_panel_cancel;
        public Label optim_options_combination_label;
        public Label optim_options_model2_label;
        public Label optim_options_model3_label;
        public Label optim_options_model4_label;
        public Label optim_options_model5_label;
        public Label optim_options_model1_label;
        public TextBox model3_optim4_box;
        public TextBox model3_optim3_box;
        public TextBox model2_optim5_box;
        public TextBox model4_optim4_box;
        public TextBox model4_optim3_box;
        public TextBox model4_optim2_box;
        public TextBox model4_optim1_box;
        public TextBox model5_optim4_box;
        public TextBox model5_optim3_box;
        public TextBox model5_optim2_box;
        public TextBox model5_optim1_box;
        public TextBox model2_optim4_box;
        public TextBox model2_optim3_box;
        public TextBox model2_optim2_box;
        public TextBox model2_optim1_box;
        public TextBox model3_optim2_box;
        public TextBox model3_optim1_box;
        public TextBox model1_optim4_box;
        public TextBox model1_optim3_box;
        public TextBox model1_optim2_box;
        public TextBox model1_optim1_box;
        /// <summary>
        /// Each tab page that follows groups one model's rows: a row label with a doubled digit
        /// such as d11, two text boxes sharing that stem with final digits 1 and 2, and two column
        /// labels.
        /// </summary>
        public TabControl options_tabControl;
        public TabPage st1_tabPage;
        public Label label3;
        public Label st1_min_label;
        public TextBox st1_d442;
        public Label st1_mlabel;
        public Label st1_d11_label;
        public TextBox st1_d111;
        public TextBox st1_d441;
        public TextBox st1_d112;
        public Label st1_d22_label;
        public Label st1_d44_label;
        public TextBox st1_d222;
        public TextBox st1_d331;
        public TextBox st1_d221;
        public TextBox st1_d332;
        public Label st1_d33_label;
        public TabPage st1b_tabPage;
        public Label model1_max_label;
        public Label model1_min_label;
        public TextBox st1b_d442;
        public Label st1b_mlabel;
        public Label st1b_d11_label;
        public TextBox st1b_d111;
        public TextBox st1b_d441;
        public TextBox st1b_d112;
        public Label st1b_d22_label;
        public Label st1b_d44_label;
        public TextBox st1b_d222;
        public TextBox st1b_d331;
        public TextBox st1b_d221;
        public TextBox st1b_d332;
        public Label st1b_d33_label;
        /// <summary>
        /// This tab has five rows, d11 to d55, where st1 and st1b have four; str and the
        /// combination tab also have five.
        /// </summary>
        public TabPage st2_tabPage;
        public Label model2_max_label;
        public Label model2_min_label;
        public Label st2_d55_label;
        public Label st2_mlabel;
        public TextBox st2_d552;
        public Label st2_d11_label;
        public TextBox st2_d551;
        public TextBox st2_d111;
        public TextBox st2_d442;
        public TextBox st2_d112;
        public Label st2_d22_label;
        public TextBox st2_d222;
        public TextBox st2_d441;
        public TextBox st2_d221;
        public Label st2_d33_label;
        public Label st2_d44_label;
        public TextBox st2_d332;
        public TextBox st2_d331;
        /// <summary>
        /// The msk and mom tabs have only two rows, so code that loops over rows must not assume
        /// four.
        /// </summary>
        public TabPage msk_tabPage;
        public Label msk_max_label;
        public Label msk_min_label;
        public Label msk_mlabel;
        public Label msk_d11_label;
        public TextBox msk_d111;
        public TextBox msk_d112;
        public Label msk_d22_label;
        public TextBox msk_d222;
        public TextBox msk_d221;
        public TabPage mom_tabPage;
        public Label mom_max_label;
        public Label mom_min_label;
        public Label mom_mlabel;
        public Label mom_d11_label;
        public TextBox mom_d111;
        public TextBox mom_d112;
        public Label mom_d22_label;
        public TextBox mom_d222;
        public TextBox mom_d221;
        public TabPage rs1_tabPage;
        public Label model4_max_label;
        public Label model4_min_label;
        public TextBox rs1_d442;
        public Label rs1_mlabel;
        public Label rs1_d11_label;
        public TextBox rs1_d111;
        public TextBox rs1_d441;
        public TextBox rs1_d112;
        public Label rs1_d22_label;
        public Label rs1_d44_label;
        public TextBox rs1_d222;
        public TextBox rs1_d331;
        public TextBox rs1_d221;
        public TextBox rs1_d332;
        public Label rs1_d33_label;
        public TabPage rs2_tabPage;
        public Label model3_max_label;
        public Label model3_min_label;
        public TextBox rs2_d441;
        public Label rs2_mlabel;
        public TextBox rs2_d442;
        public Label rs2_d11_label;
        public Label rs2_d44_label;
        public TextBox rs2_d111;
        public TextBox rs2_d331;
        public TextBox rs2_d112;
        public TextBox rs2_d332;
        public Label rs2_d22_label;
        public Label rs2_d33_label;
        public TextBox rs2_d222;
        public TextBox rs2_d221;
        public TabPage rg1_tabPage;
        public Label rg1_max_label;
        public Label rg1_min_label;
        public Label rg1_mlabel;
        public TextBox rg1_d442;
        public Label rg1_d11_label;
        public TextBox rg1_d111;
        public TextBox rg1_d112;
        public TextBox rg1_d441;
        public Label rg1_d22_label;
        public Label rg1_d44_label;
        public TextBox rg1_d222;
        public TextBox rg1_d331;
        public TextBox rg1_d221;
        public TextBox rg1_d332;
        public Label rg1_d33_label;
        public TabPage rg2_tabPage;
        public Label rg2_max_label;
        public Label rg2_min_label;
        public Label rg2_mlabel;
        public TextBox rg2_d442;
        public Label rg2_d11_label;
        public TextBox rg2_d111;
        public TextBox rg2_d112;
        public TextBox rg2_d441;
        public Label rg2_d22_label;
        public Label rg2_d44_label;
        public TextBox rg2_d222;
        public TextBox rg2_d331;
        public TextBox rg2_d221;
        public TextBox rg2_d332;
        public Label rg2_d33_label;
        public TabPage par_tabPage;
        public Label par_max_label;
        public Label par_min_label;
        public TextBox par_d442;
        public Label par_mlabel;
        public Label par_d11_label;
        public TextBox par_d111;
        public TextBox par_d441;
        public TextBox par_d112;
        public Label par_d22_label;
        public Label par_d44_label;
        public TextBox par_d222;
        public TextBox par_d331;
        public TextBox par_d221;
        public TextBox par_d332;
        public Label par_d33_label;
        /// <summary>
        /// The ms2 and mo2 tabs stop at three rows.
        /// </summary>
        public TabPage ms2_tabPage;
        public Label ms2_max_label;
        public Label ms2_min_label;
        public Label ms2_mlabel;
        public Label ms2_d11_label;
        public TextBox ms2_d111;
        public TextBox ms2_d112;
        public Label ms2_d22_label;
        public TextBox ms2_d222;
        public TextBox ms2_d331;
        public TextBox ms2_d221;
        public TextBox ms2_d332;
        public Label ms2_d33_label;
        public TabPage mo2_tabPage;
        public Label mo2_max_label;
        public Label mo2_min_label;
        public Label mo2_mlabel;
        public Label mo2_d11_label;
        public TextBox mo2_d111;
        public TextBox mo2_d112;
        public Label mo2_d22_label;
        public TextBox mo2_d222;
        public TextBox mo2_d331;
        public TextBox mo2_d221;
        public TextBox mo2_d332;
        public Label mo2_d33_label;
        public TabPage combination_tabPage;
        public Label combination_max_label;
        public Label combination_min_label;
        public TextBox combination_d552;
        public Label comb_mlabel;
        public TextBox combination_d551;
        public Label comb_d11_label;
        public Label comb_d55_label;
        public TextBox combination_d111;
        public TextBox combination_d442;
        public TextBox combination_d112;
        public Label comb_d22_label;
        public TextBox combination_d222;
        public TextBox combination_d441;
        public TextBox combination_d221;
        public Label comb_d33_label;
        public Label comb_d44_label;
        public TextBox combination_d332;
        public TextBox combination_d331;
        /// <summary>
        /// There is one all-models check box per tab, but their declaration order does not follow
        /// the tab order, so match them by prefix.
        /// </summary>
        public CheckBox rs2_all_models_checkbox;
        public CheckBox st1_all_models_checkbox;
        public CheckBox st1b_all_models_checkbox;
        public CheckBox st2_all_models_checkbox;
        public CheckBox msk_all_models_checkbox;
        public CheckBox mom_all_models_checkbox;
        public CheckBox rs1_all_models_checkbox;
        public CheckBox ms2_all_models_checkbox;
        public CheckBox mo2_all_models_checkbox;
        public CheckBox comb_all_models_checkbox;
        public CheckBox rg1_all_models_checkbox;
        public CheckBox rg2_all_models_checkbox;
        public CheckBox par_all_models_checkbox;
        public ToolTip toolTip1;
        /// <summary>
        /// This is the only private control, so outside code cannot reach it directly, unlike every
        /// other control here.
        /// </summary>
        private GroupBox groupBox1;
        public TabPage str_tabPage;
        public CheckBox str_all_models_checkbox;
        public Label label1;
        public Label label2;
        public Label str_d55_label;
        public Label str_mlabel;
        public TextBox str_d552;
        public Label str_d11_label;
        public TextBox str_d551;
        public TextBox str_d111;
        public TextBox str_d442;
        public TextBox str_d112;
        public Label str_d22_label;
        public TextBox str_d222;
        public TextBox str_d441;
        public TextBox str_d221;
        public Label str_d33_label;
        public Label str_d44_label;
        public TextBox str_d332;
        public TextBox str_d331;
        /// <summary>
        /// Unlike the other tabs, each ann row has a single box ending in 1 and no box ending in 2.
        /// </summary>
        public TabPage ann_tabPage;
        public CheckBox ann_all_models_checkbox;
        public Label ann_d55_label;
        public Label ann_mlabel;
        public Label ann_d11_label;
        public TextBox ann_d551;
        public TextBox ann_d111;
        public Label ann_d22_label;
        public TextBox ann_d441;
        public TextBox ann_d221;
        public Label ann_d33_label;
        public Label ann_d44_label;
        public TextBox ann_d331;
        public CheckBox standard_checkBox;
        /// <summary>
        /// The stl tab has three rows, each with paired boxes.
        /// </summary>
        public TabPage stl_tabPage;
        public CheckBox stl_all_models_checkbox;
        public Label label4;
        public Label label5;
        public Label stl_mlabel;
        public Label stl_d11_label;
        public TextBox stl_d111;
        public TextBox stl_d112;
        public Label stl_d22_label;
        public TextBox stl_d222;
        public TextBox stl_d331;
        public TextBox stl_d221;
        public TextBox stl_d332;
        public Label stl_d33_label;
        public CheckBox lock_checkBox;
        /// <summary>
        /// DisposeComponents disposes this container, and it may stay null, which that method
        /// allows for.
        /// </summary>
        private IContainer components;

        public optim_options()
        {
            // built becomes true only after InitializeComponent returns, so the finally block can
            // tell a failed build from a successful one without catching the exception.
            bool built = false;
            try
            {
                this.InitializeComponent();
                built = true;
            }
            finally
            {
                if (!built)
                {
                    // When InitializeComponent threw, this frees the handle and any controls
                    // already created; the exception still reaches the caller, so a half-built
                    // form is never returned.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Releases whatever components were added to the container.
        /// </summary>
        private void DisposeComponents()
        {
            // Reading the field into a local before the null test means a null container is simply
            // skipped.
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        public event delegaten handelsen_ok
        {
            // Synchronized locks on the form instance, so concurrent subscribes and unsubscribes
            // cannot lose one another's updates to okHandler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine returns value itself when okHandler is null and appends to the
                // list otherwise, so subscribing the same handler twice makes it run twice.
                this.okHandler = (delegaten)Delegate.Combine(this.okHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops the last matching entry and yields null once the list is
                // empty; removing a handler that was never added leaves okHandler unchanged.
                this.okHandler = (delegaten)Delegate.Remove(this.okHandler, value);
            }
        }

        /// <summary>
        /// Because this is protected, only this form or a subclass can fire the event, while
        /// subscribers elsewhere can only add or remove handlers.
        /// </summary>
        [SpecialName]
        protected void raise_handelsen_ok(object sender, EventArgs e)
        {
            // Copying the field to a local first keeps a concurrent unsubscribe from nulling it
            // between the null check and the call.
            delegaten handler = this.okHandler;
            if (handler != null)
            {
                // Handlers run in subscription order on the caller's thread; if one throws, the
                // later ones do not run and the exception reaches the caller.
                handler(sender, e);
            }
        }

        /// <summary>
        /// Works like handelsen_ok but keeps its list in cancelHandler instead.
        /// </summary>
        public event delegaten handelsen_cancel
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.cancelHandler = (delegaten)Delegate.Combine(this.cancelHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.cancelHandler = (delegaten)Delegate.Remove(this.cancelHandler, value);
            }
        }

        [SpecialName]
        protected void raise_handelsen_cancel(object sender, EventArgs e)
        {
            // Uses the same local-copy pattern as the OK raise; with no subscribers, cancelling
            // notifies no one.
            delegaten handler = this.cancelHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// These fields hold the handler lists for the two events; each is null while its event has
        /// no subscribers, which both raise methods check for.
        /// </summary>
        private delegaten okHandler;

        private delegaten cancelHandler;
    }
}
