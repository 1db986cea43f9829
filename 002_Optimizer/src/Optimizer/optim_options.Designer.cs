/*
 * Builds a fixed-size dialog with a grid of per-model accuracy boxes and one tab of parameter
 * range boxes per indicator.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;

namespace Optimizer
{
	/// <summary>
	/// Options for the optimization routine.
	/// </summary>
	public partial class optim_options : System.Windows.Forms.Form
	{
		/// <summary>
		/// Layout is suspended while every control is created and added, then resumed once, so
		/// pages are laid out only after all their children exist.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(optim_options));
			this.model5_optim5_box = new System.Windows.Forms.TextBox();
			this.model1_optim5_box = new System.Windows.Forms.TextBox();
			this.model3_optim5_box = new System.Windows.Forms.TextBox();
			this.model4_optim5_box = new System.Windows.Forms.TextBox();
			this.combination_optim1_box = new System.Windows.Forms.TextBox();
			this.optim_options_combination2_label = new System.Windows.Forms.Label();
			this.optim_options_5_label = new System.Windows.Forms.Label();
			this.optim_options_3_label = new System.Windows.Forms.Label();
			this.optim_options_4_label = new System.Windows.Forms.Label();
			this.optim_options_2_label = new System.Windows.Forms.Label();
			this.optim_options_1_label = new System.Windows.Forms.Label();
			this.optim_options_panel_ok = new System.Windows.Forms.Button();
			this.parameter_label = new System.Windows.Forms.Label();
			this.optim_options_panel_cancel = new System.Windows.Forms.Button();
			this.optim_options_combination_label = new System.Windows.Forms.Label();
			this.optim_options_model2_label = new System.Windows.Forms.Label();
			this.optim_options_model3_label = new System.Windows.Forms.Label();
			this.optim_options_model4_label = new System.Windows.Forms.Label();
			this.optim_options_model5_label = new System.Windows.Forms.Label();
			this.optim_options_model1_label = new System.Windows.Forms.Label();
			this.model3_optim4_box = new System.Windows.Forms.TextBox();
			this.model3_optim3_box = new System.Windows.Forms.TextBox();
			this.model2_optim5_box = new System.Windows.Forms.TextBox();
			this.model4_optim4_box = new System.Windows.Forms.TextBox();
			this.model4_optim3_box = new System.Windows.Forms.TextBox();
			this.model4_optim2_box = new System.Windows.Forms.TextBox();
			this.model4_optim1_box = new System.Windows.Forms.TextBox();
			this.model5_optim4_box = new System.Windows.Forms.TextBox();
			this.model5_optim3_box = new System.Windows.Forms.TextBox();
			this.model5_optim2_box = new System.Windows.Forms.TextBox();
			this.model5_optim1_box = new System.Windows.Forms.TextBox();
			this.model2_optim4_box = new System.Windows.Forms.TextBox();
			this.model2_optim3_box = new System.Windows.Forms.TextBox();
			this.model2_optim2_box = new System.Windows.Forms.TextBox();
			this.model2_optim1_box = new System.Windows.Forms.TextBox();
			this.model3_optim2_box = new System.Windows.Forms.TextBox();
			this.model3_optim1_box = new System.Windows.Forms.TextBox();
			this.model1_optim4_box = new System.Windows.Forms.TextBox();
			this.model1_optim3_box = new System.Windows.Forms.TextBox();
			this.model1_optim2_box = new System.Windows.Forms.TextBox();
			this.model1_optim1_box = new System.Windows.Forms.TextBox();
			this.options_tabControl = new System.Windows.Forms.TabControl();
			this.st1_tabPage = new System.Windows.Forms.TabPage();
			this.st1_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.st1_min_label = new System.Windows.Forms.Label();
			this.st1_d442 = new System.Windows.Forms.TextBox();
			this.st1_mlabel = new System.Windows.Forms.Label();
			this.st1_d11_label = new System.Windows.Forms.Label();
			this.st1_d111 = new System.Windows.Forms.TextBox();
			this.st1_d441 = new System.Windows.Forms.TextBox();
			this.st1_d112 = new System.Windows.Forms.TextBox();
			this.st1_d22_label = new System.Windows.Forms.Label();
			this.st1_d44_label = new System.Windows.Forms.Label();
			this.st1_d222 = new System.Windows.Forms.TextBox();
			this.st1_d331 = new System.Windows.Forms.TextBox();
			this.st1_d221 = new System.Windows.Forms.TextBox();
			this.st1_d332 = new System.Windows.Forms.TextBox();
			this.st1_d33_label = new System.Windows.Forms.Label();
			this.st1b_tabPage = new System.Windows.Forms.TabPage();
			this.st1b_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.model1_max_label = new System.Windows.Forms.Label();
			this.model1_min_label = new System.Windows.Forms.Label();
			this.st1b_d442 = new System.Windows.Forms.TextBox();
			this.st1b_mlabel = new System.Windows.Forms.Label();
			this.st1b_d11_label = new System.Windows.Forms.Label();
			this.st1b_d111 = new System.Windows.Forms.TextBox();
			this.st1b_d441 = new System.Windows.Forms.TextBox();
			this.st1b_d112 = new System.Windows.Forms.TextBox();
			this.st1b_d22_label = new System.Windows.Forms.Label();
			this.st1b_d44_label = new System.Windows.Forms.Label();
			this.st1b_d222 = new System.Windows.Forms.TextBox();
			this.st1b_d331 = new System.Windows.Forms.TextBox();
			this.st1b_d221 = new System.Windows.Forms.TextBox();
			this.st1b_d332 = new System.Windows.Forms.TextBox();
			this.st1b_d33_label = new System.Windows.Forms.Label();
			this.st2_tabPage = new System.Windows.Forms.TabPage();
			this.st2_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.model2_max_label = new System.Windows.Forms.Label();
			this.model2_min_label = new System.Windows.Forms.Label();
			this.st2_d55_label = new System.Windows.Forms.Label();
			this.st2_mlabel = new System.Windows.Forms.Label();
			this.st2_d552 = new System.Windows.Forms.TextBox();
			this.st2_d11_label = new System.Windows.Forms.Label();
			this.st2_d551 = new System.Windows.Forms.TextBox();
			this.st2_d111 = new System.Windows.Forms.TextBox();
			this.st2_d442 = new System.Windows.Forms.TextBox();
			this.st2_d112 = new System.Windows.Forms.TextBox();
			this.st2_d22_label = new System.Windows.Forms.Label();
			this.st2_d222 = new System.Windows.Forms.TextBox();
			this.st2_d441 = new System.Windows.Forms.TextBox();
			this.st2_d221 = new System.Windows.Forms.TextBox();
			this.st2_d33_label = new System.Windows.Forms.Label();
			this.st2_d44_label = new System.Windows.Forms.Label();
			this.st2_d332 = new System.Windows.Forms.TextBox();
			this.st2_d331 = new System.Windows.Forms.TextBox();
			this.msk_tabPage = new System.Windows.Forms.TabPage();
			this.msk_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.msk_max_label = new System.Windows.Forms.Label();
			this.msk_min_label = new System.Windows.Forms.Label();
			this.msk_mlabel = new System.Windows.Forms.Label();
			this.msk_d11_label = new System.Windows.Forms.Label();
			this.msk_d111 = new System.Windows.Forms.TextBox();
			this.msk_d112 = new System.Windows.Forms.TextBox();
			this.msk_d22_label = new System.Windows.Forms.Label();
			this.msk_d222 = new System.Windows.Forms.TextBox();
			this.msk_d221 = new System.Windows.Forms.TextBox();
			this.mom_tabPage = new System.Windows.Forms.TabPage();
			this.mom_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.mom_max_label = new System.Windows.Forms.Label();
			this.mom_min_label = new System.Windows.Forms.Label();
			this.mom_mlabel = new System.Windows.Forms.Label();
			this.mom_d11_label = new System.Windows.Forms.Label();
			this.mom_d111 = new System.Windows.Forms.TextBox();
			this.mom_d112 = new System.Windows.Forms.TextBox();
			this.mom_d22_label = new System.Windows.Forms.Label();
			this.mom_d222 = new System.Windows.Forms.TextBox();
			this.mom_d221 = new System.Windows.Forms.TextBox();
			this.rs1_tabPage = new System.Windows.Forms.TabPage();
			this.rs1_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.model4_max_label = new System.Windows.Forms.Label();
			this.model4_min_label = new System.Windows.Forms.Label();
			this.rs1_d442 = new System.Windows.Forms.TextBox();
			this.rs1_mlabel = new System.Windows.Forms.Label();
			this.rs1_d11_label = new System.Windows.Forms.Label();
			this.rs1_d111 = new System.Windows.Forms.TextBox();
			this.rs1_d441 = new System.Windows.Forms.TextBox();
			this.rs1_d112 = new System.Windows.Forms.TextBox();
			this.rs1_d22_label = new System.Windows.Forms.Label();
			this.rs1_d44_label = new System.Windows.Forms.Label();
			this.rs1_d222 = new System.Windows.Forms.TextBox();
			this.rs1_d331 = new System.Windows.Forms.TextBox();
			this.rs1_d221 = new System.Windows.Forms.TextBox();
			this.rs1_d332 = new System.Windows.Forms.TextBox();
			this.rs1_d33_label = new System.Windows.Forms.Label();
			this.rs2_tabPage = new System.Windows.Forms.TabPage();
			this.rs2_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.model3_max_label = new System.Windows.Forms.Label();
			this.model3_min_label = new System.Windows.Forms.Label();
			this.rs2_d441 = new System.Windows.Forms.TextBox();
			this.rs2_mlabel = new System.Windows.Forms.Label();
			this.rs2_d442 = new System.Windows.Forms.TextBox();
			this.rs2_d11_label = new System.Windows.Forms.Label();
			this.rs2_d44_label = new System.Windows.Forms.Label();
			this.rs2_d111 = new System.Windows.Forms.TextBox();
			this.rs2_d331 = new System.Windows.Forms.TextBox();
			this.rs2_d112 = new System.Windows.Forms.TextBox();
			this.rs2_d332 = new System.Windows.Forms.TextBox();
			this.rs2_d22_label = new System.Windows.Forms.Label();
			this.rs2_d33_label = new System.Windows.Forms.Label();
			this.rs2_d222 = new System.Windows.Forms.TextBox();
			this.rs2_d221 = new System.Windows.Forms.TextBox();
			this.rg1_tabPage = new System.Windows.Forms.TabPage();
			this.rg1_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.rg1_max_label = new System.Windows.Forms.Label();
			this.rg1_min_label = new System.Windows.Forms.Label();
			this.rg1_mlabel = new System.Windows.Forms.Label();
			this.rg1_d442 = new System.Windows.Forms.TextBox();
			this.rg1_d11_label = new System.Windows.Forms.Label();
			this.rg1_d111 = new System.Windows.Forms.TextBox();
			this.rg1_d112 = new System.Windows.Forms.TextBox();
			this.rg1_d441 = new System.Windows.Forms.TextBox();
			this.rg1_d22_label = new System.Windows.Forms.Label();
			this.rg1_d44_label = new System.Windows.Forms.Label();
			this.rg1_d222 = new System.Windows.Forms.TextBox();
			this.rg1_d331 = new System.Windows.Forms.TextBox();
			this.rg1_d221 = new System.Windows.Forms.TextBox();
			this.rg1_d332 = new System.Windows.Forms.TextBox();
			this.rg1_d33_label = new System.Windows.Forms.Label();
			this.rg2_tabPage = new System.Windows.Forms.TabPage();
			this.rg2_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.rg2_max_label = new System.Windows.Forms.Label();
			this.rg2_min_label = new System.Windows.Forms.Label();
			this.rg2_mlabel = new System.Windows.Forms.Label();
			this.rg2_d442 = new System.Windows.Forms.TextBox();
			this.rg2_d11_label = new System.Windows.Forms.Label();
			this.rg2_d111 = new System.Windows.Forms.TextBox();
			this.rg2_d112 = new System.Windows.Forms.TextBox();
			this.rg2_d441 = new System.Windows.Forms.TextBox();
			this.rg2_d22_label = new System.Windows.Forms.Label();
			this.rg2_d44_label = new System.Windows.Forms.Label();
			this.rg2_d222 = new System.Windows.Forms.TextBox();
			this.rg2_d331 = new System.Windows.Forms.TextBox();
			this.rg2_d221 = new System.Windows.Forms.TextBox();
			this.rg2_d332 = new System.Windows.Forms.TextBox();
			this.rg2_d33_label = new System.Windows.Forms.Label();
			this.par_tabPage = new System.Windows.Forms.TabPage();
			this.par_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.par_max_label = new System.Windows.Forms.Label();
			this.par_min_label = new System.Windows.Forms.Label();
			this.par_d442 = new System.Windows.Forms.TextBox();
			this.par_mlabel = new System.Windows.Forms.Label();
			this.par_d11_label = new System.Windows.Forms.Label();
			this.par_d111 = new System.Windows.Forms.TextBox();
			this.par_d441 = new System.Windows.Forms.TextBox();
			this.par_d112 = new System.Windows.Forms.TextBox();
			this.par_d22_label = new System.Windows.Forms.Label();
			this.par_d44_label = new System.Windows.Forms.Label();
			this.par_d222 = new System.Windows.Forms.TextBox();
			this.par_d331 = new System.Windows.Forms.TextBox();
			this.par_d221 = new System.Windows.Forms.TextBox();
			this.par_d332 = new System.Windows.Forms.TextBox();
			this.par_d33_label = new System.Windows.Forms.Label();
			this.ms2_tabPage = new System.Windows.Forms.TabPage();
			this.ms2_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.ms2_max_label = new System.Windows.Forms.Label();
			this.ms2_min_label = new System.Windows.Forms.Label();
			this.ms2_mlabel = new System.Windows.Forms.Label();
			this.ms2_d11_label = new System.Windows.Forms.Label();
			this.ms2_d111 = new System.Windows.Forms.TextBox();
			this.ms2_d112 = new System.Windows.Forms.TextBox();
			this.ms2_d22_label = new System.Windows.Forms.Label();
			this.ms2_d222 = new System.Windows.Forms.TextBox();
			this.ms2_d331 = new System.Windows.Forms.TextBox();
			this.ms2_d221 = new System.Windows.Forms.TextBox();
			this.ms2_d332 = new System.Windows.Forms.TextBox();
			this.ms2_d33_label = new System.Windows.Forms.Label();
			this.mo2_tabPage = new System.Windows.Forms.TabPage();
			this.mo2_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.mo2_max_label = new System.Windows.Forms.Label();
			this.mo2_min_label = new System.Windows.Forms.Label();
			this.mo2_mlabel = new System.Windows.Forms.Label();
			this.mo2_d11_label = new System.Windows.Forms.Label();
			this.mo2_d111 = new System.Windows.Forms.TextBox();
			this.mo2_d112 = new System.Windows.Forms.TextBox();
			this.mo2_d22_label = new System.Windows.Forms.Label();
			this.mo2_d222 = new System.Windows.Forms.TextBox();
			this.mo2_d331 = new System.Windows.Forms.TextBox();
			this.mo2_d221 = new System.Windows.Forms.TextBox();
			this.mo2_d332 = new System.Windows.Forms.TextBox();
			this.mo2_d33_label = new System.Windows.Forms.Label();
			this.combination_tabPage = new System.Windows.Forms.TabPage();
			this.comb_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.combination_max_label = new System.Windows.Forms.Label();
			this.combination_min_label = new System.Windows.Forms.Label();
			this.combination_d552 = new System.Windows.Forms.TextBox();
			this.comb_mlabel = new System.Windows.Forms.Label();
			this.combination_d551 = new System.Windows.Forms.TextBox();
			this.comb_d11_label = new System.Windows.Forms.Label();
			this.comb_d55_label = new System.Windows.Forms.Label();
			this.combination_d111 = new System.Windows.Forms.TextBox();
			this.combination_d442 = new System.Windows.Forms.TextBox();
			this.combination_d112 = new System.Windows.Forms.TextBox();
			this.comb_d22_label = new System.Windows.Forms.Label();
			this.combination_d222 = new System.Windows.Forms.TextBox();
			this.combination_d441 = new System.Windows.Forms.TextBox();
			this.combination_d221 = new System.Windows.Forms.TextBox();
			this.comb_d33_label = new System.Windows.Forms.Label();
			this.comb_d44_label = new System.Windows.Forms.Label();
			this.combination_d332 = new System.Windows.Forms.TextBox();
			this.combination_d331 = new System.Windows.Forms.TextBox();
			this.str_tabPage = new System.Windows.Forms.TabPage();
			this.str_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.str_d55_label = new System.Windows.Forms.Label();
			this.str_mlabel = new System.Windows.Forms.Label();
			this.str_d552 = new System.Windows.Forms.TextBox();
			this.str_d11_label = new System.Windows.Forms.Label();
			this.str_d551 = new System.Windows.Forms.TextBox();
			this.str_d111 = new System.Windows.Forms.TextBox();
			this.str_d442 = new System.Windows.Forms.TextBox();
			this.str_d112 = new System.Windows.Forms.TextBox();
			this.str_d22_label = new System.Windows.Forms.Label();
			this.str_d222 = new System.Windows.Forms.TextBox();
			this.str_d441 = new System.Windows.Forms.TextBox();
			this.str_d221 = new System.Windows.Forms.TextBox();
			this.str_d33_label = new System.Windows.Forms.Label();
			this.str_d44_label = new System.Windows.Forms.Label();
			this.str_d332 = new System.Windows.Forms.TextBox();
			this.str_d331 = new System.Windows.Forms.TextBox();
			this.ann_tabPage = new System.Windows.Forms.TabPage();
			this.standard_checkBox = new System.Windows.Forms.CheckBox();
			this.ann_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.ann_d55_label = new System.Windows.Forms.Label();
			this.ann_mlabel = new System.Windows.Forms.Label();
			this.ann_d11_label = new System.Windows.Forms.Label();
			this.ann_d551 = new System.Windows.Forms.TextBox();
			this.ann_d111 = new System.Windows.Forms.TextBox();
			this.ann_d22_label = new System.Windows.Forms.Label();
			this.ann_d441 = new System.Windows.Forms.TextBox();
			this.ann_d221 = new System.Windows.Forms.TextBox();
			this.ann_d33_label = new System.Windows.Forms.Label();
			this.ann_d44_label = new System.Windows.Forms.Label();
			this.ann_d331 = new System.Windows.Forms.TextBox();
			this.stl_tabPage = new System.Windows.Forms.TabPage();
			this.lock_checkBox = new System.Windows.Forms.CheckBox();
			this.stl_all_models_checkbox = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.stl_mlabel = new System.Windows.Forms.Label();
			this.stl_d11_label = new System.Windows.Forms.Label();
			this.stl_d111 = new System.Windows.Forms.TextBox();
			this.stl_d112 = new System.Windows.Forms.TextBox();
			this.stl_d22_label = new System.Windows.Forms.Label();
			this.stl_d222 = new System.Windows.Forms.TextBox();
			this.stl_d331 = new System.Windows.Forms.TextBox();
			this.stl_d221 = new System.Windows.Forms.TextBox();
			this.stl_d332 = new System.Windows.Forms.TextBox();
			this.stl_d33_label = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.options_tabControl.SuspendLayout();
			this.st1_tabPage.SuspendLayout();
			this.st1b_tabPage.SuspendLayout();
			this.st2_tabPage.SuspendLayout();
			this.msk_tabPage.SuspendLayout();
			this.mom_tabPage.SuspendLayout();
			this.rs1_tabPage.SuspendLayout();
			this.rs2_tabPage.SuspendLayout();
			this.rg1_tabPage.SuspendLayout();
			this.rg2_tabPage.SuspendLayout();
			this.par_tabPage.SuspendLayout();
			this.ms2_tabPage.SuspendLayout();
			this.mo2_tabPage.SuspendLayout();
			this.combination_tabPage.SuspendLayout();
			this.str_tabPage.SuspendLayout();
			this.ann_tabPage.SuspendLayout();
			this.stl_tabPage.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// model5_optim5_box
			// 
			this.model5_optim5_box.Location = new System.Drawing.Point(249, 139);
			this.model5_optim5_box.Name = "model5_optim5_box";
			this.model5_optim5_box.Size = new System.Drawing.Size(32, 20);
			this.model5_optim5_box.TabIndex = 24;
			this.model5_optim5_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model5_optim5_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model1_optim5_box
			// 
			this.model1_optim5_box.Location = new System.Drawing.Point(249, 39);
			this.model1_optim5_box.Name = "model1_optim5_box";
			this.model1_optim5_box.Size = new System.Drawing.Size(32, 20);
			this.model1_optim5_box.TabIndex = 4;
			this.model1_optim5_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model1_optim5_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model3_optim5_box
			// 
			this.model3_optim5_box.Location = new System.Drawing.Point(249, 89);
			this.model3_optim5_box.Name = "model3_optim5_box";
			this.model3_optim5_box.Size = new System.Drawing.Size(32, 20);
			this.model3_optim5_box.TabIndex = 14;
			this.model3_optim5_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model3_optim5_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model4_optim5_box
			// 
			this.model4_optim5_box.Location = new System.Drawing.Point(249, 114);
			this.model4_optim5_box.Name = "model4_optim5_box";
			this.model4_optim5_box.Size = new System.Drawing.Size(32, 20);
			this.model4_optim5_box.TabIndex = 19;
			this.model4_optim5_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model4_optim5_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// combination_optim1_box
			// 
			this.combination_optim1_box.Location = new System.Drawing.Point(101, 164);
			this.combination_optim1_box.Name = "combination_optim1_box";
			this.combination_optim1_box.Size = new System.Drawing.Size(32, 20);
			this.combination_optim1_box.TabIndex = 25;
			this.combination_optim1_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.combination_optim1_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// optim_options_combination2_label
			// 
			this.optim_options_combination2_label.AutoSize = true;
			this.optim_options_combination2_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optim_options_combination2_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.optim_options_combination2_label.Location = new System.Drawing.Point(135, 169);
			this.optim_options_combination2_label.Name = "optim_options_combination2_label";
			this.optim_options_combination2_label.Size = new System.Drawing.Size(87, 13);
			this.optim_options_combination2_label.TabIndex = 109;
			this.optim_options_combination2_label.Text = "(all 5 parameters)";
			this.toolTip1.SetToolTip(this.optim_options_combination2_label, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// optim_options_5_label
			// 
			this.optim_options_5_label.AutoSize = true;
			this.optim_options_5_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optim_options_5_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.optim_options_5_label.Location = new System.Drawing.Point(261, 25);
			this.optim_options_5_label.Name = "optim_options_5_label";
			this.optim_options_5_label.Size = new System.Drawing.Size(13, 13);
			this.optim_options_5_label.TabIndex = 108;
			this.optim_options_5_label.Text = "5";
			this.toolTip1.SetToolTip(this.optim_options_5_label, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// optim_options_3_label
			// 
			this.optim_options_3_label.AutoSize = true;
			this.optim_options_3_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optim_options_3_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.optim_options_3_label.Location = new System.Drawing.Point(187, 25);
			this.optim_options_3_label.Name = "optim_options_3_label";
			this.optim_options_3_label.Size = new System.Drawing.Size(13, 13);
			this.optim_options_3_label.TabIndex = 107;
			this.optim_options_3_label.Text = "3";
			this.toolTip1.SetToolTip(this.optim_options_3_label, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// optim_options_4_label
			// 
			this.optim_options_4_label.AutoSize = true;
			this.optim_options_4_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optim_options_4_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.optim_options_4_label.Location = new System.Drawing.Point(224, 25);
			this.optim_options_4_label.Name = "optim_options_4_label";
			this.optim_options_4_label.Size = new System.Drawing.Size(13, 13);
			this.optim_options_4_label.TabIndex = 106;
			this.optim_options_4_label.Text = "4";
			this.toolTip1.SetToolTip(this.optim_options_4_label, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// optim_options_2_label
			// 
			this.optim_options_2_label.AutoSize = true;
			this.optim_options_2_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optim_options_2_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.optim_options_2_label.Location = new System.Drawing.Point(150, 25);
			this.optim_options_2_label.Name = "optim_options_2_label";
			this.optim_options_2_label.Size = new System.Drawing.Size(13, 13);
			this.optim_options_2_label.TabIndex = 105;
			this.optim_options_2_label.Text = "2";
			this.toolTip1.SetToolTip(this.optim_options_2_label, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// optim_options_1_label
			// 
			this.optim_options_1_label.AutoSize = true;
			this.optim_options_1_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optim_options_1_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.optim_options_1_label.Location = new System.Drawing.Point(113, 25);
			this.optim_options_1_label.Name = "optim_options_1_label";
			this.optim_options_1_label.Size = new System.Drawing.Size(13, 13);
			this.optim_options_1_label.TabIndex = 104;
			this.optim_options_1_label.Text = "1";
			this.toolTip1.SetToolTip(this.optim_options_1_label, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// optim_options_panel_ok
			// 
			this.optim_options_panel_ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optim_options_panel_ok.Location = new System.Drawing.Point(120, 242);
			this.optim_options_panel_ok.Name = "optim_options_panel_ok";
			this.optim_options_panel_ok.Size = new System.Drawing.Size(45, 21);
			this.optim_options_panel_ok.TabIndex = 2;
			this.optim_options_panel_ok.Text = "OK";
			this.optim_options_panel_ok.UseVisualStyleBackColor = true;
			this.optim_options_panel_ok.Click += new System.EventHandler(this.optim_options_panel_ok_Click);
			// 
			// parameter_label
			// 
			this.parameter_label.AutoSize = true;
			this.parameter_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.parameter_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.parameter_label.Location = new System.Drawing.Point(147, 11);
			this.parameter_label.Name = "parameter_label";
			this.parameter_label.Size = new System.Drawing.Size(72, 13);
			this.parameter_label.TabIndex = 103;
			this.parameter_label.Text = "Parameter Nr:";
			this.toolTip1.SetToolTip(this.parameter_label, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// optim_options_panel_cancel
			// 
			this.optim_options_panel_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.optim_options_panel_cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optim_options_panel_cancel.Location = new System.Drawing.Point(171, 242);
			this.optim_options_panel_cancel.Name = "optim_options_panel_cancel";
			this.optim_options_panel_cancel.Size = new System.Drawing.Size(45, 21);
			this.optim_options_panel_cancel.TabIndex = 3;
			this.optim_options_panel_cancel.Text = "Cancel";
			this.optim_options_panel_cancel.UseVisualStyleBackColor = true;
			this.optim_options_panel_cancel.Click += new System.EventHandler(this.optim_options_panel_cancel_Click);
			// 
			// optim_options_combination_label
			// 
			this.optim_options_combination_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optim_options_combination_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.optim_options_combination_label.Location = new System.Drawing.Point(5, 167);
			this.optim_options_combination_label.Name = "optim_options_combination_label";
			this.optim_options_combination_label.Size = new System.Drawing.Size(94, 13);
			this.optim_options_combination_label.TabIndex = 102;
			this.optim_options_combination_label.Text = "Comb. Analysis:";
			this.optim_options_combination_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.toolTip1.SetToolTip(this.optim_options_combination_label, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// optim_options_model2_label
			// 
			this.optim_options_model2_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optim_options_model2_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.optim_options_model2_label.Location = new System.Drawing.Point(5, 67);
			this.optim_options_model2_label.Name = "optim_options_model2_label";
			this.optim_options_model2_label.Size = new System.Drawing.Size(94, 13);
			this.optim_options_model2_label.TabIndex = 101;
			this.optim_options_model2_label.Text = "Model 2:";
			this.optim_options_model2_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.toolTip1.SetToolTip(this.optim_options_model2_label, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// optim_options_model3_label
			// 
			this.optim_options_model3_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optim_options_model3_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.optim_options_model3_label.Location = new System.Drawing.Point(5, 92);
			this.optim_options_model3_label.Name = "optim_options_model3_label";
			this.optim_options_model3_label.Size = new System.Drawing.Size(94, 13);
			this.optim_options_model3_label.TabIndex = 100;
			this.optim_options_model3_label.Text = "Model 3:";
			this.optim_options_model3_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.toolTip1.SetToolTip(this.optim_options_model3_label, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// optim_options_model4_label
			// 
			this.optim_options_model4_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optim_options_model4_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.optim_options_model4_label.Location = new System.Drawing.Point(5, 117);
			this.optim_options_model4_label.Name = "optim_options_model4_label";
			this.optim_options_model4_label.Size = new System.Drawing.Size(94, 13);
			this.optim_options_model4_label.TabIndex = 99;
			this.optim_options_model4_label.Text = "Model 4:";
			this.optim_options_model4_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.toolTip1.SetToolTip(this.optim_options_model4_label, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// optim_options_model5_label
			// 
			this.optim_options_model5_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optim_options_model5_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.optim_options_model5_label.Location = new System.Drawing.Point(5, 142);
			this.optim_options_model5_label.Name = "optim_options_model5_label";
			this.optim_options_model5_label.Size = new System.Drawing.Size(94, 13);
			this.optim_options_model5_label.TabIndex = 98;
			this.optim_options_model5_label.Text = "Model 5:";
			this.optim_options_model5_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.toolTip1.SetToolTip(this.optim_options_model5_label, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// optim_options_model1_label
			// 
			this.optim_options_model1_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optim_options_model1_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.optim_options_model1_label.Location = new System.Drawing.Point(5, 42);
			this.optim_options_model1_label.Name = "optim_options_model1_label";
			this.optim_options_model1_label.Size = new System.Drawing.Size(94, 13);
			this.optim_options_model1_label.TabIndex = 97;
			this.optim_options_model1_label.Text = "Model 1:";
			this.optim_options_model1_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.toolTip1.SetToolTip(this.optim_options_model1_label, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model3_optim4_box
			// 
			this.model3_optim4_box.Location = new System.Drawing.Point(212, 89);
			this.model3_optim4_box.Name = "model3_optim4_box";
			this.model3_optim4_box.Size = new System.Drawing.Size(32, 20);
			this.model3_optim4_box.TabIndex = 13;
			this.model3_optim4_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model3_optim4_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model3_optim3_box
			// 
			this.model3_optim3_box.Location = new System.Drawing.Point(175, 89);
			this.model3_optim3_box.Name = "model3_optim3_box";
			this.model3_optim3_box.Size = new System.Drawing.Size(32, 20);
			this.model3_optim3_box.TabIndex = 12;
			this.model3_optim3_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model3_optim3_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model2_optim5_box
			// 
			this.model2_optim5_box.Location = new System.Drawing.Point(249, 64);
			this.model2_optim5_box.Name = "model2_optim5_box";
			this.model2_optim5_box.Size = new System.Drawing.Size(32, 20);
			this.model2_optim5_box.TabIndex = 9;
			this.model2_optim5_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model2_optim5_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model4_optim4_box
			// 
			this.model4_optim4_box.Location = new System.Drawing.Point(212, 114);
			this.model4_optim4_box.Name = "model4_optim4_box";
			this.model4_optim4_box.Size = new System.Drawing.Size(32, 20);
			this.model4_optim4_box.TabIndex = 18;
			this.model4_optim4_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model4_optim4_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model4_optim3_box
			// 
			this.model4_optim3_box.Location = new System.Drawing.Point(175, 114);
			this.model4_optim3_box.Name = "model4_optim3_box";
			this.model4_optim3_box.Size = new System.Drawing.Size(32, 20);
			this.model4_optim3_box.TabIndex = 17;
			this.model4_optim3_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model4_optim3_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model4_optim2_box
			// 
			this.model4_optim2_box.Location = new System.Drawing.Point(138, 114);
			this.model4_optim2_box.Name = "model4_optim2_box";
			this.model4_optim2_box.Size = new System.Drawing.Size(32, 20);
			this.model4_optim2_box.TabIndex = 16;
			this.model4_optim2_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model4_optim2_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model4_optim1_box
			// 
			this.model4_optim1_box.Location = new System.Drawing.Point(101, 114);
			this.model4_optim1_box.Name = "model4_optim1_box";
			this.model4_optim1_box.Size = new System.Drawing.Size(32, 20);
			this.model4_optim1_box.TabIndex = 15;
			this.model4_optim1_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model4_optim1_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model5_optim4_box
			// 
			this.model5_optim4_box.Location = new System.Drawing.Point(212, 139);
			this.model5_optim4_box.Name = "model5_optim4_box";
			this.model5_optim4_box.Size = new System.Drawing.Size(32, 20);
			this.model5_optim4_box.TabIndex = 23;
			this.model5_optim4_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model5_optim4_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model5_optim3_box
			// 
			this.model5_optim3_box.Location = new System.Drawing.Point(175, 139);
			this.model5_optim3_box.Name = "model5_optim3_box";
			this.model5_optim3_box.Size = new System.Drawing.Size(32, 20);
			this.model5_optim3_box.TabIndex = 22;
			this.model5_optim3_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model5_optim3_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model5_optim2_box
			// 
			this.model5_optim2_box.Location = new System.Drawing.Point(138, 139);
			this.model5_optim2_box.Name = "model5_optim2_box";
			this.model5_optim2_box.Size = new System.Drawing.Size(32, 20);
			this.model5_optim2_box.TabIndex = 21;
			this.model5_optim2_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model5_optim2_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model5_optim1_box
			// 
			this.model5_optim1_box.Location = new System.Drawing.Point(101, 139);
			this.model5_optim1_box.Name = "model5_optim1_box";
			this.model5_optim1_box.Size = new System.Drawing.Size(32, 20);
			this.model5_optim1_box.TabIndex = 20;
			this.model5_optim1_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model5_optim1_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model2_optim4_box
			// 
			this.model2_optim4_box.Location = new System.Drawing.Point(212, 64);
			this.model2_optim4_box.Name = "model2_optim4_box";
			this.model2_optim4_box.Size = new System.Drawing.Size(32, 20);
			this.model2_optim4_box.TabIndex = 8;
			this.model2_optim4_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model2_optim4_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model2_optim3_box
			// 
			this.model2_optim3_box.Location = new System.Drawing.Point(175, 64);
			this.model2_optim3_box.Name = "model2_optim3_box";
			this.model2_optim3_box.Size = new System.Drawing.Size(32, 20);
			this.model2_optim3_box.TabIndex = 7;
			this.model2_optim3_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model2_optim3_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model2_optim2_box
			// 
			this.model2_optim2_box.Location = new System.Drawing.Point(138, 64);
			this.model2_optim2_box.Name = "model2_optim2_box";
			this.model2_optim2_box.Size = new System.Drawing.Size(32, 20);
			this.model2_optim2_box.TabIndex = 6;
			this.model2_optim2_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model2_optim2_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model2_optim1_box
			// 
			this.model2_optim1_box.Location = new System.Drawing.Point(101, 64);
			this.model2_optim1_box.Name = "model2_optim1_box";
			this.model2_optim1_box.Size = new System.Drawing.Size(32, 20);
			this.model2_optim1_box.TabIndex = 5;
			this.model2_optim1_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model2_optim1_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model3_optim2_box
			// 
			this.model3_optim2_box.Location = new System.Drawing.Point(138, 89);
			this.model3_optim2_box.Name = "model3_optim2_box";
			this.model3_optim2_box.Size = new System.Drawing.Size(32, 20);
			this.model3_optim2_box.TabIndex = 11;
			this.model3_optim2_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model3_optim2_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model3_optim1_box
			// 
			this.model3_optim1_box.Location = new System.Drawing.Point(101, 89);
			this.model3_optim1_box.Name = "model3_optim1_box";
			this.model3_optim1_box.Size = new System.Drawing.Size(32, 20);
			this.model3_optim1_box.TabIndex = 10;
			this.model3_optim1_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model3_optim1_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model1_optim4_box
			// 
			this.model1_optim4_box.Location = new System.Drawing.Point(212, 39);
			this.model1_optim4_box.Name = "model1_optim4_box";
			this.model1_optim4_box.Size = new System.Drawing.Size(32, 20);
			this.model1_optim4_box.TabIndex = 3;
			this.model1_optim4_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model1_optim4_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model1_optim3_box
			// 
			this.model1_optim3_box.Location = new System.Drawing.Point(175, 39);
			this.model1_optim3_box.Name = "model1_optim3_box";
			this.model1_optim3_box.Size = new System.Drawing.Size(32, 20);
			this.model1_optim3_box.TabIndex = 2;
			this.model1_optim3_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model1_optim3_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model1_optim2_box
			// 
			this.model1_optim2_box.Location = new System.Drawing.Point(138, 39);
			this.model1_optim2_box.Name = "model1_optim2_box";
			this.model1_optim2_box.Size = new System.Drawing.Size(32, 20);
			this.model1_optim2_box.TabIndex = 1;
			this.model1_optim2_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model1_optim2_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// model1_optim1_box
			// 
			this.model1_optim1_box.Location = new System.Drawing.Point(101, 39);
			this.model1_optim1_box.Name = "model1_optim1_box";
			this.model1_optim1_box.Size = new System.Drawing.Size(32, 20);
			this.model1_optim1_box.TabIndex = 0;
			this.model1_optim1_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.model1_optim1_box, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// options_tabControl
			// 
			this.options_tabControl.Controls.Add(this.st1_tabPage);
			this.options_tabControl.Controls.Add(this.st1b_tabPage);
			this.options_tabControl.Controls.Add(this.st2_tabPage);
			this.options_tabControl.Controls.Add(this.msk_tabPage);
			this.options_tabControl.Controls.Add(this.mom_tabPage);
			this.options_tabControl.Controls.Add(this.rs1_tabPage);
			this.options_tabControl.Controls.Add(this.rs2_tabPage);
			this.options_tabControl.Controls.Add(this.rg1_tabPage);
			this.options_tabControl.Controls.Add(this.rg2_tabPage);
			this.options_tabControl.Controls.Add(this.par_tabPage);
			this.options_tabControl.Controls.Add(this.ms2_tabPage);
			this.options_tabControl.Controls.Add(this.mo2_tabPage);
			this.options_tabControl.Controls.Add(this.combination_tabPage);
			this.options_tabControl.Controls.Add(this.str_tabPage);
			this.options_tabControl.Controls.Add(this.ann_tabPage);
			this.options_tabControl.Controls.Add(this.stl_tabPage);
			this.options_tabControl.Location = new System.Drawing.Point(332, 0);
			this.options_tabControl.Multiline = true;
			this.options_tabControl.Name = "options_tabControl";
			this.options_tabControl.SelectedIndex = 0;
			this.options_tabControl.Size = new System.Drawing.Size(277, 429);
			this.options_tabControl.TabIndex = 1;
			this.toolTip1.SetToolTip(this.options_tabControl, "Adjust Parameter Interval");
			// 
			// st1_tabPage
			// 
			this.st1_tabPage.Controls.Add(this.st1_all_models_checkbox);
			this.st1_tabPage.Controls.Add(this.label3);
			this.st1_tabPage.Controls.Add(this.st1_min_label);
			this.st1_tabPage.Controls.Add(this.st1_d442);
			this.st1_tabPage.Controls.Add(this.st1_mlabel);
			this.st1_tabPage.Controls.Add(this.st1_d11_label);
			this.st1_tabPage.Controls.Add(this.st1_d111);
			this.st1_tabPage.Controls.Add(this.st1_d441);
			this.st1_tabPage.Controls.Add(this.st1_d112);
			this.st1_tabPage.Controls.Add(this.st1_d22_label);
			this.st1_tabPage.Controls.Add(this.st1_d44_label);
			this.st1_tabPage.Controls.Add(this.st1_d222);
			this.st1_tabPage.Controls.Add(this.st1_d331);
			this.st1_tabPage.Controls.Add(this.st1_d221);
			this.st1_tabPage.Controls.Add(this.st1_d332);
			this.st1_tabPage.Controls.Add(this.st1_d33_label);
			this.st1_tabPage.Location = new System.Drawing.Point(4, 112);
			this.st1_tabPage.Name = "st1_tabPage";
			this.st1_tabPage.Size = new System.Drawing.Size(269, 313);
			this.st1_tabPage.TabIndex = 6;
			this.st1_tabPage.Text = "Stochastic 1";
			this.toolTip1.SetToolTip(this.st1_tabPage, "Adjust Parameter Interval");
			this.st1_tabPage.UseVisualStyleBackColor = true;
			// 
			// st1_all_models_checkbox
			// 
			this.st1_all_models_checkbox.AutoSize = true;
			this.st1_all_models_checkbox.Location = new System.Drawing.Point(9, 227);
			this.st1_all_models_checkbox.Name = "st1_all_models_checkbox";
			this.st1_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.st1_all_models_checkbox.TabIndex = 8;
			this.st1_all_models_checkbox.Text = "Apply to All Objects";
			this.st1_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label3.Location = new System.Drawing.Point(222, 65);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(27, 13);
			this.label3.TabIndex = 38;
			this.label3.Text = "Max";
			// 
			// st1_min_label
			// 
			this.st1_min_label.AutoSize = true;
			this.st1_min_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st1_min_label.Location = new System.Drawing.Point(165, 65);
			this.st1_min_label.Name = "st1_min_label";
			this.st1_min_label.Size = new System.Drawing.Size(24, 13);
			this.st1_min_label.TabIndex = 37;
			this.st1_min_label.Text = "Min";
			// 
			// st1_d442
			// 
			this.st1_d442.Location = new System.Drawing.Point(209, 178);
			this.st1_d442.Name = "st1_d442";
			this.st1_d442.Size = new System.Drawing.Size(53, 20);
			this.st1_d442.TabIndex = 7;
			// 
			// st1_mlabel
			// 
			this.st1_mlabel.AutoSize = true;
			this.st1_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st1_mlabel.Location = new System.Drawing.Point(6, 6);
			this.st1_mlabel.Name = "st1_mlabel";
			this.st1_mlabel.Size = new System.Drawing.Size(29, 13);
			this.st1_mlabel.TabIndex = 29;
			this.st1_mlabel.Text = "label";
			// 
			// st1_d11_label
			// 
			this.st1_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st1_d11_label.Location = new System.Drawing.Point(6, 73);
			this.st1_d11_label.Name = "st1_d11_label";
			this.st1_d11_label.Size = new System.Drawing.Size(138, 26);
			this.st1_d11_label.TabIndex = 27;
			this.st1_d11_label.Text = "Parameter 1";
			this.st1_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// st1_d111
			// 
			this.st1_d111.Location = new System.Drawing.Point(150, 79);
			this.st1_d111.Name = "st1_d111";
			this.st1_d111.Size = new System.Drawing.Size(53, 20);
			this.st1_d111.TabIndex = 0;
			// 
			// st1_d441
			// 
			this.st1_d441.Location = new System.Drawing.Point(150, 178);
			this.st1_d441.Name = "st1_d441";
			this.st1_d441.Size = new System.Drawing.Size(53, 20);
			this.st1_d441.TabIndex = 6;
			// 
			// st1_d112
			// 
			this.st1_d112.Location = new System.Drawing.Point(209, 79);
			this.st1_d112.Name = "st1_d112";
			this.st1_d112.Size = new System.Drawing.Size(53, 20);
			this.st1_d112.TabIndex = 1;
			// 
			// st1_d22_label
			// 
			this.st1_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st1_d22_label.Location = new System.Drawing.Point(6, 107);
			this.st1_d22_label.Name = "st1_d22_label";
			this.st1_d22_label.Size = new System.Drawing.Size(138, 26);
			this.st1_d22_label.TabIndex = 31;
			this.st1_d22_label.Text = "Parameter 2";
			this.st1_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// st1_d44_label
			// 
			this.st1_d44_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st1_d44_label.Location = new System.Drawing.Point(6, 175);
			this.st1_d44_label.Name = "st1_d44_label";
			this.st1_d44_label.Size = new System.Drawing.Size(138, 26);
			this.st1_d44_label.TabIndex = 34;
			this.st1_d44_label.Text = "Parameter 4";
			this.st1_d44_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// st1_d222
			// 
			this.st1_d222.Location = new System.Drawing.Point(209, 112);
			this.st1_d222.Name = "st1_d222";
			this.st1_d222.Size = new System.Drawing.Size(53, 20);
			this.st1_d222.TabIndex = 3;
			// 
			// st1_d331
			// 
			this.st1_d331.Location = new System.Drawing.Point(150, 145);
			this.st1_d331.Name = "st1_d331";
			this.st1_d331.Size = new System.Drawing.Size(53, 20);
			this.st1_d331.TabIndex = 4;
			// 
			// st1_d221
			// 
			this.st1_d221.Location = new System.Drawing.Point(150, 112);
			this.st1_d221.Name = "st1_d221";
			this.st1_d221.Size = new System.Drawing.Size(53, 20);
			this.st1_d221.TabIndex = 2;
			// 
			// st1_d332
			// 
			this.st1_d332.Location = new System.Drawing.Point(209, 145);
			this.st1_d332.Name = "st1_d332";
			this.st1_d332.Size = new System.Drawing.Size(53, 20);
			this.st1_d332.TabIndex = 5;
			// 
			// st1_d33_label
			// 
			this.st1_d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st1_d33_label.Location = new System.Drawing.Point(6, 141);
			this.st1_d33_label.Name = "st1_d33_label";
			this.st1_d33_label.Size = new System.Drawing.Size(138, 26);
			this.st1_d33_label.TabIndex = 33;
			this.st1_d33_label.Text = "Parameter 3";
			this.st1_d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// st1b_tabPage
			// 
			this.st1b_tabPage.Controls.Add(this.st1b_all_models_checkbox);
			this.st1b_tabPage.Controls.Add(this.model1_max_label);
			this.st1b_tabPage.Controls.Add(this.model1_min_label);
			this.st1b_tabPage.Controls.Add(this.st1b_d442);
			this.st1b_tabPage.Controls.Add(this.st1b_mlabel);
			this.st1b_tabPage.Controls.Add(this.st1b_d11_label);
			this.st1b_tabPage.Controls.Add(this.st1b_d111);
			this.st1b_tabPage.Controls.Add(this.st1b_d441);
			this.st1b_tabPage.Controls.Add(this.st1b_d112);
			this.st1b_tabPage.Controls.Add(this.st1b_d22_label);
			this.st1b_tabPage.Controls.Add(this.st1b_d44_label);
			this.st1b_tabPage.Controls.Add(this.st1b_d222);
			this.st1b_tabPage.Controls.Add(this.st1b_d331);
			this.st1b_tabPage.Controls.Add(this.st1b_d221);
			this.st1b_tabPage.Controls.Add(this.st1b_d332);
			this.st1b_tabPage.Controls.Add(this.st1b_d33_label);
			this.st1b_tabPage.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st1b_tabPage.Location = new System.Drawing.Point(4, 112);
			this.st1b_tabPage.Name = "st1b_tabPage";
			this.st1b_tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.st1b_tabPage.Size = new System.Drawing.Size(269, 313);
			this.st1b_tabPage.TabIndex = 0;
			this.st1b_tabPage.Text = "Stochastic Inv.";
			this.toolTip1.SetToolTip(this.st1b_tabPage, "Adjust Parameter Interval");
			this.st1b_tabPage.UseVisualStyleBackColor = true;
			// 
			// st1b_all_models_checkbox
			// 
			this.st1b_all_models_checkbox.AutoSize = true;
			this.st1b_all_models_checkbox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.st1b_all_models_checkbox.Location = new System.Drawing.Point(10, 227);
			this.st1b_all_models_checkbox.Name = "st1b_all_models_checkbox";
			this.st1b_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.st1b_all_models_checkbox.TabIndex = 8;
			this.st1b_all_models_checkbox.Text = "Apply to All Objects";
			this.st1b_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// model1_max_label
			// 
			this.model1_max_label.AutoSize = true;
			this.model1_max_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model1_max_label.Location = new System.Drawing.Point(222, 59);
			this.model1_max_label.Name = "model1_max_label";
			this.model1_max_label.Size = new System.Drawing.Size(27, 13);
			this.model1_max_label.TabIndex = 21;
			this.model1_max_label.Text = "Max";
			// 
			// model1_min_label
			// 
			this.model1_min_label.AutoSize = true;
			this.model1_min_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model1_min_label.Location = new System.Drawing.Point(165, 59);
			this.model1_min_label.Name = "model1_min_label";
			this.model1_min_label.Size = new System.Drawing.Size(24, 13);
			this.model1_min_label.TabIndex = 20;
			this.model1_min_label.Text = "Min";
			// 
			// st1b_d442
			// 
			this.st1b_d442.Location = new System.Drawing.Point(210, 175);
			this.st1b_d442.Name = "st1b_d442";
			this.st1b_d442.Size = new System.Drawing.Size(53, 20);
			this.st1b_d442.TabIndex = 7;
			// 
			// st1b_mlabel
			// 
			this.st1b_mlabel.AutoSize = true;
			this.st1b_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st1b_mlabel.Location = new System.Drawing.Point(7, 6);
			this.st1b_mlabel.Name = "st1b_mlabel";
			this.st1b_mlabel.Size = new System.Drawing.Size(29, 13);
			this.st1b_mlabel.TabIndex = 5;
			this.st1b_mlabel.Text = "label";
			// 
			// st1b_d11_label
			// 
			this.st1b_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st1b_d11_label.Location = new System.Drawing.Point(6, 69);
			this.st1b_d11_label.Name = "st1b_d11_label";
			this.st1b_d11_label.Size = new System.Drawing.Size(138, 26);
			this.st1b_d11_label.TabIndex = 4;
			this.st1b_d11_label.Text = "Parameter 1";
			this.st1b_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// st1b_d111
			// 
			this.st1b_d111.Location = new System.Drawing.Point(151, 73);
			this.st1b_d111.Name = "st1b_d111";
			this.st1b_d111.Size = new System.Drawing.Size(53, 20);
			this.st1b_d111.TabIndex = 0;
			// 
			// st1b_d441
			// 
			this.st1b_d441.Location = new System.Drawing.Point(151, 175);
			this.st1b_d441.Name = "st1b_d441";
			this.st1b_d441.Size = new System.Drawing.Size(53, 20);
			this.st1b_d441.TabIndex = 6;
			// 
			// st1b_d112
			// 
			this.st1b_d112.Location = new System.Drawing.Point(210, 73);
			this.st1b_d112.Name = "st1b_d112";
			this.st1b_d112.Size = new System.Drawing.Size(53, 20);
			this.st1b_d112.TabIndex = 1;
			// 
			// st1b_d22_label
			// 
			this.st1b_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st1b_d22_label.Location = new System.Drawing.Point(7, 103);
			this.st1b_d22_label.Name = "st1b_d22_label";
			this.st1b_d22_label.Size = new System.Drawing.Size(138, 26);
			this.st1b_d22_label.TabIndex = 7;
			this.st1b_d22_label.Text = "Parameter 2";
			this.st1b_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// st1b_d44_label
			// 
			this.st1b_d44_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st1b_d44_label.Location = new System.Drawing.Point(7, 171);
			this.st1b_d44_label.Name = "st1b_d44_label";
			this.st1b_d44_label.Size = new System.Drawing.Size(138, 26);
			this.st1b_d44_label.TabIndex = 13;
			this.st1b_d44_label.Text = "Parameter 4";
			this.st1b_d44_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// st1b_d222
			// 
			this.st1b_d222.Location = new System.Drawing.Point(210, 107);
			this.st1b_d222.Name = "st1b_d222";
			this.st1b_d222.Size = new System.Drawing.Size(53, 20);
			this.st1b_d222.TabIndex = 3;
			// 
			// st1b_d331
			// 
			this.st1b_d331.Location = new System.Drawing.Point(151, 141);
			this.st1b_d331.Name = "st1b_d331";
			this.st1b_d331.Size = new System.Drawing.Size(53, 20);
			this.st1b_d331.TabIndex = 4;
			// 
			// st1b_d221
			// 
			this.st1b_d221.Location = new System.Drawing.Point(151, 107);
			this.st1b_d221.Name = "st1b_d221";
			this.st1b_d221.Size = new System.Drawing.Size(53, 20);
			this.st1b_d221.TabIndex = 2;
			// 
			// st1b_d332
			// 
			this.st1b_d332.Location = new System.Drawing.Point(210, 141);
			this.st1b_d332.Name = "st1b_d332";
			this.st1b_d332.Size = new System.Drawing.Size(53, 20);
			this.st1b_d332.TabIndex = 5;
			// 
			// st1b_d33_label
			// 
			this.st1b_d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st1b_d33_label.Location = new System.Drawing.Point(7, 137);
			this.st1b_d33_label.Name = "st1b_d33_label";
			this.st1b_d33_label.Size = new System.Drawing.Size(138, 26);
			this.st1b_d33_label.TabIndex = 10;
			this.st1b_d33_label.Text = "Parameter 3";
			this.st1b_d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// st2_tabPage
			// 
			this.st2_tabPage.Controls.Add(this.st2_all_models_checkbox);
			this.st2_tabPage.Controls.Add(this.model2_max_label);
			this.st2_tabPage.Controls.Add(this.model2_min_label);
			this.st2_tabPage.Controls.Add(this.st2_d55_label);
			this.st2_tabPage.Controls.Add(this.st2_mlabel);
			this.st2_tabPage.Controls.Add(this.st2_d552);
			this.st2_tabPage.Controls.Add(this.st2_d11_label);
			this.st2_tabPage.Controls.Add(this.st2_d551);
			this.st2_tabPage.Controls.Add(this.st2_d111);
			this.st2_tabPage.Controls.Add(this.st2_d442);
			this.st2_tabPage.Controls.Add(this.st2_d112);
			this.st2_tabPage.Controls.Add(this.st2_d22_label);
			this.st2_tabPage.Controls.Add(this.st2_d222);
			this.st2_tabPage.Controls.Add(this.st2_d441);
			this.st2_tabPage.Controls.Add(this.st2_d221);
			this.st2_tabPage.Controls.Add(this.st2_d33_label);
			this.st2_tabPage.Controls.Add(this.st2_d44_label);
			this.st2_tabPage.Controls.Add(this.st2_d332);
			this.st2_tabPage.Controls.Add(this.st2_d331);
			this.st2_tabPage.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st2_tabPage.Location = new System.Drawing.Point(4, 112);
			this.st2_tabPage.Name = "st2_tabPage";
			this.st2_tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.st2_tabPage.Size = new System.Drawing.Size(269, 313);
			this.st2_tabPage.TabIndex = 1;
			this.st2_tabPage.Text = "Stochastic 2";
			this.toolTip1.SetToolTip(this.st2_tabPage, "Adjust Parameter Interval");
			this.st2_tabPage.UseVisualStyleBackColor = true;
			// 
			// st2_all_models_checkbox
			// 
			this.st2_all_models_checkbox.AutoSize = true;
			this.st2_all_models_checkbox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.st2_all_models_checkbox.Location = new System.Drawing.Point(6, 227);
			this.st2_all_models_checkbox.Name = "st2_all_models_checkbox";
			this.st2_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.st2_all_models_checkbox.TabIndex = 10;
			this.st2_all_models_checkbox.Text = "Apply to All Objects";
			this.st2_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// model2_max_label
			// 
			this.model2_max_label.AutoSize = true;
			this.model2_max_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model2_max_label.Location = new System.Drawing.Point(220, 42);
			this.model2_max_label.Name = "model2_max_label";
			this.model2_max_label.Size = new System.Drawing.Size(27, 13);
			this.model2_max_label.TabIndex = 24;
			this.model2_max_label.Text = "Max";
			// 
			// model2_min_label
			// 
			this.model2_min_label.AutoSize = true;
			this.model2_min_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model2_min_label.Location = new System.Drawing.Point(164, 42);
			this.model2_min_label.Name = "model2_min_label";
			this.model2_min_label.Size = new System.Drawing.Size(24, 13);
			this.model2_min_label.TabIndex = 23;
			this.model2_min_label.Text = "Min";
			// 
			// st2_d55_label
			// 
			this.st2_d55_label.BackColor = System.Drawing.Color.Transparent;
			this.st2_d55_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st2_d55_label.Location = new System.Drawing.Point(6, 191);
			this.st2_d55_label.Name = "st2_d55_label";
			this.st2_d55_label.Size = new System.Drawing.Size(138, 26);
			this.st2_d55_label.TabIndex = 20;
			this.st2_d55_label.Text = "Parameter 5";
			this.st2_d55_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// st2_mlabel
			// 
			this.st2_mlabel.AutoSize = true;
			this.st2_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st2_mlabel.Location = new System.Drawing.Point(6, 6);
			this.st2_mlabel.Name = "st2_mlabel";
			this.st2_mlabel.Size = new System.Drawing.Size(35, 13);
			this.st2_mlabel.TabIndex = 5;
			this.st2_mlabel.Text = "label1";
			// 
			// st2_d552
			// 
			this.st2_d552.Location = new System.Drawing.Point(209, 191);
			this.st2_d552.Name = "st2_d552";
			this.st2_d552.Size = new System.Drawing.Size(53, 20);
			this.st2_d552.TabIndex = 9;
			// 
			// st2_d11_label
			// 
			this.st2_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st2_d11_label.Location = new System.Drawing.Point(6, 51);
			this.st2_d11_label.Name = "st2_d11_label";
			this.st2_d11_label.Size = new System.Drawing.Size(138, 26);
			this.st2_d11_label.TabIndex = 4;
			this.st2_d11_label.Text = "Parameter 1";
			this.st2_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// st2_d551
			// 
			this.st2_d551.Location = new System.Drawing.Point(150, 191);
			this.st2_d551.Name = "st2_d551";
			this.st2_d551.Size = new System.Drawing.Size(53, 20);
			this.st2_d551.TabIndex = 8;
			// 
			// st2_d111
			// 
			this.st2_d111.Location = new System.Drawing.Point(150, 55);
			this.st2_d111.Name = "st2_d111";
			this.st2_d111.Size = new System.Drawing.Size(53, 20);
			this.st2_d111.TabIndex = 0;
			// 
			// st2_d442
			// 
			this.st2_d442.Location = new System.Drawing.Point(209, 157);
			this.st2_d442.Name = "st2_d442";
			this.st2_d442.Size = new System.Drawing.Size(53, 20);
			this.st2_d442.TabIndex = 7;
			// 
			// st2_d112
			// 
			this.st2_d112.Location = new System.Drawing.Point(209, 55);
			this.st2_d112.Name = "st2_d112";
			this.st2_d112.Size = new System.Drawing.Size(53, 20);
			this.st2_d112.TabIndex = 1;
			// 
			// st2_d22_label
			// 
			this.st2_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st2_d22_label.Location = new System.Drawing.Point(6, 86);
			this.st2_d22_label.Name = "st2_d22_label";
			this.st2_d22_label.Size = new System.Drawing.Size(138, 26);
			this.st2_d22_label.TabIndex = 7;
			this.st2_d22_label.Text = "Parameter 2";
			this.st2_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// st2_d222
			// 
			this.st2_d222.Location = new System.Drawing.Point(209, 89);
			this.st2_d222.Name = "st2_d222";
			this.st2_d222.Size = new System.Drawing.Size(53, 20);
			this.st2_d222.TabIndex = 3;
			// 
			// st2_d441
			// 
			this.st2_d441.Location = new System.Drawing.Point(150, 157);
			this.st2_d441.Name = "st2_d441";
			this.st2_d441.Size = new System.Drawing.Size(53, 20);
			this.st2_d441.TabIndex = 6;
			// 
			// st2_d221
			// 
			this.st2_d221.Location = new System.Drawing.Point(150, 89);
			this.st2_d221.Name = "st2_d221";
			this.st2_d221.Size = new System.Drawing.Size(53, 20);
			this.st2_d221.TabIndex = 2;
			// 
			// st2_d33_label
			// 
			this.st2_d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st2_d33_label.Location = new System.Drawing.Point(6, 121);
			this.st2_d33_label.Name = "st2_d33_label";
			this.st2_d33_label.Size = new System.Drawing.Size(138, 26);
			this.st2_d33_label.TabIndex = 10;
			this.st2_d33_label.Text = "Parameter 3";
			this.st2_d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// st2_d44_label
			// 
			this.st2_d44_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.st2_d44_label.Location = new System.Drawing.Point(6, 156);
			this.st2_d44_label.Name = "st2_d44_label";
			this.st2_d44_label.Size = new System.Drawing.Size(138, 26);
			this.st2_d44_label.TabIndex = 13;
			this.st2_d44_label.Text = "Parameter 4";
			this.st2_d44_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// st2_d332
			// 
			this.st2_d332.Location = new System.Drawing.Point(209, 123);
			this.st2_d332.Name = "st2_d332";
			this.st2_d332.Size = new System.Drawing.Size(53, 20);
			this.st2_d332.TabIndex = 5;
			// 
			// st2_d331
			// 
			this.st2_d331.Location = new System.Drawing.Point(150, 123);
			this.st2_d331.Name = "st2_d331";
			this.st2_d331.Size = new System.Drawing.Size(53, 20);
			this.st2_d331.TabIndex = 4;
			// 
			// msk_tabPage
			// 
			this.msk_tabPage.Controls.Add(this.msk_all_models_checkbox);
			this.msk_tabPage.Controls.Add(this.msk_max_label);
			this.msk_tabPage.Controls.Add(this.msk_min_label);
			this.msk_tabPage.Controls.Add(this.msk_mlabel);
			this.msk_tabPage.Controls.Add(this.msk_d11_label);
			this.msk_tabPage.Controls.Add(this.msk_d111);
			this.msk_tabPage.Controls.Add(this.msk_d112);
			this.msk_tabPage.Controls.Add(this.msk_d22_label);
			this.msk_tabPage.Controls.Add(this.msk_d222);
			this.msk_tabPage.Controls.Add(this.msk_d221);
			this.msk_tabPage.Location = new System.Drawing.Point(4, 112);
			this.msk_tabPage.Name = "msk_tabPage";
			this.msk_tabPage.Size = new System.Drawing.Size(269, 313);
			this.msk_tabPage.TabIndex = 7;
			this.msk_tabPage.Text = "MACD Modified";
			this.toolTip1.SetToolTip(this.msk_tabPage, "Adjust Parameter Interval");
			this.msk_tabPage.UseVisualStyleBackColor = true;
			// 
			// msk_all_models_checkbox
			// 
			this.msk_all_models_checkbox.AutoSize = true;
			this.msk_all_models_checkbox.Location = new System.Drawing.Point(11, 227);
			this.msk_all_models_checkbox.Name = "msk_all_models_checkbox";
			this.msk_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.msk_all_models_checkbox.TabIndex = 4;
			this.msk_all_models_checkbox.Text = "Apply to All Objects";
			this.msk_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// msk_max_label
			// 
			this.msk_max_label.AutoSize = true;
			this.msk_max_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.msk_max_label.Location = new System.Drawing.Point(221, 127);
			this.msk_max_label.Name = "msk_max_label";
			this.msk_max_label.Size = new System.Drawing.Size(27, 13);
			this.msk_max_label.TabIndex = 44;
			this.msk_max_label.Text = "Max";
			// 
			// msk_min_label
			// 
			this.msk_min_label.AutoSize = true;
			this.msk_min_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.msk_min_label.Location = new System.Drawing.Point(165, 127);
			this.msk_min_label.Name = "msk_min_label";
			this.msk_min_label.Size = new System.Drawing.Size(24, 13);
			this.msk_min_label.TabIndex = 43;
			this.msk_min_label.Text = "Min";
			// 
			// msk_mlabel
			// 
			this.msk_mlabel.AutoSize = true;
			this.msk_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.msk_mlabel.Location = new System.Drawing.Point(8, 6);
			this.msk_mlabel.Name = "msk_mlabel";
			this.msk_mlabel.Size = new System.Drawing.Size(35, 13);
			this.msk_mlabel.TabIndex = 31;
			this.msk_mlabel.Text = "label1";
			// 
			// msk_d11_label
			// 
			this.msk_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.msk_d11_label.Location = new System.Drawing.Point(8, 136);
			this.msk_d11_label.Name = "msk_d11_label";
			this.msk_d11_label.Size = new System.Drawing.Size(138, 26);
			this.msk_d11_label.TabIndex = 30;
			this.msk_d11_label.Text = "Parameter 1";
			this.msk_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// msk_d111
			// 
			this.msk_d111.Location = new System.Drawing.Point(150, 140);
			this.msk_d111.Name = "msk_d111";
			this.msk_d111.Size = new System.Drawing.Size(53, 20);
			this.msk_d111.TabIndex = 0;
			// 
			// msk_d112
			// 
			this.msk_d112.Location = new System.Drawing.Point(209, 140);
			this.msk_d112.Name = "msk_d112";
			this.msk_d112.Size = new System.Drawing.Size(53, 20);
			this.msk_d112.TabIndex = 1;
			// 
			// msk_d22_label
			// 
			this.msk_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.msk_d22_label.Location = new System.Drawing.Point(8, 171);
			this.msk_d22_label.Name = "msk_d22_label";
			this.msk_d22_label.Size = new System.Drawing.Size(138, 26);
			this.msk_d22_label.TabIndex = 34;
			this.msk_d22_label.Text = "Parameter 2";
			this.msk_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// msk_d222
			// 
			this.msk_d222.Location = new System.Drawing.Point(209, 175);
			this.msk_d222.Name = "msk_d222";
			this.msk_d222.Size = new System.Drawing.Size(53, 20);
			this.msk_d222.TabIndex = 3;
			// 
			// msk_d221
			// 
			this.msk_d221.Location = new System.Drawing.Point(150, 175);
			this.msk_d221.Name = "msk_d221";
			this.msk_d221.Size = new System.Drawing.Size(53, 20);
			this.msk_d221.TabIndex = 2;
			// 
			// mom_tabPage
			// 
			this.mom_tabPage.Controls.Add(this.mom_all_models_checkbox);
			this.mom_tabPage.Controls.Add(this.mom_max_label);
			this.mom_tabPage.Controls.Add(this.mom_min_label);
			this.mom_tabPage.Controls.Add(this.mom_mlabel);
			this.mom_tabPage.Controls.Add(this.mom_d11_label);
			this.mom_tabPage.Controls.Add(this.mom_d111);
			this.mom_tabPage.Controls.Add(this.mom_d112);
			this.mom_tabPage.Controls.Add(this.mom_d22_label);
			this.mom_tabPage.Controls.Add(this.mom_d222);
			this.mom_tabPage.Controls.Add(this.mom_d221);
			this.mom_tabPage.Location = new System.Drawing.Point(4, 112);
			this.mom_tabPage.Name = "mom_tabPage";
			this.mom_tabPage.Size = new System.Drawing.Size(269, 313);
			this.mom_tabPage.TabIndex = 8;
			this.mom_tabPage.Text = "Momentum";
			this.toolTip1.SetToolTip(this.mom_tabPage, "Adjust Parameter Interval");
			this.mom_tabPage.UseVisualStyleBackColor = true;
			// 
			// mom_all_models_checkbox
			// 
			this.mom_all_models_checkbox.AutoSize = true;
			this.mom_all_models_checkbox.Location = new System.Drawing.Point(9, 227);
			this.mom_all_models_checkbox.Name = "mom_all_models_checkbox";
			this.mom_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.mom_all_models_checkbox.TabIndex = 4;
			this.mom_all_models_checkbox.Text = "Apply to All Objects";
			this.mom_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// mom_max_label
			// 
			this.mom_max_label.AutoSize = true;
			this.mom_max_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.mom_max_label.Location = new System.Drawing.Point(221, 127);
			this.mom_max_label.Name = "mom_max_label";
			this.mom_max_label.Size = new System.Drawing.Size(27, 13);
			this.mom_max_label.TabIndex = 55;
			this.mom_max_label.Text = "Max";
			// 
			// mom_min_label
			// 
			this.mom_min_label.AutoSize = true;
			this.mom_min_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.mom_min_label.Location = new System.Drawing.Point(165, 127);
			this.mom_min_label.Name = "mom_min_label";
			this.mom_min_label.Size = new System.Drawing.Size(24, 13);
			this.mom_min_label.TabIndex = 54;
			this.mom_min_label.Text = "Min";
			// 
			// mom_mlabel
			// 
			this.mom_mlabel.AutoSize = true;
			this.mom_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.mom_mlabel.Location = new System.Drawing.Point(6, 6);
			this.mom_mlabel.Name = "mom_mlabel";
			this.mom_mlabel.Size = new System.Drawing.Size(35, 13);
			this.mom_mlabel.TabIndex = 50;
			this.mom_mlabel.Text = "label1";
			// 
			// mom_d11_label
			// 
			this.mom_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.mom_d11_label.Location = new System.Drawing.Point(6, 136);
			this.mom_d11_label.Name = "mom_d11_label";
			this.mom_d11_label.Size = new System.Drawing.Size(138, 26);
			this.mom_d11_label.TabIndex = 49;
			this.mom_d11_label.Text = "Parameter 1";
			this.mom_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mom_d111
			// 
			this.mom_d111.Location = new System.Drawing.Point(150, 140);
			this.mom_d111.Name = "mom_d111";
			this.mom_d111.Size = new System.Drawing.Size(53, 20);
			this.mom_d111.TabIndex = 0;
			// 
			// mom_d112
			// 
			this.mom_d112.Location = new System.Drawing.Point(209, 140);
			this.mom_d112.Name = "mom_d112";
			this.mom_d112.Size = new System.Drawing.Size(53, 20);
			this.mom_d112.TabIndex = 1;
			// 
			// mom_d22_label
			// 
			this.mom_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.mom_d22_label.Location = new System.Drawing.Point(6, 171);
			this.mom_d22_label.Name = "mom_d22_label";
			this.mom_d22_label.Size = new System.Drawing.Size(138, 26);
			this.mom_d22_label.TabIndex = 51;
			this.mom_d22_label.Text = "Parameter 2";
			this.mom_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mom_d222
			// 
			this.mom_d222.Location = new System.Drawing.Point(209, 175);
			this.mom_d222.Name = "mom_d222";
			this.mom_d222.Size = new System.Drawing.Size(53, 20);
			this.mom_d222.TabIndex = 3;
			// 
			// mom_d221
			// 
			this.mom_d221.Location = new System.Drawing.Point(150, 175);
			this.mom_d221.Name = "mom_d221";
			this.mom_d221.Size = new System.Drawing.Size(53, 20);
			this.mom_d221.TabIndex = 2;
			// 
			// rs1_tabPage
			// 
			this.rs1_tabPage.Controls.Add(this.rs1_all_models_checkbox);
			this.rs1_tabPage.Controls.Add(this.model4_max_label);
			this.rs1_tabPage.Controls.Add(this.model4_min_label);
			this.rs1_tabPage.Controls.Add(this.rs1_d442);
			this.rs1_tabPage.Controls.Add(this.rs1_mlabel);
			this.rs1_tabPage.Controls.Add(this.rs1_d11_label);
			this.rs1_tabPage.Controls.Add(this.rs1_d111);
			this.rs1_tabPage.Controls.Add(this.rs1_d441);
			this.rs1_tabPage.Controls.Add(this.rs1_d112);
			this.rs1_tabPage.Controls.Add(this.rs1_d22_label);
			this.rs1_tabPage.Controls.Add(this.rs1_d44_label);
			this.rs1_tabPage.Controls.Add(this.rs1_d222);
			this.rs1_tabPage.Controls.Add(this.rs1_d331);
			this.rs1_tabPage.Controls.Add(this.rs1_d221);
			this.rs1_tabPage.Controls.Add(this.rs1_d332);
			this.rs1_tabPage.Controls.Add(this.rs1_d33_label);
			this.rs1_tabPage.Location = new System.Drawing.Point(4, 112);
			this.rs1_tabPage.Name = "rs1_tabPage";
			this.rs1_tabPage.Size = new System.Drawing.Size(269, 313);
			this.rs1_tabPage.TabIndex = 3;
			this.rs1_tabPage.Text = "RSI 1";
			this.toolTip1.SetToolTip(this.rs1_tabPage, "Adjust Parameter Interval");
			this.rs1_tabPage.UseVisualStyleBackColor = true;
			// 
			// rs1_all_models_checkbox
			// 
			this.rs1_all_models_checkbox.AutoSize = true;
			this.rs1_all_models_checkbox.Location = new System.Drawing.Point(6, 227);
			this.rs1_all_models_checkbox.Name = "rs1_all_models_checkbox";
			this.rs1_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.rs1_all_models_checkbox.TabIndex = 8;
			this.rs1_all_models_checkbox.Text = "Apply to All Objects";
			this.rs1_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// model4_max_label
			// 
			this.model4_max_label.AutoSize = true;
			this.model4_max_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model4_max_label.Location = new System.Drawing.Point(223, 60);
			this.model4_max_label.Name = "model4_max_label";
			this.model4_max_label.Size = new System.Drawing.Size(27, 13);
			this.model4_max_label.TabIndex = 15;
			this.model4_max_label.Text = "Max";
			// 
			// model4_min_label
			// 
			this.model4_min_label.AutoSize = true;
			this.model4_min_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model4_min_label.Location = new System.Drawing.Point(165, 60);
			this.model4_min_label.Name = "model4_min_label";
			this.model4_min_label.Size = new System.Drawing.Size(24, 13);
			this.model4_min_label.TabIndex = 14;
			this.model4_min_label.Text = "Min";
			// 
			// rs1_d442
			// 
			this.rs1_d442.Location = new System.Drawing.Point(209, 172);
			this.rs1_d442.Name = "rs1_d442";
			this.rs1_d442.Size = new System.Drawing.Size(53, 20);
			this.rs1_d442.TabIndex = 7;
			// 
			// rs1_mlabel
			// 
			this.rs1_mlabel.AutoSize = true;
			this.rs1_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rs1_mlabel.Location = new System.Drawing.Point(3, 6);
			this.rs1_mlabel.Name = "rs1_mlabel";
			this.rs1_mlabel.Size = new System.Drawing.Size(69, 13);
			this.rs1_mlabel.TabIndex = 5;
			this.rs1_mlabel.Text = "model4_label";
			// 
			// rs1_d11_label
			// 
			this.rs1_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rs1_d11_label.Location = new System.Drawing.Point(3, 69);
			this.rs1_d11_label.Name = "rs1_d11_label";
			this.rs1_d11_label.Size = new System.Drawing.Size(138, 26);
			this.rs1_d11_label.TabIndex = 4;
			this.rs1_d11_label.Text = "Parameter 1";
			this.rs1_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rs1_d111
			// 
			this.rs1_d111.Location = new System.Drawing.Point(150, 73);
			this.rs1_d111.Name = "rs1_d111";
			this.rs1_d111.Size = new System.Drawing.Size(53, 20);
			this.rs1_d111.TabIndex = 0;
			// 
			// rs1_d441
			// 
			this.rs1_d441.Location = new System.Drawing.Point(150, 172);
			this.rs1_d441.Name = "rs1_d441";
			this.rs1_d441.Size = new System.Drawing.Size(53, 20);
			this.rs1_d441.TabIndex = 6;
			// 
			// rs1_d112
			// 
			this.rs1_d112.Location = new System.Drawing.Point(209, 73);
			this.rs1_d112.Name = "rs1_d112";
			this.rs1_d112.Size = new System.Drawing.Size(53, 20);
			this.rs1_d112.TabIndex = 1;
			// 
			// rs1_d22_label
			// 
			this.rs1_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rs1_d22_label.Location = new System.Drawing.Point(3, 103);
			this.rs1_d22_label.Name = "rs1_d22_label";
			this.rs1_d22_label.Size = new System.Drawing.Size(138, 26);
			this.rs1_d22_label.TabIndex = 7;
			this.rs1_d22_label.Text = "Parameter 2";
			this.rs1_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rs1_d44_label
			// 
			this.rs1_d44_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rs1_d44_label.Location = new System.Drawing.Point(3, 171);
			this.rs1_d44_label.Name = "rs1_d44_label";
			this.rs1_d44_label.Size = new System.Drawing.Size(138, 26);
			this.rs1_d44_label.TabIndex = 13;
			this.rs1_d44_label.Text = "Parameter 4";
			this.rs1_d44_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rs1_d222
			// 
			this.rs1_d222.Location = new System.Drawing.Point(209, 106);
			this.rs1_d222.Name = "rs1_d222";
			this.rs1_d222.Size = new System.Drawing.Size(53, 20);
			this.rs1_d222.TabIndex = 3;
			// 
			// rs1_d331
			// 
			this.rs1_d331.Location = new System.Drawing.Point(150, 139);
			this.rs1_d331.Name = "rs1_d331";
			this.rs1_d331.Size = new System.Drawing.Size(53, 20);
			this.rs1_d331.TabIndex = 4;
			// 
			// rs1_d221
			// 
			this.rs1_d221.Location = new System.Drawing.Point(150, 106);
			this.rs1_d221.Name = "rs1_d221";
			this.rs1_d221.Size = new System.Drawing.Size(53, 20);
			this.rs1_d221.TabIndex = 2;
			// 
			// rs1_d332
			// 
			this.rs1_d332.Location = new System.Drawing.Point(209, 139);
			this.rs1_d332.Name = "rs1_d332";
			this.rs1_d332.Size = new System.Drawing.Size(53, 20);
			this.rs1_d332.TabIndex = 5;
			// 
			// rs1_d33_label
			// 
			this.rs1_d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rs1_d33_label.Location = new System.Drawing.Point(3, 137);
			this.rs1_d33_label.Name = "rs1_d33_label";
			this.rs1_d33_label.Size = new System.Drawing.Size(138, 26);
			this.rs1_d33_label.TabIndex = 10;
			this.rs1_d33_label.Text = "Parameter 3";
			this.rs1_d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rs2_tabPage
			// 
			this.rs2_tabPage.Controls.Add(this.rs2_all_models_checkbox);
			this.rs2_tabPage.Controls.Add(this.model3_max_label);
			this.rs2_tabPage.Controls.Add(this.model3_min_label);
			this.rs2_tabPage.Controls.Add(this.rs2_d441);
			this.rs2_tabPage.Controls.Add(this.rs2_mlabel);
			this.rs2_tabPage.Controls.Add(this.rs2_d442);
			this.rs2_tabPage.Controls.Add(this.rs2_d11_label);
			this.rs2_tabPage.Controls.Add(this.rs2_d44_label);
			this.rs2_tabPage.Controls.Add(this.rs2_d111);
			this.rs2_tabPage.Controls.Add(this.rs2_d331);
			this.rs2_tabPage.Controls.Add(this.rs2_d112);
			this.rs2_tabPage.Controls.Add(this.rs2_d332);
			this.rs2_tabPage.Controls.Add(this.rs2_d22_label);
			this.rs2_tabPage.Controls.Add(this.rs2_d33_label);
			this.rs2_tabPage.Controls.Add(this.rs2_d222);
			this.rs2_tabPage.Controls.Add(this.rs2_d221);
			this.rs2_tabPage.Location = new System.Drawing.Point(4, 112);
			this.rs2_tabPage.Name = "rs2_tabPage";
			this.rs2_tabPage.Size = new System.Drawing.Size(269, 313);
			this.rs2_tabPage.TabIndex = 2;
			this.rs2_tabPage.Text = "RSI 2";
			this.toolTip1.SetToolTip(this.rs2_tabPage, "Adjust Parameter Interval");
			this.rs2_tabPage.UseVisualStyleBackColor = true;
			// 
			// rs2_all_models_checkbox
			// 
			this.rs2_all_models_checkbox.AutoSize = true;
			this.rs2_all_models_checkbox.Location = new System.Drawing.Point(6, 227);
			this.rs2_all_models_checkbox.Name = "rs2_all_models_checkbox";
			this.rs2_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.rs2_all_models_checkbox.TabIndex = 8;
			this.rs2_all_models_checkbox.Text = "Apply to All Objects";
			this.rs2_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// model3_max_label
			// 
			this.model3_max_label.AutoSize = true;
			this.model3_max_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model3_max_label.Location = new System.Drawing.Point(221, 56);
			this.model3_max_label.Name = "model3_max_label";
			this.model3_max_label.Size = new System.Drawing.Size(27, 13);
			this.model3_max_label.TabIndex = 17;
			this.model3_max_label.Text = "Max";
			// 
			// model3_min_label
			// 
			this.model3_min_label.AutoSize = true;
			this.model3_min_label.BackColor = System.Drawing.Color.Transparent;
			this.model3_min_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model3_min_label.Location = new System.Drawing.Point(165, 56);
			this.model3_min_label.Name = "model3_min_label";
			this.model3_min_label.Size = new System.Drawing.Size(24, 13);
			this.model3_min_label.TabIndex = 16;
			this.model3_min_label.Text = "Min";
			// 
			// rs2_d441
			// 
			this.rs2_d441.Location = new System.Drawing.Point(150, 175);
			this.rs2_d441.Name = "rs2_d441";
			this.rs2_d441.Size = new System.Drawing.Size(53, 20);
			this.rs2_d441.TabIndex = 6;
			// 
			// rs2_mlabel
			// 
			this.rs2_mlabel.AutoSize = true;
			this.rs2_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rs2_mlabel.Location = new System.Drawing.Point(3, 6);
			this.rs2_mlabel.Name = "rs2_mlabel";
			this.rs2_mlabel.Size = new System.Drawing.Size(69, 13);
			this.rs2_mlabel.TabIndex = 5;
			this.rs2_mlabel.Text = "model3_label";
			// 
			// rs2_d442
			// 
			this.rs2_d442.Location = new System.Drawing.Point(209, 175);
			this.rs2_d442.Name = "rs2_d442";
			this.rs2_d442.Size = new System.Drawing.Size(53, 20);
			this.rs2_d442.TabIndex = 7;
			// 
			// rs2_d11_label
			// 
			this.rs2_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rs2_d11_label.Location = new System.Drawing.Point(3, 66);
			this.rs2_d11_label.Name = "rs2_d11_label";
			this.rs2_d11_label.Size = new System.Drawing.Size(138, 26);
			this.rs2_d11_label.TabIndex = 4;
			this.rs2_d11_label.Text = "Parameter 1";
			this.rs2_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rs2_d44_label
			// 
			this.rs2_d44_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rs2_d44_label.Location = new System.Drawing.Point(3, 171);
			this.rs2_d44_label.Name = "rs2_d44_label";
			this.rs2_d44_label.Size = new System.Drawing.Size(138, 26);
			this.rs2_d44_label.TabIndex = 13;
			this.rs2_d44_label.Text = "Parameter 4";
			this.rs2_d44_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rs2_d111
			// 
			this.rs2_d111.Location = new System.Drawing.Point(150, 70);
			this.rs2_d111.Name = "rs2_d111";
			this.rs2_d111.Size = new System.Drawing.Size(53, 20);
			this.rs2_d111.TabIndex = 0;
			// 
			// rs2_d331
			// 
			this.rs2_d331.Location = new System.Drawing.Point(150, 140);
			this.rs2_d331.Name = "rs2_d331";
			this.rs2_d331.Size = new System.Drawing.Size(53, 20);
			this.rs2_d331.TabIndex = 4;
			// 
			// rs2_d112
			// 
			this.rs2_d112.Location = new System.Drawing.Point(209, 70);
			this.rs2_d112.Name = "rs2_d112";
			this.rs2_d112.Size = new System.Drawing.Size(53, 20);
			this.rs2_d112.TabIndex = 1;
			// 
			// rs2_d332
			// 
			this.rs2_d332.Location = new System.Drawing.Point(209, 140);
			this.rs2_d332.Name = "rs2_d332";
			this.rs2_d332.Size = new System.Drawing.Size(53, 20);
			this.rs2_d332.TabIndex = 5;
			// 
			// rs2_d22_label
			// 
			this.rs2_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rs2_d22_label.Location = new System.Drawing.Point(3, 101);
			this.rs2_d22_label.Name = "rs2_d22_label";
			this.rs2_d22_label.Size = new System.Drawing.Size(138, 26);
			this.rs2_d22_label.TabIndex = 7;
			this.rs2_d22_label.Text = "Parameter 2";
			this.rs2_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rs2_d33_label
			// 
			this.rs2_d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rs2_d33_label.Location = new System.Drawing.Point(3, 136);
			this.rs2_d33_label.Name = "rs2_d33_label";
			this.rs2_d33_label.Size = new System.Drawing.Size(138, 26);
			this.rs2_d33_label.TabIndex = 10;
			this.rs2_d33_label.Text = "Parameter 3";
			this.rs2_d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rs2_d222
			// 
			this.rs2_d222.Location = new System.Drawing.Point(209, 105);
			this.rs2_d222.Name = "rs2_d222";
			this.rs2_d222.Size = new System.Drawing.Size(53, 20);
			this.rs2_d222.TabIndex = 3;
			// 
			// rs2_d221
			// 
			this.rs2_d221.Location = new System.Drawing.Point(150, 105);
			this.rs2_d221.Name = "rs2_d221";
			this.rs2_d221.Size = new System.Drawing.Size(53, 20);
			this.rs2_d221.TabIndex = 2;
			// 
			// rg1_tabPage
			// 
			this.rg1_tabPage.Controls.Add(this.rg1_all_models_checkbox);
			this.rg1_tabPage.Controls.Add(this.rg1_max_label);
			this.rg1_tabPage.Controls.Add(this.rg1_min_label);
			this.rg1_tabPage.Controls.Add(this.rg1_mlabel);
			this.rg1_tabPage.Controls.Add(this.rg1_d442);
			this.rg1_tabPage.Controls.Add(this.rg1_d11_label);
			this.rg1_tabPage.Controls.Add(this.rg1_d111);
			this.rg1_tabPage.Controls.Add(this.rg1_d112);
			this.rg1_tabPage.Controls.Add(this.rg1_d441);
			this.rg1_tabPage.Controls.Add(this.rg1_d22_label);
			this.rg1_tabPage.Controls.Add(this.rg1_d44_label);
			this.rg1_tabPage.Controls.Add(this.rg1_d222);
			this.rg1_tabPage.Controls.Add(this.rg1_d331);
			this.rg1_tabPage.Controls.Add(this.rg1_d221);
			this.rg1_tabPage.Controls.Add(this.rg1_d332);
			this.rg1_tabPage.Controls.Add(this.rg1_d33_label);
			this.rg1_tabPage.Location = new System.Drawing.Point(4, 112);
			this.rg1_tabPage.Name = "rg1_tabPage";
			this.rg1_tabPage.Size = new System.Drawing.Size(269, 313);
			this.rg1_tabPage.TabIndex = 4;
			this.rg1_tabPage.Text = "Regression 1";
			this.toolTip1.SetToolTip(this.rg1_tabPage, "Adjust Parameter Interval");
			this.rg1_tabPage.UseVisualStyleBackColor = true;
			// 
			// rg1_all_models_checkbox
			// 
			this.rg1_all_models_checkbox.AutoSize = true;
			this.rg1_all_models_checkbox.Location = new System.Drawing.Point(6, 227);
			this.rg1_all_models_checkbox.Name = "rg1_all_models_checkbox";
			this.rg1_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.rg1_all_models_checkbox.TabIndex = 8;
			this.rg1_all_models_checkbox.Text = "Apply to All Objects";
			this.rg1_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// rg1_max_label
			// 
			this.rg1_max_label.AutoSize = true;
			this.rg1_max_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rg1_max_label.Location = new System.Drawing.Point(219, 58);
			this.rg1_max_label.Name = "rg1_max_label";
			this.rg1_max_label.Size = new System.Drawing.Size(27, 13);
			this.rg1_max_label.TabIndex = 17;
			this.rg1_max_label.Text = "Max";
			// 
			// rg1_min_label
			// 
			this.rg1_min_label.AutoSize = true;
			this.rg1_min_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rg1_min_label.Location = new System.Drawing.Point(161, 58);
			this.rg1_min_label.Name = "rg1_min_label";
			this.rg1_min_label.Size = new System.Drawing.Size(24, 13);
			this.rg1_min_label.TabIndex = 16;
			this.rg1_min_label.Text = "Min";
			// 
			// rg1_mlabel
			// 
			this.rg1_mlabel.AutoSize = true;
			this.rg1_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rg1_mlabel.Location = new System.Drawing.Point(3, 6);
			this.rg1_mlabel.Name = "rg1_mlabel";
			this.rg1_mlabel.Size = new System.Drawing.Size(69, 13);
			this.rg1_mlabel.TabIndex = 5;
			this.rg1_mlabel.Text = "model5_label";
			// 
			// rg1_d442
			// 
			this.rg1_d442.Location = new System.Drawing.Point(207, 182);
			this.rg1_d442.Name = "rg1_d442";
			this.rg1_d442.Size = new System.Drawing.Size(53, 20);
			this.rg1_d442.TabIndex = 7;
			// 
			// rg1_d11_label
			// 
			this.rg1_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rg1_d11_label.Location = new System.Drawing.Point(3, 67);
			this.rg1_d11_label.Name = "rg1_d11_label";
			this.rg1_d11_label.Size = new System.Drawing.Size(138, 26);
			this.rg1_d11_label.TabIndex = 4;
			this.rg1_d11_label.Text = "Parameter 1";
			this.rg1_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rg1_d111
			// 
			this.rg1_d111.Location = new System.Drawing.Point(147, 71);
			this.rg1_d111.Name = "rg1_d111";
			this.rg1_d111.Size = new System.Drawing.Size(53, 20);
			this.rg1_d111.TabIndex = 0;
			// 
			// rg1_d112
			// 
			this.rg1_d112.Location = new System.Drawing.Point(206, 71);
			this.rg1_d112.Name = "rg1_d112";
			this.rg1_d112.Size = new System.Drawing.Size(53, 20);
			this.rg1_d112.TabIndex = 1;
			// 
			// rg1_d441
			// 
			this.rg1_d441.Location = new System.Drawing.Point(148, 182);
			this.rg1_d441.Name = "rg1_d441";
			this.rg1_d441.Size = new System.Drawing.Size(53, 20);
			this.rg1_d441.TabIndex = 6;
			// 
			// rg1_d22_label
			// 
			this.rg1_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rg1_d22_label.Location = new System.Drawing.Point(3, 104);
			this.rg1_d22_label.Name = "rg1_d22_label";
			this.rg1_d22_label.Size = new System.Drawing.Size(138, 26);
			this.rg1_d22_label.TabIndex = 7;
			this.rg1_d22_label.Text = "Parameter 2";
			this.rg1_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rg1_d44_label
			// 
			this.rg1_d44_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rg1_d44_label.Location = new System.Drawing.Point(3, 178);
			this.rg1_d44_label.Name = "rg1_d44_label";
			this.rg1_d44_label.Size = new System.Drawing.Size(138, 26);
			this.rg1_d44_label.TabIndex = 13;
			this.rg1_d44_label.Text = "Parameter 4";
			this.rg1_d44_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rg1_d222
			// 
			this.rg1_d222.Location = new System.Drawing.Point(207, 108);
			this.rg1_d222.Name = "rg1_d222";
			this.rg1_d222.Size = new System.Drawing.Size(53, 20);
			this.rg1_d222.TabIndex = 3;
			// 
			// rg1_d331
			// 
			this.rg1_d331.Location = new System.Drawing.Point(148, 145);
			this.rg1_d331.Name = "rg1_d331";
			this.rg1_d331.Size = new System.Drawing.Size(53, 20);
			this.rg1_d331.TabIndex = 4;
			// 
			// rg1_d221
			// 
			this.rg1_d221.Location = new System.Drawing.Point(148, 108);
			this.rg1_d221.Name = "rg1_d221";
			this.rg1_d221.Size = new System.Drawing.Size(53, 20);
			this.rg1_d221.TabIndex = 2;
			// 
			// rg1_d332
			// 
			this.rg1_d332.Location = new System.Drawing.Point(207, 145);
			this.rg1_d332.Name = "rg1_d332";
			this.rg1_d332.Size = new System.Drawing.Size(53, 20);
			this.rg1_d332.TabIndex = 5;
			// 
			// rg1_d33_label
			// 
			this.rg1_d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rg1_d33_label.Location = new System.Drawing.Point(3, 141);
			this.rg1_d33_label.Name = "rg1_d33_label";
			this.rg1_d33_label.Size = new System.Drawing.Size(138, 26);
			this.rg1_d33_label.TabIndex = 10;
			this.rg1_d33_label.Text = "Parameter 3";
			this.rg1_d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rg2_tabPage
			// 
			this.rg2_tabPage.Controls.Add(this.rg2_all_models_checkbox);
			this.rg2_tabPage.Controls.Add(this.rg2_max_label);
			this.rg2_tabPage.Controls.Add(this.rg2_min_label);
			this.rg2_tabPage.Controls.Add(this.rg2_mlabel);
			this.rg2_tabPage.Controls.Add(this.rg2_d442);
			this.rg2_tabPage.Controls.Add(this.rg2_d11_label);
			this.rg2_tabPage.Controls.Add(this.rg2_d111);
			this.rg2_tabPage.Controls.Add(this.rg2_d112);
			this.rg2_tabPage.Controls.Add(this.rg2_d441);
			this.rg2_tabPage.Controls.Add(this.rg2_d22_label);
			this.rg2_tabPage.Controls.Add(this.rg2_d44_label);
			this.rg2_tabPage.Controls.Add(this.rg2_d222);
			this.rg2_tabPage.Controls.Add(this.rg2_d331);
			this.rg2_tabPage.Controls.Add(this.rg2_d221);
			this.rg2_tabPage.Controls.Add(this.rg2_d332);
			this.rg2_tabPage.Controls.Add(this.rg2_d33_label);
			this.rg2_tabPage.Location = new System.Drawing.Point(4, 112);
			this.rg2_tabPage.Name = "rg2_tabPage";
			this.rg2_tabPage.Size = new System.Drawing.Size(269, 313);
			this.rg2_tabPage.TabIndex = 9;
			this.rg2_tabPage.Text = "Regression 2";
			this.toolTip1.SetToolTip(this.rg2_tabPage, "Adjust Parameter Interval");
			this.rg2_tabPage.UseVisualStyleBackColor = true;
			// 
			// rg2_all_models_checkbox
			// 
			this.rg2_all_models_checkbox.AutoSize = true;
			this.rg2_all_models_checkbox.Location = new System.Drawing.Point(9, 227);
			this.rg2_all_models_checkbox.Name = "rg2_all_models_checkbox";
			this.rg2_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.rg2_all_models_checkbox.TabIndex = 8;
			this.rg2_all_models_checkbox.Text = "Apply to All Objects";
			this.rg2_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// rg2_max_label
			// 
			this.rg2_max_label.AutoSize = true;
			this.rg2_max_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rg2_max_label.Location = new System.Drawing.Point(223, 53);
			this.rg2_max_label.Name = "rg2_max_label";
			this.rg2_max_label.Size = new System.Drawing.Size(27, 13);
			this.rg2_max_label.TabIndex = 34;
			this.rg2_max_label.Text = "Max";
			// 
			// rg2_min_label
			// 
			this.rg2_min_label.AutoSize = true;
			this.rg2_min_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rg2_min_label.Location = new System.Drawing.Point(165, 53);
			this.rg2_min_label.Name = "rg2_min_label";
			this.rg2_min_label.Size = new System.Drawing.Size(24, 13);
			this.rg2_min_label.TabIndex = 33;
			this.rg2_min_label.Text = "Min";
			// 
			// rg2_mlabel
			// 
			this.rg2_mlabel.AutoSize = true;
			this.rg2_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rg2_mlabel.Location = new System.Drawing.Point(6, 6);
			this.rg2_mlabel.Name = "rg2_mlabel";
			this.rg2_mlabel.Size = new System.Drawing.Size(69, 13);
			this.rg2_mlabel.TabIndex = 24;
			this.rg2_mlabel.Text = "model5_label";
			// 
			// rg2_d442
			// 
			this.rg2_d442.Location = new System.Drawing.Point(209, 177);
			this.rg2_d442.Name = "rg2_d442";
			this.rg2_d442.Size = new System.Drawing.Size(53, 20);
			this.rg2_d442.TabIndex = 7;
			// 
			// rg2_d11_label
			// 
			this.rg2_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rg2_d11_label.Location = new System.Drawing.Point(6, 62);
			this.rg2_d11_label.Name = "rg2_d11_label";
			this.rg2_d11_label.Size = new System.Drawing.Size(138, 26);
			this.rg2_d11_label.TabIndex = 23;
			this.rg2_d11_label.Text = "Parameter 1";
			this.rg2_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rg2_d111
			// 
			this.rg2_d111.Location = new System.Drawing.Point(150, 66);
			this.rg2_d111.Name = "rg2_d111";
			this.rg2_d111.Size = new System.Drawing.Size(53, 20);
			this.rg2_d111.TabIndex = 0;
			// 
			// rg2_d112
			// 
			this.rg2_d112.Location = new System.Drawing.Point(209, 66);
			this.rg2_d112.Name = "rg2_d112";
			this.rg2_d112.Size = new System.Drawing.Size(53, 20);
			this.rg2_d112.TabIndex = 1;
			// 
			// rg2_d441
			// 
			this.rg2_d441.Location = new System.Drawing.Point(150, 177);
			this.rg2_d441.Name = "rg2_d441";
			this.rg2_d441.Size = new System.Drawing.Size(53, 20);
			this.rg2_d441.TabIndex = 6;
			// 
			// rg2_d22_label
			// 
			this.rg2_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rg2_d22_label.Location = new System.Drawing.Point(6, 99);
			this.rg2_d22_label.Name = "rg2_d22_label";
			this.rg2_d22_label.Size = new System.Drawing.Size(138, 26);
			this.rg2_d22_label.TabIndex = 27;
			this.rg2_d22_label.Text = "Parameter 2";
			this.rg2_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rg2_d44_label
			// 
			this.rg2_d44_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rg2_d44_label.Location = new System.Drawing.Point(6, 173);
			this.rg2_d44_label.Name = "rg2_d44_label";
			this.rg2_d44_label.Size = new System.Drawing.Size(138, 26);
			this.rg2_d44_label.TabIndex = 32;
			this.rg2_d44_label.Text = "Parameter 4";
			this.rg2_d44_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rg2_d222
			// 
			this.rg2_d222.Location = new System.Drawing.Point(209, 103);
			this.rg2_d222.Name = "rg2_d222";
			this.rg2_d222.Size = new System.Drawing.Size(53, 20);
			this.rg2_d222.TabIndex = 3;
			// 
			// rg2_d331
			// 
			this.rg2_d331.Location = new System.Drawing.Point(150, 140);
			this.rg2_d331.Name = "rg2_d331";
			this.rg2_d331.Size = new System.Drawing.Size(53, 20);
			this.rg2_d331.TabIndex = 4;
			// 
			// rg2_d221
			// 
			this.rg2_d221.Location = new System.Drawing.Point(150, 103);
			this.rg2_d221.Name = "rg2_d221";
			this.rg2_d221.Size = new System.Drawing.Size(53, 20);
			this.rg2_d221.TabIndex = 2;
			// 
			// rg2_d332
			// 
			this.rg2_d332.Location = new System.Drawing.Point(209, 140);
			this.rg2_d332.Name = "rg2_d332";
			this.rg2_d332.Size = new System.Drawing.Size(53, 20);
			this.rg2_d332.TabIndex = 5;
			// 
			// rg2_d33_label
			// 
			this.rg2_d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.rg2_d33_label.Location = new System.Drawing.Point(6, 136);
			this.rg2_d33_label.Name = "rg2_d33_label";
			this.rg2_d33_label.Size = new System.Drawing.Size(138, 26);
			this.rg2_d33_label.TabIndex = 31;
			this.rg2_d33_label.Text = "Parameter 3";
			this.rg2_d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// par_tabPage
			// 
			this.par_tabPage.Controls.Add(this.par_all_models_checkbox);
			this.par_tabPage.Controls.Add(this.par_max_label);
			this.par_tabPage.Controls.Add(this.par_min_label);
			this.par_tabPage.Controls.Add(this.par_d442);
			this.par_tabPage.Controls.Add(this.par_mlabel);
			this.par_tabPage.Controls.Add(this.par_d11_label);
			this.par_tabPage.Controls.Add(this.par_d111);
			this.par_tabPage.Controls.Add(this.par_d441);
			this.par_tabPage.Controls.Add(this.par_d112);
			this.par_tabPage.Controls.Add(this.par_d22_label);
			this.par_tabPage.Controls.Add(this.par_d44_label);
			this.par_tabPage.Controls.Add(this.par_d222);
			this.par_tabPage.Controls.Add(this.par_d331);
			this.par_tabPage.Controls.Add(this.par_d221);
			this.par_tabPage.Controls.Add(this.par_d332);
			this.par_tabPage.Controls.Add(this.par_d33_label);
			this.par_tabPage.Location = new System.Drawing.Point(4, 112);
			this.par_tabPage.Name = "par_tabPage";
			this.par_tabPage.Size = new System.Drawing.Size(269, 313);
			this.par_tabPage.TabIndex = 10;
			this.par_tabPage.Text = "Parabolic";
			this.toolTip1.SetToolTip(this.par_tabPage, "Adjust Parameter Interval");
			this.par_tabPage.UseVisualStyleBackColor = true;
			// 
			// par_all_models_checkbox
			// 
			this.par_all_models_checkbox.AutoSize = true;
			this.par_all_models_checkbox.Location = new System.Drawing.Point(9, 227);
			this.par_all_models_checkbox.Name = "par_all_models_checkbox";
			this.par_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.par_all_models_checkbox.TabIndex = 8;
			this.par_all_models_checkbox.Text = "Apply to All Objects";
			this.par_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// par_max_label
			// 
			this.par_max_label.AutoSize = true;
			this.par_max_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.par_max_label.Location = new System.Drawing.Point(221, 58);
			this.par_max_label.Name = "par_max_label";
			this.par_max_label.Size = new System.Drawing.Size(27, 13);
			this.par_max_label.TabIndex = 55;
			this.par_max_label.Text = "Max";
			// 
			// par_min_label
			// 
			this.par_min_label.AutoSize = true;
			this.par_min_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.par_min_label.Location = new System.Drawing.Point(164, 58);
			this.par_min_label.Name = "par_min_label";
			this.par_min_label.Size = new System.Drawing.Size(24, 13);
			this.par_min_label.TabIndex = 54;
			this.par_min_label.Text = "Min";
			// 
			// par_d442
			// 
			this.par_d442.Location = new System.Drawing.Point(209, 177);
			this.par_d442.Name = "par_d442";
			this.par_d442.Size = new System.Drawing.Size(53, 20);
			this.par_d442.TabIndex = 7;
			// 
			// par_mlabel
			// 
			this.par_mlabel.AutoSize = true;
			this.par_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.par_mlabel.Location = new System.Drawing.Point(6, 6);
			this.par_mlabel.Name = "par_mlabel";
			this.par_mlabel.Size = new System.Drawing.Size(29, 13);
			this.par_mlabel.TabIndex = 46;
			this.par_mlabel.Text = "label";
			// 
			// par_d11_label
			// 
			this.par_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.par_d11_label.Location = new System.Drawing.Point(6, 68);
			this.par_d11_label.Name = "par_d11_label";
			this.par_d11_label.Size = new System.Drawing.Size(138, 26);
			this.par_d11_label.TabIndex = 44;
			this.par_d11_label.Text = "Parameter 1";
			this.par_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// par_d111
			// 
			this.par_d111.Location = new System.Drawing.Point(150, 72);
			this.par_d111.Name = "par_d111";
			this.par_d111.Size = new System.Drawing.Size(53, 20);
			this.par_d111.TabIndex = 0;
			// 
			// par_d441
			// 
			this.par_d441.Location = new System.Drawing.Point(150, 177);
			this.par_d441.Name = "par_d441";
			this.par_d441.Size = new System.Drawing.Size(53, 20);
			this.par_d441.TabIndex = 6;
			// 
			// par_d112
			// 
			this.par_d112.Location = new System.Drawing.Point(209, 72);
			this.par_d112.Name = "par_d112";
			this.par_d112.Size = new System.Drawing.Size(53, 20);
			this.par_d112.TabIndex = 1;
			// 
			// par_d22_label
			// 
			this.par_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.par_d22_label.Location = new System.Drawing.Point(6, 103);
			this.par_d22_label.Name = "par_d22_label";
			this.par_d22_label.Size = new System.Drawing.Size(138, 26);
			this.par_d22_label.TabIndex = 48;
			this.par_d22_label.Text = "Parameter 2";
			this.par_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// par_d44_label
			// 
			this.par_d44_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.par_d44_label.Location = new System.Drawing.Point(6, 173);
			this.par_d44_label.Name = "par_d44_label";
			this.par_d44_label.Size = new System.Drawing.Size(138, 26);
			this.par_d44_label.TabIndex = 51;
			this.par_d44_label.Text = "Parameter 4";
			this.par_d44_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// par_d222
			// 
			this.par_d222.Location = new System.Drawing.Point(209, 107);
			this.par_d222.Name = "par_d222";
			this.par_d222.Size = new System.Drawing.Size(53, 20);
			this.par_d222.TabIndex = 3;
			// 
			// par_d331
			// 
			this.par_d331.Location = new System.Drawing.Point(150, 142);
			this.par_d331.Name = "par_d331";
			this.par_d331.Size = new System.Drawing.Size(53, 20);
			this.par_d331.TabIndex = 4;
			// 
			// par_d221
			// 
			this.par_d221.Location = new System.Drawing.Point(150, 107);
			this.par_d221.Name = "par_d221";
			this.par_d221.Size = new System.Drawing.Size(53, 20);
			this.par_d221.TabIndex = 2;
			// 
			// par_d332
			// 
			this.par_d332.Location = new System.Drawing.Point(209, 142);
			this.par_d332.Name = "par_d332";
			this.par_d332.Size = new System.Drawing.Size(53, 20);
			this.par_d332.TabIndex = 5;
			// 
			// par_d33_label
			// 
			this.par_d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.par_d33_label.Location = new System.Drawing.Point(6, 138);
			this.par_d33_label.Name = "par_d33_label";
			this.par_d33_label.Size = new System.Drawing.Size(138, 26);
			this.par_d33_label.TabIndex = 50;
			this.par_d33_label.Text = "Parameter 3";
			this.par_d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ms2_tabPage
			// 
			this.ms2_tabPage.Controls.Add(this.ms2_all_models_checkbox);
			this.ms2_tabPage.Controls.Add(this.ms2_max_label);
			this.ms2_tabPage.Controls.Add(this.ms2_min_label);
			this.ms2_tabPage.Controls.Add(this.ms2_mlabel);
			this.ms2_tabPage.Controls.Add(this.ms2_d11_label);
			this.ms2_tabPage.Controls.Add(this.ms2_d111);
			this.ms2_tabPage.Controls.Add(this.ms2_d112);
			this.ms2_tabPage.Controls.Add(this.ms2_d22_label);
			this.ms2_tabPage.Controls.Add(this.ms2_d222);
			this.ms2_tabPage.Controls.Add(this.ms2_d331);
			this.ms2_tabPage.Controls.Add(this.ms2_d221);
			this.ms2_tabPage.Controls.Add(this.ms2_d332);
			this.ms2_tabPage.Controls.Add(this.ms2_d33_label);
			this.ms2_tabPage.Location = new System.Drawing.Point(4, 112);
			this.ms2_tabPage.Name = "ms2_tabPage";
			this.ms2_tabPage.Size = new System.Drawing.Size(269, 313);
			this.ms2_tabPage.TabIndex = 7;
			this.ms2_tabPage.Text = "MACD Adaptive";
			this.toolTip1.SetToolTip(this.ms2_tabPage, "Adjust Parameter Interval");
			this.ms2_tabPage.ToolTipText = "Hej";
			this.ms2_tabPage.UseVisualStyleBackColor = true;
			// 
			// ms2_all_models_checkbox
			// 
			this.ms2_all_models_checkbox.AutoSize = true;
			this.ms2_all_models_checkbox.Location = new System.Drawing.Point(9, 227);
			this.ms2_all_models_checkbox.Name = "ms2_all_models_checkbox";
			this.ms2_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.ms2_all_models_checkbox.TabIndex = 6;
			this.ms2_all_models_checkbox.Text = "Apply to All Objects";
			this.ms2_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// ms2_max_label
			// 
			this.ms2_max_label.AutoSize = true;
			this.ms2_max_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ms2_max_label.Location = new System.Drawing.Point(221, 90);
			this.ms2_max_label.Name = "ms2_max_label";
			this.ms2_max_label.Size = new System.Drawing.Size(27, 13);
			this.ms2_max_label.TabIndex = 55;
			this.ms2_max_label.Text = "Max";
			// 
			// ms2_min_label
			// 
			this.ms2_min_label.AutoSize = true;
			this.ms2_min_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ms2_min_label.Location = new System.Drawing.Point(164, 90);
			this.ms2_min_label.Name = "ms2_min_label";
			this.ms2_min_label.Size = new System.Drawing.Size(24, 13);
			this.ms2_min_label.TabIndex = 54;
			this.ms2_min_label.Text = "Min";
			// 
			// ms2_mlabel
			// 
			this.ms2_mlabel.AutoSize = true;
			this.ms2_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ms2_mlabel.Location = new System.Drawing.Point(6, 6);
			this.ms2_mlabel.Name = "ms2_mlabel";
			this.ms2_mlabel.Size = new System.Drawing.Size(29, 13);
			this.ms2_mlabel.TabIndex = 46;
			this.ms2_mlabel.Text = "label";
			// 
			// ms2_d11_label
			// 
			this.ms2_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ms2_d11_label.Location = new System.Drawing.Point(6, 102);
			this.ms2_d11_label.Name = "ms2_d11_label";
			this.ms2_d11_label.Size = new System.Drawing.Size(138, 26);
			this.ms2_d11_label.TabIndex = 44;
			this.ms2_d11_label.Text = "Parameter 1";
			this.ms2_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ms2_d111
			// 
			this.ms2_d111.Location = new System.Drawing.Point(150, 104);
			this.ms2_d111.Name = "ms2_d111";
			this.ms2_d111.Size = new System.Drawing.Size(53, 20);
			this.ms2_d111.TabIndex = 0;
			// 
			// ms2_d112
			// 
			this.ms2_d112.Location = new System.Drawing.Point(209, 104);
			this.ms2_d112.Name = "ms2_d112";
			this.ms2_d112.Size = new System.Drawing.Size(53, 20);
			this.ms2_d112.TabIndex = 1;
			// 
			// ms2_d22_label
			// 
			this.ms2_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ms2_d22_label.Location = new System.Drawing.Point(6, 137);
			this.ms2_d22_label.Name = "ms2_d22_label";
			this.ms2_d22_label.Size = new System.Drawing.Size(138, 26);
			this.ms2_d22_label.TabIndex = 48;
			this.ms2_d22_label.Text = "Parameter 2";
			this.ms2_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ms2_d222
			// 
			this.ms2_d222.Location = new System.Drawing.Point(209, 140);
			this.ms2_d222.Name = "ms2_d222";
			this.ms2_d222.Size = new System.Drawing.Size(53, 20);
			this.ms2_d222.TabIndex = 3;
			// 
			// ms2_d331
			// 
			this.ms2_d331.Location = new System.Drawing.Point(150, 176);
			this.ms2_d331.Name = "ms2_d331";
			this.ms2_d331.Size = new System.Drawing.Size(53, 20);
			this.ms2_d331.TabIndex = 4;
			// 
			// ms2_d221
			// 
			this.ms2_d221.Location = new System.Drawing.Point(150, 140);
			this.ms2_d221.Name = "ms2_d221";
			this.ms2_d221.Size = new System.Drawing.Size(53, 20);
			this.ms2_d221.TabIndex = 2;
			// 
			// ms2_d332
			// 
			this.ms2_d332.Location = new System.Drawing.Point(209, 176);
			this.ms2_d332.Name = "ms2_d332";
			this.ms2_d332.Size = new System.Drawing.Size(53, 20);
			this.ms2_d332.TabIndex = 5;
			// 
			// ms2_d33_label
			// 
			this.ms2_d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ms2_d33_label.Location = new System.Drawing.Point(6, 172);
			this.ms2_d33_label.Name = "ms2_d33_label";
			this.ms2_d33_label.Size = new System.Drawing.Size(138, 26);
			this.ms2_d33_label.TabIndex = 50;
			this.ms2_d33_label.Text = "Parameter 3";
			this.ms2_d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mo2_tabPage
			// 
			this.mo2_tabPage.Controls.Add(this.mo2_all_models_checkbox);
			this.mo2_tabPage.Controls.Add(this.mo2_max_label);
			this.mo2_tabPage.Controls.Add(this.mo2_min_label);
			this.mo2_tabPage.Controls.Add(this.mo2_mlabel);
			this.mo2_tabPage.Controls.Add(this.mo2_d11_label);
			this.mo2_tabPage.Controls.Add(this.mo2_d111);
			this.mo2_tabPage.Controls.Add(this.mo2_d112);
			this.mo2_tabPage.Controls.Add(this.mo2_d22_label);
			this.mo2_tabPage.Controls.Add(this.mo2_d222);
			this.mo2_tabPage.Controls.Add(this.mo2_d331);
			this.mo2_tabPage.Controls.Add(this.mo2_d221);
			this.mo2_tabPage.Controls.Add(this.mo2_d332);
			this.mo2_tabPage.Controls.Add(this.mo2_d33_label);
			this.mo2_tabPage.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.mo2_tabPage.Location = new System.Drawing.Point(4, 112);
			this.mo2_tabPage.Name = "mo2_tabPage";
			this.mo2_tabPage.Size = new System.Drawing.Size(269, 313);
			this.mo2_tabPage.TabIndex = 8;
			this.mo2_tabPage.Text = "Momentum Adaptive";
			this.toolTip1.SetToolTip(this.mo2_tabPage, "Adjust Parameter Interval");
			this.mo2_tabPage.UseVisualStyleBackColor = true;
			// 
			// mo2_all_models_checkbox
			// 
			this.mo2_all_models_checkbox.AutoSize = true;
			this.mo2_all_models_checkbox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.mo2_all_models_checkbox.Location = new System.Drawing.Point(9, 227);
			this.mo2_all_models_checkbox.Name = "mo2_all_models_checkbox";
			this.mo2_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.mo2_all_models_checkbox.TabIndex = 6;
			this.mo2_all_models_checkbox.Text = "Apply to All Objects";
			this.mo2_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// mo2_max_label
			// 
			this.mo2_max_label.AutoSize = true;
			this.mo2_max_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.mo2_max_label.Location = new System.Drawing.Point(221, 90);
			this.mo2_max_label.Name = "mo2_max_label";
			this.mo2_max_label.Size = new System.Drawing.Size(27, 13);
			this.mo2_max_label.TabIndex = 55;
			this.mo2_max_label.Text = "Max";
			// 
			// mo2_min_label
			// 
			this.mo2_min_label.AutoSize = true;
			this.mo2_min_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.mo2_min_label.Location = new System.Drawing.Point(164, 90);
			this.mo2_min_label.Name = "mo2_min_label";
			this.mo2_min_label.Size = new System.Drawing.Size(24, 13);
			this.mo2_min_label.TabIndex = 54;
			this.mo2_min_label.Text = "Min";
			// 
			// mo2_mlabel
			// 
			this.mo2_mlabel.AutoSize = true;
			this.mo2_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.mo2_mlabel.Location = new System.Drawing.Point(6, 6);
			this.mo2_mlabel.Name = "mo2_mlabel";
			this.mo2_mlabel.Size = new System.Drawing.Size(29, 13);
			this.mo2_mlabel.TabIndex = 46;
			this.mo2_mlabel.Text = "label";
			// 
			// mo2_d11_label
			// 
			this.mo2_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.mo2_d11_label.Location = new System.Drawing.Point(6, 102);
			this.mo2_d11_label.Name = "mo2_d11_label";
			this.mo2_d11_label.Size = new System.Drawing.Size(138, 26);
			this.mo2_d11_label.TabIndex = 44;
			this.mo2_d11_label.Text = "Parameter 1";
			this.mo2_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mo2_d111
			// 
			this.mo2_d111.Location = new System.Drawing.Point(150, 104);
			this.mo2_d111.Name = "mo2_d111";
			this.mo2_d111.Size = new System.Drawing.Size(53, 20);
			this.mo2_d111.TabIndex = 0;
			// 
			// mo2_d112
			// 
			this.mo2_d112.Location = new System.Drawing.Point(209, 104);
			this.mo2_d112.Name = "mo2_d112";
			this.mo2_d112.Size = new System.Drawing.Size(53, 20);
			this.mo2_d112.TabIndex = 1;
			// 
			// mo2_d22_label
			// 
			this.mo2_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.mo2_d22_label.Location = new System.Drawing.Point(6, 138);
			this.mo2_d22_label.Name = "mo2_d22_label";
			this.mo2_d22_label.Size = new System.Drawing.Size(138, 26);
			this.mo2_d22_label.TabIndex = 48;
			this.mo2_d22_label.Text = "Parameter 2";
			this.mo2_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mo2_d222
			// 
			this.mo2_d222.Location = new System.Drawing.Point(209, 141);
			this.mo2_d222.Name = "mo2_d222";
			this.mo2_d222.Size = new System.Drawing.Size(53, 20);
			this.mo2_d222.TabIndex = 3;
			// 
			// mo2_d331
			// 
			this.mo2_d331.Location = new System.Drawing.Point(150, 178);
			this.mo2_d331.Name = "mo2_d331";
			this.mo2_d331.Size = new System.Drawing.Size(53, 20);
			this.mo2_d331.TabIndex = 4;
			// 
			// mo2_d221
			// 
			this.mo2_d221.Location = new System.Drawing.Point(150, 141);
			this.mo2_d221.Name = "mo2_d221";
			this.mo2_d221.Size = new System.Drawing.Size(53, 20);
			this.mo2_d221.TabIndex = 2;
			// 
			// mo2_d332
			// 
			this.mo2_d332.Location = new System.Drawing.Point(209, 178);
			this.mo2_d332.Name = "mo2_d332";
			this.mo2_d332.Size = new System.Drawing.Size(53, 20);
			this.mo2_d332.TabIndex = 5;
			// 
			// mo2_d33_label
			// 
			this.mo2_d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.mo2_d33_label.Location = new System.Drawing.Point(6, 174);
			this.mo2_d33_label.Name = "mo2_d33_label";
			this.mo2_d33_label.Size = new System.Drawing.Size(138, 26);
			this.mo2_d33_label.TabIndex = 50;
			this.mo2_d33_label.Text = "Parameter 3";
			this.mo2_d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// combination_tabPage
			// 
			this.combination_tabPage.Controls.Add(this.comb_all_models_checkbox);
			this.combination_tabPage.Controls.Add(this.combination_max_label);
			this.combination_tabPage.Controls.Add(this.combination_min_label);
			this.combination_tabPage.Controls.Add(this.combination_d552);
			this.combination_tabPage.Controls.Add(this.comb_mlabel);
			this.combination_tabPage.Controls.Add(this.combination_d551);
			this.combination_tabPage.Controls.Add(this.comb_d11_label);
			this.combination_tabPage.Controls.Add(this.comb_d55_label);
			this.combination_tabPage.Controls.Add(this.combination_d111);
			this.combination_tabPage.Controls.Add(this.combination_d442);
			this.combination_tabPage.Controls.Add(this.combination_d112);
			this.combination_tabPage.Controls.Add(this.comb_d22_label);
			this.combination_tabPage.Controls.Add(this.combination_d222);
			this.combination_tabPage.Controls.Add(this.combination_d441);
			this.combination_tabPage.Controls.Add(this.combination_d221);
			this.combination_tabPage.Controls.Add(this.comb_d33_label);
			this.combination_tabPage.Controls.Add(this.comb_d44_label);
			this.combination_tabPage.Controls.Add(this.combination_d332);
			this.combination_tabPage.Controls.Add(this.combination_d331);
			this.combination_tabPage.Location = new System.Drawing.Point(4, 112);
			this.combination_tabPage.Name = "combination_tabPage";
			this.combination_tabPage.Size = new System.Drawing.Size(269, 313);
			this.combination_tabPage.TabIndex = 5;
			this.combination_tabPage.Text = "Combined Analysis";
			this.toolTip1.SetToolTip(this.combination_tabPage, "Adjust Parameter Interval");
			this.combination_tabPage.UseVisualStyleBackColor = true;
			// 
			// comb_all_models_checkbox
			// 
			this.comb_all_models_checkbox.AutoSize = true;
			this.comb_all_models_checkbox.Location = new System.Drawing.Point(9, 227);
			this.comb_all_models_checkbox.Name = "comb_all_models_checkbox";
			this.comb_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.comb_all_models_checkbox.TabIndex = 10;
			this.comb_all_models_checkbox.Text = "Apply to All Objects";
			this.comb_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// combination_max_label
			// 
			this.combination_max_label.AutoSize = true;
			this.combination_max_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.combination_max_label.Location = new System.Drawing.Point(221, 39);
			this.combination_max_label.Name = "combination_max_label";
			this.combination_max_label.Size = new System.Drawing.Size(27, 13);
			this.combination_max_label.TabIndex = 22;
			this.combination_max_label.Text = "Max";
			// 
			// combination_min_label
			// 
			this.combination_min_label.AutoSize = true;
			this.combination_min_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.combination_min_label.Location = new System.Drawing.Point(161, 39);
			this.combination_min_label.Name = "combination_min_label";
			this.combination_min_label.Size = new System.Drawing.Size(24, 13);
			this.combination_min_label.TabIndex = 21;
			this.combination_min_label.Text = "Min";
			// 
			// combination_d552
			// 
			this.combination_d552.Location = new System.Drawing.Point(209, 193);
			this.combination_d552.Name = "combination_d552";
			this.combination_d552.Size = new System.Drawing.Size(53, 20);
			this.combination_d552.TabIndex = 9;
			// 
			// comb_mlabel
			// 
			this.comb_mlabel.AutoSize = true;
			this.comb_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.comb_mlabel.Location = new System.Drawing.Point(6, 6);
			this.comb_mlabel.Name = "comb_mlabel";
			this.comb_mlabel.Size = new System.Drawing.Size(92, 13);
			this.comb_mlabel.TabIndex = 5;
			this.comb_mlabel.Text = "combination_label";
			// 
			// combination_d551
			// 
			this.combination_d551.Location = new System.Drawing.Point(150, 193);
			this.combination_d551.Name = "combination_d551";
			this.combination_d551.Size = new System.Drawing.Size(53, 20);
			this.combination_d551.TabIndex = 8;
			// 
			// comb_d11_label
			// 
			this.comb_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.comb_d11_label.Location = new System.Drawing.Point(6, 49);
			this.comb_d11_label.Name = "comb_d11_label";
			this.comb_d11_label.Size = new System.Drawing.Size(138, 26);
			this.comb_d11_label.TabIndex = 4;
			this.comb_d11_label.Text = "Parameter 1";
			this.comb_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comb_d55_label
			// 
			this.comb_d55_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.comb_d55_label.Location = new System.Drawing.Point(6, 193);
			this.comb_d55_label.Name = "comb_d55_label";
			this.comb_d55_label.Size = new System.Drawing.Size(138, 26);
			this.comb_d55_label.TabIndex = 20;
			this.comb_d55_label.Text = "Parameter 5";
			this.comb_d55_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// combination_d111
			// 
			this.combination_d111.Location = new System.Drawing.Point(147, 53);
			this.combination_d111.Name = "combination_d111";
			this.combination_d111.Size = new System.Drawing.Size(53, 20);
			this.combination_d111.TabIndex = 0;
			// 
			// combination_d442
			// 
			this.combination_d442.Location = new System.Drawing.Point(209, 158);
			this.combination_d442.Name = "combination_d442";
			this.combination_d442.Size = new System.Drawing.Size(53, 20);
			this.combination_d442.TabIndex = 7;
			// 
			// combination_d112
			// 
			this.combination_d112.Location = new System.Drawing.Point(208, 53);
			this.combination_d112.Name = "combination_d112";
			this.combination_d112.Size = new System.Drawing.Size(53, 20);
			this.combination_d112.TabIndex = 1;
			// 
			// comb_d22_label
			// 
			this.comb_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.comb_d22_label.Location = new System.Drawing.Point(6, 85);
			this.comb_d22_label.Name = "comb_d22_label";
			this.comb_d22_label.Size = new System.Drawing.Size(138, 26);
			this.comb_d22_label.TabIndex = 7;
			this.comb_d22_label.Text = "Parameter 2";
			this.comb_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// combination_d222
			// 
			this.combination_d222.Location = new System.Drawing.Point(209, 88);
			this.combination_d222.Name = "combination_d222";
			this.combination_d222.Size = new System.Drawing.Size(53, 20);
			this.combination_d222.TabIndex = 3;
			// 
			// combination_d441
			// 
			this.combination_d441.Location = new System.Drawing.Point(150, 158);
			this.combination_d441.Name = "combination_d441";
			this.combination_d441.Size = new System.Drawing.Size(53, 20);
			this.combination_d441.TabIndex = 6;
			// 
			// combination_d221
			// 
			this.combination_d221.Location = new System.Drawing.Point(150, 88);
			this.combination_d221.Name = "combination_d221";
			this.combination_d221.Size = new System.Drawing.Size(53, 20);
			this.combination_d221.TabIndex = 2;
			// 
			// comb_d33_label
			// 
			this.comb_d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.comb_d33_label.Location = new System.Drawing.Point(6, 121);
			this.comb_d33_label.Name = "comb_d33_label";
			this.comb_d33_label.Size = new System.Drawing.Size(138, 26);
			this.comb_d33_label.TabIndex = 10;
			this.comb_d33_label.Text = "Parameter 3";
			this.comb_d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comb_d44_label
			// 
			this.comb_d44_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.comb_d44_label.Location = new System.Drawing.Point(6, 157);
			this.comb_d44_label.Name = "comb_d44_label";
			this.comb_d44_label.Size = new System.Drawing.Size(138, 26);
			this.comb_d44_label.TabIndex = 13;
			this.comb_d44_label.Text = "Parameter 4";
			this.comb_d44_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// combination_d332
			// 
			this.combination_d332.Location = new System.Drawing.Point(209, 123);
			this.combination_d332.Name = "combination_d332";
			this.combination_d332.Size = new System.Drawing.Size(53, 20);
			this.combination_d332.TabIndex = 5;
			// 
			// combination_d331
			// 
			this.combination_d331.Location = new System.Drawing.Point(150, 123);
			this.combination_d331.Name = "combination_d331";
			this.combination_d331.Size = new System.Drawing.Size(53, 20);
			this.combination_d331.TabIndex = 4;
			// 
			// str_tabPage
			// 
			this.str_tabPage.Controls.Add(this.str_all_models_checkbox);
			this.str_tabPage.Controls.Add(this.label1);
			this.str_tabPage.Controls.Add(this.label2);
			this.str_tabPage.Controls.Add(this.str_d55_label);
			this.str_tabPage.Controls.Add(this.str_mlabel);
			this.str_tabPage.Controls.Add(this.str_d552);
			this.str_tabPage.Controls.Add(this.str_d11_label);
			this.str_tabPage.Controls.Add(this.str_d551);
			this.str_tabPage.Controls.Add(this.str_d111);
			this.str_tabPage.Controls.Add(this.str_d442);
			this.str_tabPage.Controls.Add(this.str_d112);
			this.str_tabPage.Controls.Add(this.str_d22_label);
			this.str_tabPage.Controls.Add(this.str_d222);
			this.str_tabPage.Controls.Add(this.str_d441);
			this.str_tabPage.Controls.Add(this.str_d221);
			this.str_tabPage.Controls.Add(this.str_d33_label);
			this.str_tabPage.Controls.Add(this.str_d44_label);
			this.str_tabPage.Controls.Add(this.str_d332);
			this.str_tabPage.Controls.Add(this.str_d331);
			this.str_tabPage.Location = new System.Drawing.Point(4, 112);
			this.str_tabPage.Name = "str_tabPage";
			this.str_tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.str_tabPage.Size = new System.Drawing.Size(269, 313);
			this.str_tabPage.TabIndex = 11;
			this.str_tabPage.Text = "Stochastic RSI";
			this.str_tabPage.UseVisualStyleBackColor = true;
			// 
			// str_all_models_checkbox
			// 
			this.str_all_models_checkbox.AutoSize = true;
			this.str_all_models_checkbox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.str_all_models_checkbox.Location = new System.Drawing.Point(6, 227);
			this.str_all_models_checkbox.Name = "str_all_models_checkbox";
			this.str_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.str_all_models_checkbox.TabIndex = 39;
			this.str_all_models_checkbox.Text = "Apply to All Objects";
			this.str_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label1.Location = new System.Drawing.Point(220, 42);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(27, 13);
			this.label1.TabIndex = 43;
			this.label1.Text = "Max";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label2.Location = new System.Drawing.Point(164, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(24, 13);
			this.label2.TabIndex = 42;
			this.label2.Text = "Min";
			// 
			// str_d55_label
			// 
			this.str_d55_label.BackColor = System.Drawing.Color.Transparent;
			this.str_d55_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.str_d55_label.Location = new System.Drawing.Point(6, 191);
			this.str_d55_label.Name = "str_d55_label";
			this.str_d55_label.Size = new System.Drawing.Size(138, 26);
			this.str_d55_label.TabIndex = 41;
			this.str_d55_label.Text = "Parameter 5";
			this.str_d55_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// str_mlabel
			// 
			this.str_mlabel.AutoSize = true;
			this.str_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.str_mlabel.Location = new System.Drawing.Point(6, 6);
			this.str_mlabel.Name = "str_mlabel";
			this.str_mlabel.Size = new System.Drawing.Size(35, 13);
			this.str_mlabel.TabIndex = 32;
			this.str_mlabel.Text = "label1";
			// 
			// str_d552
			// 
			this.str_d552.Location = new System.Drawing.Point(209, 191);
			this.str_d552.Name = "str_d552";
			this.str_d552.Size = new System.Drawing.Size(53, 20);
			this.str_d552.TabIndex = 37;
			// 
			// str_d11_label
			// 
			this.str_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.str_d11_label.Location = new System.Drawing.Point(6, 51);
			this.str_d11_label.Name = "str_d11_label";
			this.str_d11_label.Size = new System.Drawing.Size(138, 26);
			this.str_d11_label.TabIndex = 29;
			this.str_d11_label.Text = "Parameter 1";
			this.str_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// str_d551
			// 
			this.str_d551.Location = new System.Drawing.Point(150, 191);
			this.str_d551.Name = "str_d551";
			this.str_d551.Size = new System.Drawing.Size(53, 20);
			this.str_d551.TabIndex = 36;
			// 
			// str_d111
			// 
			this.str_d111.Location = new System.Drawing.Point(150, 55);
			this.str_d111.Name = "str_d111";
			this.str_d111.Size = new System.Drawing.Size(53, 20);
			this.str_d111.TabIndex = 25;
			// 
			// str_d442
			// 
			this.str_d442.Location = new System.Drawing.Point(209, 157);
			this.str_d442.Name = "str_d442";
			this.str_d442.Size = new System.Drawing.Size(53, 20);
			this.str_d442.TabIndex = 35;
			// 
			// str_d112
			// 
			this.str_d112.Location = new System.Drawing.Point(209, 55);
			this.str_d112.Name = "str_d112";
			this.str_d112.Size = new System.Drawing.Size(53, 20);
			this.str_d112.TabIndex = 26;
			// 
			// str_d22_label
			// 
			this.str_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.str_d22_label.Location = new System.Drawing.Point(6, 86);
			this.str_d22_label.Name = "str_d22_label";
			this.str_d22_label.Size = new System.Drawing.Size(138, 26);
			this.str_d22_label.TabIndex = 34;
			this.str_d22_label.Text = "Parameter 2";
			this.str_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// str_d222
			// 
			this.str_d222.Location = new System.Drawing.Point(209, 89);
			this.str_d222.Name = "str_d222";
			this.str_d222.Size = new System.Drawing.Size(53, 20);
			this.str_d222.TabIndex = 28;
			// 
			// str_d441
			// 
			this.str_d441.Location = new System.Drawing.Point(150, 157);
			this.str_d441.Name = "str_d441";
			this.str_d441.Size = new System.Drawing.Size(53, 20);
			this.str_d441.TabIndex = 33;
			// 
			// str_d221
			// 
			this.str_d221.Location = new System.Drawing.Point(150, 89);
			this.str_d221.Name = "str_d221";
			this.str_d221.Size = new System.Drawing.Size(53, 20);
			this.str_d221.TabIndex = 27;
			// 
			// str_d33_label
			// 
			this.str_d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.str_d33_label.Location = new System.Drawing.Point(6, 121);
			this.str_d33_label.Name = "str_d33_label";
			this.str_d33_label.Size = new System.Drawing.Size(138, 26);
			this.str_d33_label.TabIndex = 38;
			this.str_d33_label.Text = "Parameter 3";
			this.str_d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// str_d44_label
			// 
			this.str_d44_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.str_d44_label.Location = new System.Drawing.Point(6, 156);
			this.str_d44_label.Name = "str_d44_label";
			this.str_d44_label.Size = new System.Drawing.Size(138, 26);
			this.str_d44_label.TabIndex = 40;
			this.str_d44_label.Text = "Parameter 4";
			this.str_d44_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// str_d332
			// 
			this.str_d332.Location = new System.Drawing.Point(209, 123);
			this.str_d332.Name = "str_d332";
			this.str_d332.Size = new System.Drawing.Size(53, 20);
			this.str_d332.TabIndex = 31;
			// 
			// str_d331
			// 
			this.str_d331.Location = new System.Drawing.Point(150, 123);
			this.str_d331.Name = "str_d331";
			this.str_d331.Size = new System.Drawing.Size(53, 20);
			this.str_d331.TabIndex = 30;
			// 
			// ann_tabPage
			// 
			this.ann_tabPage.Controls.Add(this.standard_checkBox);
			this.ann_tabPage.Controls.Add(this.ann_all_models_checkbox);
			this.ann_tabPage.Controls.Add(this.ann_d55_label);
			this.ann_tabPage.Controls.Add(this.ann_mlabel);
			this.ann_tabPage.Controls.Add(this.ann_d11_label);
			this.ann_tabPage.Controls.Add(this.ann_d551);
			this.ann_tabPage.Controls.Add(this.ann_d111);
			this.ann_tabPage.Controls.Add(this.ann_d22_label);
			this.ann_tabPage.Controls.Add(this.ann_d441);
			this.ann_tabPage.Controls.Add(this.ann_d221);
			this.ann_tabPage.Controls.Add(this.ann_d33_label);
			this.ann_tabPage.Controls.Add(this.ann_d44_label);
			this.ann_tabPage.Controls.Add(this.ann_d331);
			this.ann_tabPage.Location = new System.Drawing.Point(4, 112);
			this.ann_tabPage.Name = "ann_tabPage";
			this.ann_tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.ann_tabPage.Size = new System.Drawing.Size(269, 313);
			this.ann_tabPage.TabIndex = 12;
			this.ann_tabPage.Text = "ANN";
			this.ann_tabPage.UseVisualStyleBackColor = true;
			// 
			// standard_checkBox
			// 
			this.standard_checkBox.AutoSize = true;
			this.standard_checkBox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.standard_checkBox.Location = new System.Drawing.Point(10, 227);
			this.standard_checkBox.Name = "standard_checkBox";
			this.standard_checkBox.Size = new System.Drawing.Size(127, 17);
			this.standard_checkBox.TabIndex = 61;
			this.standard_checkBox.Text = "Deterministic Training";
			this.toolTip1.SetToolTip(this.standard_checkBox, resources.GetString("standard_checkBox.ToolTip"));
			this.standard_checkBox.UseVisualStyleBackColor = true;
			// 
			// ann_all_models_checkbox
			// 
			this.ann_all_models_checkbox.AutoSize = true;
			this.ann_all_models_checkbox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ann_all_models_checkbox.Location = new System.Drawing.Point(10, 261);
			this.ann_all_models_checkbox.Name = "ann_all_models_checkbox";
			this.ann_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.ann_all_models_checkbox.TabIndex = 58;
			this.ann_all_models_checkbox.Text = "Apply to All Objects";
			this.ann_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// ann_d55_label
			// 
			this.ann_d55_label.BackColor = System.Drawing.Color.Transparent;
			this.ann_d55_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ann_d55_label.Location = new System.Drawing.Point(5, 191);
			this.ann_d55_label.Name = "ann_d55_label";
			this.ann_d55_label.Size = new System.Drawing.Size(138, 26);
			this.ann_d55_label.TabIndex = 60;
			this.ann_d55_label.Text = "Parameter 5";
			this.ann_d55_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ann_mlabel
			// 
			this.ann_mlabel.AutoSize = true;
			this.ann_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ann_mlabel.Location = new System.Drawing.Point(5, 6);
			this.ann_mlabel.Name = "ann_mlabel";
			this.ann_mlabel.Size = new System.Drawing.Size(35, 13);
			this.ann_mlabel.TabIndex = 51;
			this.ann_mlabel.Text = "label1";
			// 
			// ann_d11_label
			// 
			this.ann_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ann_d11_label.Location = new System.Drawing.Point(5, 51);
			this.ann_d11_label.Name = "ann_d11_label";
			this.ann_d11_label.Size = new System.Drawing.Size(138, 26);
			this.ann_d11_label.TabIndex = 48;
			this.ann_d11_label.Text = "Parameter 1";
			this.ann_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ann_d551
			// 
			this.ann_d551.Location = new System.Drawing.Point(149, 191);
			this.ann_d551.Name = "ann_d551";
			this.ann_d551.Size = new System.Drawing.Size(53, 20);
			this.ann_d551.TabIndex = 55;
			// 
			// ann_d111
			// 
			this.ann_d111.Location = new System.Drawing.Point(149, 55);
			this.ann_d111.Name = "ann_d111";
			this.ann_d111.Size = new System.Drawing.Size(53, 20);
			this.ann_d111.TabIndex = 44;
			// 
			// ann_d22_label
			// 
			this.ann_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ann_d22_label.Location = new System.Drawing.Point(5, 86);
			this.ann_d22_label.Name = "ann_d22_label";
			this.ann_d22_label.Size = new System.Drawing.Size(138, 26);
			this.ann_d22_label.TabIndex = 53;
			this.ann_d22_label.Text = "Parameter 2";
			this.ann_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ann_d441
			// 
			this.ann_d441.Location = new System.Drawing.Point(149, 157);
			this.ann_d441.Name = "ann_d441";
			this.ann_d441.Size = new System.Drawing.Size(53, 20);
			this.ann_d441.TabIndex = 52;
			// 
			// ann_d221
			// 
			this.ann_d221.Location = new System.Drawing.Point(149, 89);
			this.ann_d221.Name = "ann_d221";
			this.ann_d221.Size = new System.Drawing.Size(53, 20);
			this.ann_d221.TabIndex = 46;
			// 
			// ann_d33_label
			// 
			this.ann_d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ann_d33_label.Location = new System.Drawing.Point(5, 121);
			this.ann_d33_label.Name = "ann_d33_label";
			this.ann_d33_label.Size = new System.Drawing.Size(138, 26);
			this.ann_d33_label.TabIndex = 57;
			this.ann_d33_label.Text = "Parameter 3";
			this.ann_d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ann_d44_label
			// 
			this.ann_d44_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ann_d44_label.Location = new System.Drawing.Point(5, 156);
			this.ann_d44_label.Name = "ann_d44_label";
			this.ann_d44_label.Size = new System.Drawing.Size(138, 26);
			this.ann_d44_label.TabIndex = 59;
			this.ann_d44_label.Text = "Parameter 4";
			this.ann_d44_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ann_d331
			// 
			this.ann_d331.Location = new System.Drawing.Point(149, 123);
			this.ann_d331.Name = "ann_d331";
			this.ann_d331.Size = new System.Drawing.Size(53, 20);
			this.ann_d331.TabIndex = 49;
			// 
			// stl_tabPage
			// 
			this.stl_tabPage.Controls.Add(this.lock_checkBox);
			this.stl_tabPage.Controls.Add(this.stl_all_models_checkbox);
			this.stl_tabPage.Controls.Add(this.label4);
			this.stl_tabPage.Controls.Add(this.label5);
			this.stl_tabPage.Controls.Add(this.stl_mlabel);
			this.stl_tabPage.Controls.Add(this.stl_d11_label);
			this.stl_tabPage.Controls.Add(this.stl_d111);
			this.stl_tabPage.Controls.Add(this.stl_d112);
			this.stl_tabPage.Controls.Add(this.stl_d22_label);
			this.stl_tabPage.Controls.Add(this.stl_d222);
			this.stl_tabPage.Controls.Add(this.stl_d331);
			this.stl_tabPage.Controls.Add(this.stl_d221);
			this.stl_tabPage.Controls.Add(this.stl_d332);
			this.stl_tabPage.Controls.Add(this.stl_d33_label);
			this.stl_tabPage.Location = new System.Drawing.Point(4, 112);
			this.stl_tabPage.Name = "stl_tabPage";
			this.stl_tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.stl_tabPage.Size = new System.Drawing.Size(269, 313);
			this.stl_tabPage.TabIndex = 13;
			this.stl_tabPage.Text = "Stop-Loss";
			this.stl_tabPage.UseVisualStyleBackColor = true;
			// 
			// lock_checkBox
			// 
			this.lock_checkBox.AutoSize = true;
			this.lock_checkBox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lock_checkBox.Location = new System.Drawing.Point(8, 212);
			this.lock_checkBox.Name = "lock_checkBox";
			this.lock_checkBox.Size = new System.Drawing.Size(144, 17);
			this.lock_checkBox.TabIndex = 69;
			this.lock_checkBox.Text = "Lock limits to same value";
			this.toolTip1.SetToolTip(this.lock_checkBox, resources.GetString("lock_checkBox.ToolTip"));
			this.lock_checkBox.UseVisualStyleBackColor = true;
			// 
			// stl_all_models_checkbox
			// 
			this.stl_all_models_checkbox.AutoSize = true;
			this.stl_all_models_checkbox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stl_all_models_checkbox.Location = new System.Drawing.Point(8, 248);
			this.stl_all_models_checkbox.Name = "stl_all_models_checkbox";
			this.stl_all_models_checkbox.Size = new System.Drawing.Size(117, 17);
			this.stl_all_models_checkbox.TabIndex = 62;
			this.stl_all_models_checkbox.Text = "Apply to All Objects";
			this.stl_all_models_checkbox.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label4.Location = new System.Drawing.Point(220, 89);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(27, 13);
			this.label4.TabIndex = 68;
			this.label4.Text = "Max";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label5.Location = new System.Drawing.Point(163, 89);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(24, 13);
			this.label5.TabIndex = 67;
			this.label5.Text = "Min";
			// 
			// stl_mlabel
			// 
			this.stl_mlabel.AutoSize = true;
			this.stl_mlabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.stl_mlabel.Location = new System.Drawing.Point(5, 5);
			this.stl_mlabel.Name = "stl_mlabel";
			this.stl_mlabel.Size = new System.Drawing.Size(29, 13);
			this.stl_mlabel.TabIndex = 64;
			this.stl_mlabel.Text = "label";
			// 
			// stl_d11_label
			// 
			this.stl_d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.stl_d11_label.Location = new System.Drawing.Point(5, 101);
			this.stl_d11_label.Name = "stl_d11_label";
			this.stl_d11_label.Size = new System.Drawing.Size(138, 26);
			this.stl_d11_label.TabIndex = 63;
			this.stl_d11_label.Text = "Parameter 1";
			this.stl_d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// stl_d111
			// 
			this.stl_d111.Location = new System.Drawing.Point(149, 103);
			this.stl_d111.Name = "stl_d111";
			this.stl_d111.Size = new System.Drawing.Size(53, 20);
			this.stl_d111.TabIndex = 56;
			// 
			// stl_d112
			// 
			this.stl_d112.Location = new System.Drawing.Point(208, 103);
			this.stl_d112.Name = "stl_d112";
			this.stl_d112.Size = new System.Drawing.Size(53, 20);
			this.stl_d112.TabIndex = 57;
			// 
			// stl_d22_label
			// 
			this.stl_d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.stl_d22_label.Location = new System.Drawing.Point(5, 137);
			this.stl_d22_label.Name = "stl_d22_label";
			this.stl_d22_label.Size = new System.Drawing.Size(138, 26);
			this.stl_d22_label.TabIndex = 65;
			this.stl_d22_label.Text = "Parameter 2";
			this.stl_d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// stl_d222
			// 
			this.stl_d222.Location = new System.Drawing.Point(208, 140);
			this.stl_d222.Name = "stl_d222";
			this.stl_d222.Size = new System.Drawing.Size(53, 20);
			this.stl_d222.TabIndex = 59;
			// 
			// stl_d331
			// 
			this.stl_d331.Location = new System.Drawing.Point(149, 177);
			this.stl_d331.Name = "stl_d331";
			this.stl_d331.Size = new System.Drawing.Size(53, 20);
			this.stl_d331.TabIndex = 60;
			// 
			// stl_d221
			// 
			this.stl_d221.Location = new System.Drawing.Point(149, 140);
			this.stl_d221.Name = "stl_d221";
			this.stl_d221.Size = new System.Drawing.Size(53, 20);
			this.stl_d221.TabIndex = 58;
			// 
			// stl_d332
			// 
			this.stl_d332.Location = new System.Drawing.Point(208, 177);
			this.stl_d332.Name = "stl_d332";
			this.stl_d332.Size = new System.Drawing.Size(53, 20);
			this.stl_d332.TabIndex = 61;
			// 
			// stl_d33_label
			// 
			this.stl_d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.stl_d33_label.Location = new System.Drawing.Point(5, 173);
			this.stl_d33_label.Name = "stl_d33_label";
			this.stl_d33_label.Size = new System.Drawing.Size(138, 26);
			this.stl_d33_label.TabIndex = 66;
			this.stl_d33_label.Text = "Parameter 3";
			this.stl_d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 900;
			this.toolTip1.AutoPopDelay = 12000;
			this.toolTip1.InitialDelay = 900;
			this.toolTip1.IsBalloon = true;
			this.toolTip1.ReshowDelay = 300;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.optim_options_model1_label);
			this.groupBox1.Controls.Add(this.model1_optim1_box);
			this.groupBox1.Controls.Add(this.model5_optim5_box);
			this.groupBox1.Controls.Add(this.model1_optim2_box);
			this.groupBox1.Controls.Add(this.model1_optim5_box);
			this.groupBox1.Controls.Add(this.model1_optim3_box);
			this.groupBox1.Controls.Add(this.model3_optim5_box);
			this.groupBox1.Controls.Add(this.model1_optim4_box);
			this.groupBox1.Controls.Add(this.model4_optim5_box);
			this.groupBox1.Controls.Add(this.model3_optim1_box);
			this.groupBox1.Controls.Add(this.combination_optim1_box);
			this.groupBox1.Controls.Add(this.model3_optim2_box);
			this.groupBox1.Controls.Add(this.optim_options_combination2_label);
			this.groupBox1.Controls.Add(this.model2_optim1_box);
			this.groupBox1.Controls.Add(this.optim_options_5_label);
			this.groupBox1.Controls.Add(this.model2_optim2_box);
			this.groupBox1.Controls.Add(this.optim_options_3_label);
			this.groupBox1.Controls.Add(this.model2_optim3_box);
			this.groupBox1.Controls.Add(this.optim_options_4_label);
			this.groupBox1.Controls.Add(this.model2_optim4_box);
			this.groupBox1.Controls.Add(this.optim_options_2_label);
			this.groupBox1.Controls.Add(this.model5_optim1_box);
			this.groupBox1.Controls.Add(this.optim_options_1_label);
			this.groupBox1.Controls.Add(this.model5_optim2_box);
			this.groupBox1.Controls.Add(this.model5_optim3_box);
			this.groupBox1.Controls.Add(this.parameter_label);
			this.groupBox1.Controls.Add(this.model5_optim4_box);
			this.groupBox1.Controls.Add(this.model4_optim1_box);
			this.groupBox1.Controls.Add(this.optim_options_combination_label);
			this.groupBox1.Controls.Add(this.model4_optim2_box);
			this.groupBox1.Controls.Add(this.optim_options_model2_label);
			this.groupBox1.Controls.Add(this.model4_optim3_box);
			this.groupBox1.Controls.Add(this.optim_options_model3_label);
			this.groupBox1.Controls.Add(this.model4_optim4_box);
			this.groupBox1.Controls.Add(this.optim_options_model4_label);
			this.groupBox1.Controls.Add(this.model2_optim5_box);
			this.groupBox1.Controls.Add(this.optim_options_model5_label);
			this.groupBox1.Controls.Add(this.model3_optim3_box);
			this.groupBox1.Controls.Add(this.model3_optim4_box);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(19, 11);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(295, 190);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Parameter Accuracy";
			this.toolTip1.SetToolTip(this.groupBox1, "Parameter accuracy settings.\r\nLarger values may produce better results,\r\nbut increases optimization time");
			// 
			// optim_options
			// 
			this.AcceptButton = this.optim_options_panel_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.optim_options_panel_cancel;
			this.ClientSize = new System.Drawing.Size(608, 428);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.options_tabControl);
			this.Controls.Add(this.optim_options_panel_ok);
			this.Controls.Add(this.optim_options_panel_cancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(616, 462);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(616, 462);
			this.Name = "optim_options";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Model Settings";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.optim_options_FormClosing);
			this.options_tabControl.ResumeLayout(false);
			this.st1_tabPage.ResumeLayout(false);
			this.st1_tabPage.PerformLayout();
			this.st1b_tabPage.ResumeLayout(false);
			this.st1b_tabPage.PerformLayout();
			this.st2_tabPage.ResumeLayout(false);
			this.st2_tabPage.PerformLayout();
			this.msk_tabPage.ResumeLayout(false);
			this.msk_tabPage.PerformLayout();
			this.mom_tabPage.ResumeLayout(false);
			this.mom_tabPage.PerformLayout();
			this.rs1_tabPage.ResumeLayout(false);
			this.rs1_tabPage.PerformLayout();
			this.rs2_tabPage.ResumeLayout(false);
			this.rs2_tabPage.PerformLayout();
			this.rg1_tabPage.ResumeLayout(false);
			this.rg1_tabPage.PerformLayout();
			this.rg2_tabPage.ResumeLayout(false);
			this.rg2_tabPage.PerformLayout();
			this.par_tabPage.ResumeLayout(false);
			this.par_tabPage.PerformLayout();
			this.ms2_tabPage.ResumeLayout(false);
			this.ms2_tabPage.PerformLayout();
			this.mo2_tabPage.ResumeLayout(false);
			this.mo2_tabPage.PerformLayout();
			this.combination_tabPage.ResumeLayout(false);
			this.combination_tabPage.PerformLayout();
			this.str_tabPage.ResumeLayout(false);
			this.str_tabPage.PerformLayout();
			this.ann_tabPage.ResumeLayout(false);
			this.ann_tabPage.PerformLayout();
			this.stl_tabPage.ResumeLayout(false);
			this.stl_tabPage.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
