namespace Optimizer
{
    public partial class optim_options : System.Windows.Forms.Form
    {
        public void Display(int[] models, int model_0)
        {
            if (Module1.array_contains(models, 1))
            {
                st1_d111.Text = Module1.st1_model.d11_int[Module1.M - 1][0].ToString();
                st1_d112.Text = Module1.st1_model.d11_int[Module1.M - 1][1].ToString();
                st1_d221.Text = Module1.st1_model.d22_int[Module1.M - 1][0].ToString();
                st1_d222.Text = Module1.st1_model.d22_int[Module1.M - 1][1].ToString();
                st1_d331.Text = Module1.st1_model.d33_int[Module1.M - 1][0].ToString();
                st1_d332.Text = Module1.st1_model.d33_int[Module1.M - 1][1].ToString();
                st1_d441.Text = Module1.st1_model.d44_int[Module1.M - 1][0].ToString();
                st1_d442.Text = Module1.st1_model.d44_int[Module1.M - 1][1].ToString();
            }
            if (Module1.array_contains(models, 2))
            {
                st1b_d111.Text = Module1.st1b_model.d11_int[Module1.M - 1][0].ToString();
                st1b_d112.Text = Module1.st1b_model.d11_int[Module1.M - 1][1].ToString();
                st1b_d221.Text = Module1.st1b_model.d22_int[Module1.M - 1][0].ToString();
                st1b_d222.Text = Module1.st1b_model.d22_int[Module1.M - 1][1].ToString();
                st1b_d331.Text = Module1.st1b_model.d33_int[Module1.M - 1][0].ToString();
                st1b_d332.Text = Module1.st1b_model.d33_int[Module1.M - 1][1].ToString();
                st1b_d441.Text = Module1.st1b_model.d44_int[Module1.M - 1][0].ToString();
                st1b_d442.Text = Module1.st1b_model.d44_int[Module1.M - 1][1].ToString();
            }
            if (Module1.array_contains(models, 3))
            {
                st2_d111.Text = Module1.st2_model.d11_int[Module1.M - 1][0].ToString();
                st2_d112.Text = Module1.st2_model.d11_int[Module1.M - 1][1].ToString();
                st2_d221.Text = Module1.st2_model.d22_int[Module1.M - 1][0].ToString();
                st2_d222.Text = Module1.st2_model.d22_int[Module1.M - 1][1].ToString();
                st2_d331.Text = Module1.st2_model.d33_int[Module1.M - 1][0].ToString();
                st2_d332.Text = Module1.st2_model.d33_int[Module1.M - 1][1].ToString();
                st2_d441.Text = Module1.st2_model.d44_int[Module1.M - 1][0].ToString();
                st2_d442.Text = Module1.st2_model.d44_int[Module1.M - 1][1].ToString();
                st2_d551.Text = Module1.st2_model.d55_int[Module1.M - 1][0].ToString();
                st2_d552.Text = Module1.st2_model.d55_int[Module1.M - 1][1].ToString();
            }
            if (Module1.array_contains(models, 4))
            {
                msk_d111.Text = Module1.msk_model.d11_int[Module1.M - 1][0].ToString();
                msk_d112.Text = Module1.msk_model.d11_int[Module1.M - 1][1].ToString();
                msk_d221.Text = Module1.msk_model.d22_int[Module1.M - 1][0].ToString();
                msk_d222.Text = Module1.msk_model.d22_int[Module1.M - 1][1].ToString();
            }
            if (Module1.array_contains(models, 5))
            {
                mom_d111.Text = Module1.mom_model.d11_int[Module1.M - 1][0].ToString();
                mom_d112.Text = Module1.mom_model.d11_int[Module1.M - 1][1].ToString();
                mom_d221.Text = Module1.mom_model.d22_int[Module1.M - 1][0].ToString();
                mom_d222.Text = Module1.mom_model.d22_int[Module1.M - 1][1].ToString();
            }
            if (Module1.array_contains(models, 6))
            {
                rs1_d111.Text = Module1.rs1_model.d11_int[Module1.M - 1][0].ToString();
                rs1_d112.Text = Module1.rs1_model.d11_int[Module1.M - 1][1].ToString();
                rs1_d221.Text = Module1.rs1_model.d22_int[Module1.M - 1][0].ToString();
                rs1_d222.Text = Module1.rs1_model.d22_int[Module1.M - 1][1].ToString();
                rs1_d331.Text = Module1.rs1_model.d33_int[Module1.M - 1][0].ToString();
                rs1_d332.Text = Module1.rs1_model.d33_int[Module1.M - 1][1].ToString();
                rs1_d441.Text = Module1.rs1_model.d44_int[Module1.M - 1][0].ToString();
                rs1_d442.Text = Module1.rs1_model.d44_int[Module1.M - 1][1].ToString();
            }
            if (Module1.array_contains(models, 7))
            {
                rs2_d111.Text = Module1.rs2_model.d11_int[Module1.M - 1][0].ToString();
                rs2_d112.Text = Module1.rs2_model.d11_int[Module1.M - 1][1].ToString();
                rs2_d221.Text = Module1.rs2_model.d22_int[Module1.M - 1][0].ToString();
                rs2_d222.Text = Module1.rs2_model.d22_int[Module1.M - 1][1].ToString();
                rs2_d331.Text = Module1.rs2_model.d33_int[Module1.M - 1][0].ToString();
                rs2_d332.Text = Module1.rs2_model.d33_int[Module1.M - 1][1].ToString();
                rs2_d441.Text = Module1.rs2_model.d44_int[Module1.M - 1][0].ToString();
                rs2_d442.Text = Module1.rs2_model.d44_int[Module1.M - 1][1].ToString();
            }
            if (Module1.array_contains(models, 8))
            {
                rg1_d111.Text = Module1.rg1_model.d11_int[Module1.M - 1][0].ToString();
                rg1_d112.Text = Module1.rg1_model.d11_int[Module1.M - 1][1].ToString();
                rg1_d221.Text = Module1.rg1_model.d22_int[Module1.M - 1][0].ToString();
                rg1_d222.Text = Module1.rg1_model.d22_int[Module1.M - 1][1].ToString();
                rg1_d331.Text = Module1.rg1_model.d33_int[Module1.M - 1][0].ToString();
                rg1_d332.Text = Module1.rg1_model.d33_int[Module1.M - 1][1].ToString();
                rg1_d441.Text = Module1.rg1_model.d44_int[Module1.M - 1][0].ToString();
                rg1_d442.Text = Module1.rg1_model.d44_int[Module1.M - 1][1].ToString();
            }
            if (Module1.array_contains(models, 9))
            {
                rg2_d111.Text = Module1.rg2_model.d11_int[Module1.M - 1][0].ToString();
                rg2_d112.Text = Module1.rg2_model.d11_int[Module1.M - 1][1].ToString();
                rg2_d221.Text = Module1.rg2_model.d22_int[Module1.M - 1][0].ToString();
                rg2_d222.Text = Module1.rg2_model.d22_int[Module1.M - 1][1].ToString();
                rg2_d331.Text = Module1.rg2_model.d33_int[Module1.M - 1][0].ToString();
                rg2_d332.Text = Module1.rg2_model.d33_int[Module1.M - 1][1].ToString();
                rg2_d441.Text = Module1.rg2_model.d44_int[Module1.M - 1][0].ToString();
                rg2_d442.Text = Module1.rg2_model.d44_int[Module1.M - 1][1].ToString();
            }
            if (Module1.array_contains(models, 10))
            {
                par_d111.Text = Module1.par_model.d11_int[Module1.M - 1][0].ToString();
                par_d112.Text = Module1.par_model.d11_int[Module1.M - 1][1].ToString();
                par_d221.Text = Module1.par_model.d22_int[Module1.M - 1][0].ToString();
                par_d222.Text = Module1.par_model.d22_int[Module1.M - 1][1].ToString();
                par_d331.Text = Module1.par_model.d33_int[Module1.M - 1][0].ToString();
                par_d332.Text = Module1.par_model.d33_int[Module1.M - 1][1].ToString();
                par_d441.Text = Module1.par_model.d44_int[Module1.M - 1][0].ToString();
                par_d442.Text = Module1.par_model.d44_int[Module1.M - 1][1].ToString();
            }
            if (Module1.array_contains(models, 11))
            {
                ms2_d111.Text = Module1.ms2_model.d11_int[Module1.M - 1][0].ToString();
                ms2_d112.Text = Module1.ms2_model.d11_int[Module1.M - 1][1].ToString();
                ms2_d221.Text = Module1.ms2_model.d22_int[Module1.M - 1][0].ToString();
                ms2_d222.Text = Module1.ms2_model.d22_int[Module1.M - 1][1].ToString();
                ms2_d331.Text = Module1.ms2_model.d33_int[Module1.M - 1][0].ToString();
                ms2_d332.Text = Module1.ms2_model.d33_int[Module1.M - 1][1].ToString();
            }
            if (Module1.array_contains(models, 12))
            {
                mo2_d111.Text = Module1.mo2_model.d11_int[Module1.M - 1][0].ToString();
                mo2_d112.Text = Module1.mo2_model.d11_int[Module1.M - 1][1].ToString();
                mo2_d221.Text = Module1.mo2_model.d22_int[Module1.M - 1][0].ToString();
                mo2_d222.Text = Module1.mo2_model.d22_int[Module1.M - 1][1].ToString();
                mo2_d331.Text = Module1.mo2_model.d33_int[Module1.M - 1][0].ToString();
                mo2_d332.Text = Module1.mo2_model.d33_int[Module1.M - 1][1].ToString();
            }
            if (Module1.array_contains(models, 13))
            {
                str_d111.Text = Module1.str_model.d11_int[Module1.M - 1][0].ToString();
                str_d112.Text = Module1.str_model.d11_int[Module1.M - 1][1].ToString();
                str_d221.Text = Module1.str_model.d22_int[Module1.M - 1][0].ToString();
                str_d222.Text = Module1.str_model.d22_int[Module1.M - 1][1].ToString();
                str_d331.Text = Module1.str_model.d33_int[Module1.M - 1][0].ToString();
                str_d332.Text = Module1.str_model.d33_int[Module1.M - 1][1].ToString();
                str_d441.Text = Module1.str_model.d44_int[Module1.M - 1][0].ToString();
                str_d442.Text = Module1.str_model.d44_int[Module1.M - 1][1].ToString();
                str_d551.Text = Module1.str_model.d55_int[Module1.M - 1][0].ToString();
                str_d552.Text = Module1.str_model.d55_int[Module1.M - 1][1].ToString();
            }
            if (Module1.array_contains(models, 14))
            {
                stl_d111.Text = Module1.stl_model.d11_int[Module1.M - 1][0].ToString();
                stl_d112.Text = Module1.stl_model.d11_int[Module1.M - 1][1].ToString();
                stl_d221.Text = Module1.stl_model.d22_int[Module1.M - 1][0].ToString();
                stl_d222.Text = Module1.stl_model.d22_int[Module1.M - 1][1].ToString();
                stl_d331.Text = Module1.stl_model.d33_int[Module1.M - 1][0].ToString();
                stl_d332.Text = Module1.stl_model.d33_int[Module1.M - 1][1].ToString();
                lock_checkBox.Checked = Module1.stl_model.lock_limit;
            }
            if (model_0 == 0)
            {
                ann_d111.Text = Module1.ann_model.get_dmax(Module1.M - 1, 0).ToString();
                ann_d221.Text = Module1.ann_model.get_dmax(Module1.M - 1, 1).ToString();
                ann_d331.Text = Module1.ann_model.get_dmax(Module1.M - 1, 2).ToString();
                ann_d441.Text = Module1.ann_model.get_dmax(Module1.M - 1, 3).ToString();
                ann_d551.Text = Module1.ann_model.get_dmax(Module1.M - 1, 4).ToString();
                standard_checkBox.Checked = Module1.ann_model.standard_param;
            }
            else
            {
                combination_d111.Text = Module1.comb_model.d11_int[Module1.M - 1][0].ToString();
                combination_d112.Text = Module1.comb_model.d11_int[Module1.M - 1][1].ToString();
                combination_d221.Text = Module1.comb_model.d22_int[Module1.M - 1][0].ToString();
                combination_d222.Text = Module1.comb_model.d22_int[Module1.M - 1][1].ToString();
                combination_d331.Text = Module1.comb_model.d33_int[Module1.M - 1][0].ToString();
                combination_d332.Text = Module1.comb_model.d33_int[Module1.M - 1][1].ToString();
                combination_d441.Text = Module1.comb_model.d44_int[Module1.M - 1][0].ToString();
                combination_d442.Text = Module1.comb_model.d44_int[Module1.M - 1][1].ToString();
                combination_d551.Text = Module1.comb_model.d55_int[Module1.M - 1][0].ToString();
                combination_d552.Text = Module1.comb_model.d55_int[Module1.M - 1][1].ToString();
            }
            model1_optim1_box.Visible = true;
            model1_optim2_box.Visible = true;
            model1_optim3_box.Visible = true;
            model1_optim4_box.Visible = true;
            model1_optim5_box.Visible = true;
            switch (models[0] - 1)
            {
                case 0:
                    optim_options_model1_label.Text = Module1.st1_model.name_short + ":";
                    model1_optim1_box.Text = Module1.st1_optim_param[0].ToString();
                    model1_optim2_box.Text = Module1.st1_optim_param[1].ToString();
                    model1_optim3_box.Text = Module1.st1_optim_param[2].ToString();
                    model1_optim4_box.Text = Module1.st1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model1_optim1_box, Module1.st1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model1_optim2_box, Module1.st1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model1_optim3_box, Module1.st1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model1_optim4_box, Module1.st1_model.parameters[3]);
                    model1_optim5_box.Visible = false;
                    break;
                case 1:
                    optim_options_model1_label.Text = Module1.st1b_model.name_short + ":";
                    model1_optim1_box.Text = Module1.st1b_optim_param[0].ToString();
                    model1_optim2_box.Text = Module1.st1b_optim_param[1].ToString();
                    model1_optim3_box.Text = Module1.st1b_optim_param[2].ToString();
                    model1_optim4_box.Text = Module1.st1b_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model1_optim1_box, Module1.st1b_model.parameters[0]);
                    toolTip1.SetToolTip(this.model1_optim2_box, Module1.st1b_model.parameters[1]);
                    toolTip1.SetToolTip(this.model1_optim3_box, Module1.st1b_model.parameters[2]);
                    toolTip1.SetToolTip(this.model1_optim4_box, Module1.st1b_model.parameters[3]);
                    model1_optim5_box.Visible = false;
                    break;
                case 2:
                    optim_options_model1_label.Text = Module1.st2_model.name_short + ":";
                    model1_optim1_box.Text = Module1.st2_optim_param[0].ToString();
                    model1_optim2_box.Text = Module1.st2_optim_param[1].ToString();
                    model1_optim3_box.Text = Module1.st2_optim_param[2].ToString();
                    model1_optim4_box.Text = Module1.st2_optim_param[3].ToString();
                    model1_optim5_box.Text = Module1.st2_optim_param[4].ToString();
                    toolTip1.SetToolTip(model1_optim1_box, Module1.st2_model.parameters[0]);
                    toolTip1.SetToolTip(model1_optim2_box, Module1.st2_model.parameters[1]);
                    toolTip1.SetToolTip(model1_optim3_box, Module1.st2_model.parameters[2]);
                    toolTip1.SetToolTip(model1_optim4_box, Module1.st2_model.parameters[3]);
                    toolTip1.SetToolTip(model1_optim5_box, Module1.st2_model.parameters[4]);
                    break;
                case 3:
                    optim_options_model1_label.Text = Module1.msk_model.name_short + ":";
                    model1_optim1_box.Text = Module1.msk_optim_param[0].ToString();
                    model1_optim2_box.Text = Module1.msk_optim_param[1].ToString();
                    toolTip1.SetToolTip(this.model1_optim1_box, Module1.msk_model.parameters[0]);
                    toolTip1.SetToolTip(this.model1_optim2_box, Module1.msk_model.parameters[1]);
                    model1_optim3_box.Visible = false;
                    model1_optim4_box.Visible = false;
                    model1_optim5_box.Visible = false;
                    break;
                case 4:
                    optim_options_model1_label.Text = Module1.mom_model.name_short + ":";
                    model1_optim1_box.Text = Module1.mom_optim_param[0].ToString();
                    model1_optim2_box.Text = Module1.mom_optim_param[1].ToString();
                    toolTip1.SetToolTip(model1_optim1_box, Module1.mom_model.parameters[0]);
                    toolTip1.SetToolTip(model1_optim2_box, Module1.mom_model.parameters[1]);
                    model1_optim3_box.Visible = false;
                    model1_optim4_box.Visible = false;
                    model1_optim5_box.Visible = false;
                    break;
                case 5:
                    optim_options_model1_label.Text = Module1.rs1_model.name_short + ":";
                    model1_optim1_box.Text = Module1.rs1_optim_param[0].ToString();
                    model1_optim2_box.Text = Module1.rs1_optim_param[1].ToString();
                    model1_optim3_box.Text = Module1.rs1_optim_param[2].ToString();
                    model1_optim4_box.Text = Module1.rs1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model1_optim1_box, Module1.rs1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model1_optim2_box, Module1.rs1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model1_optim3_box, Module1.rs1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model1_optim4_box, Module1.rs1_model.parameters[3]);
                    model1_optim5_box.Visible = false;
                    break;
                case 6:
                    optim_options_model1_label.Text = Module1.rs2_model.name_short + ":";
                    model1_optim1_box.Text = Module1.rs2_optim_param[0].ToString();
                    model1_optim2_box.Text = Module1.rs2_optim_param[1].ToString();
                    model1_optim3_box.Text = Module1.rs2_optim_param[2].ToString();
                    model1_optim4_box.Text = Module1.rs2_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model1_optim1_box, Module1.rs2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model1_optim2_box, Module1.rs2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model1_optim3_box, Module1.rs2_model.parameters[2]);
                    toolTip1.SetToolTip(this.model1_optim4_box, Module1.rs2_model.parameters[3]);
                    model1_optim5_box.Visible = false;
                    break;
                case 7:
                    optim_options_model1_label.Text = Module1.rg1_model.name_short + ":";
                    model1_optim1_box.Text = Module1.rg1_optim_param[0].ToString();
                    model1_optim2_box.Text = Module1.rg1_optim_param[1].ToString();
                    model1_optim3_box.Text = Module1.rg1_optim_param[2].ToString();
                    model1_optim4_box.Text = Module1.rg1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model1_optim1_box, Module1.rg1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model1_optim2_box, Module1.rg1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model1_optim3_box, Module1.rg1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model1_optim4_box, Module1.rg1_model.parameters[3]);
                    model1_optim5_box.Visible = false;
                    break;
                case 8:
                    optim_options_model1_label.Text = Module1.rg2_model.name_short + ":";
                    model1_optim1_box.Text = Module1.rg2_optim_param[0].ToString();
                    model1_optim2_box.Text = Module1.rg2_optim_param[1].ToString();
                    model1_optim3_box.Text = Module1.rg2_optim_param[2].ToString();
                    model1_optim4_box.Text = Module1.rg2_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model1_optim1_box, Module1.rg2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model1_optim2_box, Module1.rg2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model1_optim3_box, Module1.rg2_model.parameters[2]);
                    toolTip1.SetToolTip(this.model1_optim4_box, Module1.rg2_model.parameters[3]);
                    model1_optim5_box.Visible = false;
                    break;
                case 9:
                    optim_options_model1_label.Text = Module1.par_model.name_short + ":";
                    model1_optim1_box.Text = Module1.par_optim_param[0].ToString();
                    model1_optim2_box.Text = Module1.par_optim_param[1].ToString();
                    model1_optim3_box.Text = Module1.par_optim_param[2].ToString();
                    model1_optim4_box.Text = Module1.par_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model1_optim1_box, Module1.par_model.parameters[0]);
                    toolTip1.SetToolTip(this.model1_optim2_box, Module1.par_model.parameters[1]);
                    toolTip1.SetToolTip(this.model1_optim3_box, Module1.par_model.parameters[2]);
                    toolTip1.SetToolTip(this.model1_optim4_box, Module1.par_model.parameters[3]);
                    model1_optim5_box.Visible = false;
                    break;
                case 10:
                    optim_options_model1_label.Text = Module1.ms2_model.name_short + ":";
                    model1_optim1_box.Text = Module1.ms2_optim_param[0].ToString();
                    model1_optim2_box.Text = Module1.ms2_optim_param[1].ToString();
                    model1_optim3_box.Text = Module1.ms2_optim_param[2].ToString();
                    toolTip1.SetToolTip(model1_optim1_box, Module1.ms2_model.parameters[0]);
                    toolTip1.SetToolTip(model1_optim2_box, Module1.ms2_model.parameters[1]);
                    toolTip1.SetToolTip(model1_optim3_box, Module1.ms2_model.parameters[2]);
                    model1_optim4_box.Visible = false;
                    model1_optim5_box.Visible = false;
                    break;
                case 11:
                    optim_options_model1_label.Text = Module1.mo2_model.name_short + ":";
                    model1_optim1_box.Text = Module1.mo2_optim_param[0].ToString();
                    model1_optim2_box.Text = Module1.mo2_optim_param[1].ToString();
                    model1_optim3_box.Text = Module1.mo2_optim_param[2].ToString();
                    toolTip1.SetToolTip(this.model1_optim1_box, Module1.mo2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model1_optim2_box, Module1.mo2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model1_optim3_box, Module1.mo2_model.parameters[2]);
                    model1_optim4_box.Visible = false;
                    model1_optim5_box.Visible = false;
                    break;
                case 12:
                    optim_options_model1_label.Text = Module1.str_model.name_short + ":";
                    model1_optim1_box.Text = Module1.str_optim_param[0].ToString();
                    model1_optim2_box.Text = Module1.str_optim_param[1].ToString();
                    model1_optim3_box.Text = Module1.str_optim_param[2].ToString();
                    model1_optim4_box.Text = Module1.str_optim_param[3].ToString();
                    model1_optim5_box.Text = Module1.str_optim_param[4].ToString();
                    toolTip1.SetToolTip(this.model1_optim1_box, Module1.str_model.parameters[0]);
                    toolTip1.SetToolTip(this.model1_optim2_box, Module1.str_model.parameters[1]);
                    toolTip1.SetToolTip(this.model1_optim3_box, Module1.str_model.parameters[2]);
                    toolTip1.SetToolTip(this.model1_optim4_box, Module1.str_model.parameters[3]);
                    toolTip1.SetToolTip(this.model1_optim5_box, Module1.str_model.parameters[4]);
                    break;
                case 13:
                    optim_options_model1_label.Text = Module1.stl_model.name_short + ":";
                    model1_optim1_box.Text = Module1.stl_optim_param[0].ToString();
                    model1_optim2_box.Text = Module1.stl_optim_param[1].ToString();
                    model1_optim3_box.Text = Module1.stl_optim_param[2].ToString();
                    toolTip1.SetToolTip(this.model1_optim1_box, Module1.stl_model.parameters[0]);
                    toolTip1.SetToolTip(this.model1_optim2_box, Module1.stl_model.parameters[1]);
                    toolTip1.SetToolTip(this.model1_optim3_box, Module1.stl_model.parameters[2]);
                    model1_optim4_box.Visible = false;
                    model1_optim5_box.Visible = false;
                    break;
            }
            model2_optim1_box.Visible = true;
            model2_optim2_box.Visible = true;
            model2_optim3_box.Visible = true;
            model2_optim4_box.Visible = true;
            model2_optim5_box.Visible = true;
            switch (models[1] - 1)
            {
                case 0:
                    optim_options_model2_label.Text = Module1.st1_model.name_short + ":";
                    model2_optim1_box.Text = Module1.st1_optim_param[0].ToString();
                    model2_optim2_box.Text = Module1.st1_optim_param[1].ToString();
                    model2_optim3_box.Text = Module1.st1_optim_param[2].ToString();
                    model2_optim4_box.Text = Module1.st1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model2_optim1_box, Module1.st1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model2_optim2_box, Module1.st1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model2_optim3_box, Module1.st1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model2_optim4_box, Module1.st1_model.parameters[3]);
                    model2_optim5_box.Visible = false;
                    break;
                case 1:
                    optim_options_model2_label.Text = Module1.st1b_model.name_short + ":";
                    model2_optim1_box.Text = Module1.st1b_optim_param[0].ToString();
                    model2_optim2_box.Text = Module1.st1b_optim_param[1].ToString();
                    model2_optim3_box.Text = Module1.st1b_optim_param[2].ToString();
                    model2_optim4_box.Text = Module1.st1b_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model2_optim1_box, Module1.st1b_model.parameters[0]);
                    toolTip1.SetToolTip(this.model2_optim2_box, Module1.st1b_model.parameters[1]);
                    toolTip1.SetToolTip(this.model2_optim3_box, Module1.st1b_model.parameters[2]);
                    toolTip1.SetToolTip(this.model2_optim4_box, Module1.st1b_model.parameters[3]);
                    model2_optim5_box.Visible = false;
                    break;
                case 2:
                    optim_options_model2_label.Text = Module1.st2_model.name_short + ":";
                    model2_optim1_box.Text = Module1.st2_optim_param[0].ToString();
                    model2_optim2_box.Text = Module1.st2_optim_param[1].ToString();
                    model2_optim3_box.Text = Module1.st2_optim_param[2].ToString();
                    model2_optim4_box.Text = Module1.st2_optim_param[3].ToString();
                    model2_optim5_box.Text = Module1.st2_optim_param[4].ToString();
                    toolTip1.SetToolTip(model2_optim1_box, Module1.st2_model.parameters[0]);
                    toolTip1.SetToolTip(model2_optim2_box, Module1.st2_model.parameters[1]);
                    toolTip1.SetToolTip(model2_optim3_box, Module1.st2_model.parameters[2]);
                    toolTip1.SetToolTip(model2_optim4_box, Module1.st2_model.parameters[3]);
                    toolTip1.SetToolTip(model2_optim5_box, Module1.st2_model.parameters[4]);
                    break;
                case 3:
                    optim_options_model2_label.Text = Module1.msk_model.name_short + ":";
                    model2_optim1_box.Text = Module1.msk_optim_param[0].ToString();
                    model2_optim2_box.Text = Module1.msk_optim_param[1].ToString();
                    toolTip1.SetToolTip(this.model2_optim1_box, Module1.msk_model.parameters[0]);
                    toolTip1.SetToolTip(this.model2_optim2_box, Module1.msk_model.parameters[1]);
                    model2_optim3_box.Visible = false;
                    model2_optim4_box.Visible = false;
                    model2_optim5_box.Visible = false;
                    break;
                case 4:
                    optim_options_model2_label.Text = Module1.mom_model.name_short + ":";
                    model2_optim1_box.Text = Module1.mom_optim_param[0].ToString();
                    model2_optim2_box.Text = Module1.mom_optim_param[1].ToString();
                    toolTip1.SetToolTip(model2_optim1_box, Module1.mom_model.parameters[0]);
                    toolTip1.SetToolTip(model2_optim2_box, Module1.mom_model.parameters[1]);
                    model2_optim3_box.Visible = false;
                    model2_optim4_box.Visible = false;
                    model2_optim5_box.Visible = false;
                    break;
                case 5:
                    optim_options_model2_label.Text = Module1.rs1_model.name_short + ":";
                    model2_optim1_box.Text = Module1.rs1_optim_param[0].ToString();
                    model2_optim2_box.Text = Module1.rs1_optim_param[1].ToString();
                    model2_optim3_box.Text = Module1.rs1_optim_param[2].ToString();
                    model2_optim4_box.Text = Module1.rs1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model2_optim1_box, Module1.rs1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model2_optim2_box, Module1.rs1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model2_optim3_box, Module1.rs1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model2_optim4_box, Module1.rs1_model.parameters[3]);
                    model2_optim5_box.Visible = false;
                    break;
                case 6:
                    optim_options_model2_label.Text = Module1.rs2_model.name_short + ":";
                    model2_optim1_box.Text = Module1.rs2_optim_param[0].ToString();
                    model2_optim2_box.Text = Module1.rs2_optim_param[1].ToString();
                    model2_optim3_box.Text = Module1.rs2_optim_param[2].ToString();
                    model2_optim4_box.Text = Module1.rs2_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model2_optim1_box, Module1.rs2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model2_optim2_box, Module1.rs2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model2_optim3_box, Module1.rs2_model.parameters[2]);
                    toolTip1.SetToolTip(this.model2_optim4_box, Module1.rs2_model.parameters[3]);
                    model2_optim5_box.Visible = false;
                    break;
                case 7:
                    optim_options_model2_label.Text = Module1.rg1_model.name_short + ":";
                    model2_optim1_box.Text = Module1.rg1_optim_param[0].ToString();
                    model2_optim2_box.Text = Module1.rg1_optim_param[1].ToString();
                    model2_optim3_box.Text = Module1.rg1_optim_param[2].ToString();
                    model2_optim4_box.Text = Module1.rg1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model2_optim1_box, Module1.rg1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model2_optim2_box, Module1.rg1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model2_optim3_box, Module1.rg1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model2_optim4_box, Module1.rg1_model.parameters[3]);
                    model2_optim5_box.Visible = false;
                    break;
                case 8:
                    optim_options_model2_label.Text = Module1.rg2_model.name_short + ":";
                    model2_optim1_box.Text = Module1.rg2_optim_param[0].ToString();
                    model2_optim2_box.Text = Module1.rg2_optim_param[1].ToString();
                    model2_optim3_box.Text = Module1.rg2_optim_param[2].ToString();
                    model2_optim4_box.Text = Module1.rg2_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model2_optim1_box, Module1.rg2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model2_optim2_box, Module1.rg2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model2_optim3_box, Module1.rg2_model.parameters[2]);
                    toolTip1.SetToolTip(this.model2_optim4_box, Module1.rg2_model.parameters[3]);
                    model2_optim5_box.Visible = false;
                    break;
                case 9:
                    optim_options_model2_label.Text = Module1.par_model.name_short + ":";
                    model2_optim1_box.Text = Module1.par_optim_param[0].ToString();
                    model2_optim2_box.Text = Module1.par_optim_param[1].ToString();
                    model2_optim3_box.Text = Module1.par_optim_param[2].ToString();
                    model2_optim4_box.Text = Module1.par_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model2_optim1_box, Module1.par_model.parameters[0]);
                    toolTip1.SetToolTip(this.model2_optim2_box, Module1.par_model.parameters[1]);
                    toolTip1.SetToolTip(this.model2_optim3_box, Module1.par_model.parameters[2]);
                    toolTip1.SetToolTip(this.model2_optim4_box, Module1.par_model.parameters[3]);
                    model2_optim5_box.Visible = false;
                    break;
                case 10:
                    optim_options_model2_label.Text = Module1.ms2_model.name_short + ":";
                    model2_optim1_box.Text = Module1.ms2_optim_param[0].ToString();
                    model2_optim2_box.Text = Module1.ms2_optim_param[1].ToString();
                    model2_optim3_box.Text = Module1.ms2_optim_param[2].ToString();
                    toolTip1.SetToolTip(this.model2_optim1_box, Module1.ms2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model2_optim2_box, Module1.ms2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model2_optim3_box, Module1.ms2_model.parameters[2]);
                    model2_optim4_box.Visible = false;
                    model2_optim5_box.Visible = false;
                    break;
                case 11:
                    optim_options_model2_label.Text = Module1.mo2_model.name_short + ":";
                    model2_optim1_box.Text = Module1.mo2_optim_param[0].ToString();
                    model2_optim2_box.Text = Module1.mo2_optim_param[1].ToString();
                    model2_optim3_box.Text = Module1.mo2_optim_param[2].ToString();
                    toolTip1.SetToolTip(this.model2_optim1_box, Module1.mo2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model2_optim2_box, Module1.mo2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model2_optim3_box, Module1.mo2_model.parameters[2]);
                    model2_optim4_box.Visible = false;
                    model2_optim5_box.Visible = false;
                    break;
                case 12:
                    optim_options_model2_label.Text = Module1.str_model.name_short + ":";
                    model2_optim1_box.Text = Module1.str_optim_param[0].ToString();
                    model2_optim2_box.Text = Module1.str_optim_param[1].ToString();
                    model2_optim3_box.Text = Module1.str_optim_param[2].ToString();
                    model2_optim4_box.Text = Module1.str_optim_param[3].ToString();
                    model2_optim5_box.Text = Module1.str_optim_param[4].ToString();
                    toolTip1.SetToolTip(this.model2_optim1_box, Module1.str_model.parameters[0]);
                    toolTip1.SetToolTip(this.model2_optim2_box, Module1.str_model.parameters[1]);
                    toolTip1.SetToolTip(this.model2_optim3_box, Module1.str_model.parameters[2]);
                    toolTip1.SetToolTip(this.model2_optim4_box, Module1.str_model.parameters[3]);
                    toolTip1.SetToolTip(this.model2_optim5_box, Module1.str_model.parameters[4]);
                    break;
                case 13:
                    optim_options_model2_label.Text = Module1.stl_model.name_short + ":";
                    model2_optim1_box.Text = Module1.stl_optim_param[0].ToString();
                    model2_optim2_box.Text = Module1.stl_optim_param[1].ToString();
                    model2_optim3_box.Text = Module1.stl_optim_param[2].ToString();
                    toolTip1.SetToolTip(this.model2_optim1_box, Module1.stl_model.parameters[0]);
                    toolTip1.SetToolTip(this.model2_optim2_box, Module1.stl_model.parameters[1]);
                    toolTip1.SetToolTip(this.model2_optim3_box, Module1.stl_model.parameters[2]);
                    model2_optim4_box.Visible = false;
                    model2_optim5_box.Visible = false;
                    break;
            }
            model3_optim1_box.Visible = true;
            model3_optim2_box.Visible = true;
            model3_optim3_box.Visible = true;
            model3_optim4_box.Visible = true;
            model3_optim5_box.Visible = true;
            switch (models[2] - 1)
            {
                case 0:
                    optim_options_model3_label.Text = Module1.st1_model.name_short + ":";
                    model3_optim1_box.Text = Module1.st1_optim_param[0].ToString();
                    model3_optim2_box.Text = Module1.st1_optim_param[1].ToString();
                    model3_optim3_box.Text = Module1.st1_optim_param[2].ToString();
                    model3_optim4_box.Text = Module1.st1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model3_optim1_box, Module1.st1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model3_optim2_box, Module1.st1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model3_optim3_box, Module1.st1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model3_optim4_box, Module1.st1_model.parameters[3]);
                    model3_optim5_box.Visible = false;
                    break;
                case 1:
                    optim_options_model3_label.Text = Module1.st1b_model.name_short + ":";
                    model3_optim1_box.Text = Module1.st1b_optim_param[0].ToString();
                    model3_optim2_box.Text = Module1.st1b_optim_param[1].ToString();
                    model3_optim3_box.Text = Module1.st1b_optim_param[2].ToString();
                    model3_optim4_box.Text = Module1.st1b_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model3_optim1_box, Module1.st1b_model.parameters[0]);
                    toolTip1.SetToolTip(this.model3_optim2_box, Module1.st1b_model.parameters[1]);
                    toolTip1.SetToolTip(this.model3_optim3_box, Module1.st1b_model.parameters[2]);
                    toolTip1.SetToolTip(this.model3_optim4_box, Module1.st1b_model.parameters[3]);
                    model3_optim5_box.Visible = false;
                    break;
                case 2:
                    optim_options_model3_label.Text = Module1.st2_model.name_short + ":";
                    model3_optim1_box.Text = Module1.st2_optim_param[0].ToString();
                    model3_optim2_box.Text = Module1.st2_optim_param[1].ToString();
                    model3_optim3_box.Text = Module1.st2_optim_param[2].ToString();
                    model3_optim4_box.Text = Module1.st2_optim_param[3].ToString();
                    model3_optim5_box.Text = Module1.st2_optim_param[4].ToString();
                    toolTip1.SetToolTip(this.model3_optim1_box, Module1.st2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model3_optim2_box, Module1.st2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model3_optim3_box, Module1.st2_model.parameters[2]);
                    toolTip1.SetToolTip(this.model3_optim4_box, Module1.st2_model.parameters[3]);
                    toolTip1.SetToolTip(this.model3_optim5_box, Module1.st2_model.parameters[4]);
                    break;
                case 3:
                    optim_options_model3_label.Text = Module1.msk_model.name_short + ":";
                    model3_optim1_box.Text = Module1.msk_optim_param[0].ToString();
                    model3_optim2_box.Text = Module1.msk_optim_param[1].ToString();
                    toolTip1.SetToolTip(this.model3_optim1_box, Module1.msk_model.parameters[0]);
                    toolTip1.SetToolTip(this.model3_optim2_box, Module1.msk_model.parameters[1]);
                    model3_optim3_box.Visible = false;
                    model3_optim4_box.Visible = false;
                    model3_optim5_box.Visible = false;
                    break;
                case 4:
                    optim_options_model3_label.Text = Module1.mom_model.name_short + ":";
                    model3_optim1_box.Text = Module1.mom_optim_param[0].ToString();
                    model3_optim2_box.Text = Module1.mom_optim_param[1].ToString();
                    toolTip1.SetToolTip(this.model3_optim1_box, Module1.mom_model.parameters[0]);
                    toolTip1.SetToolTip(this.model3_optim2_box, Module1.mom_model.parameters[1]);
                    model3_optim3_box.Visible = false;
                    model3_optim4_box.Visible = false;
                    model3_optim5_box.Visible = false;
                    break;
                case 5:
                    optim_options_model3_label.Text = Module1.rs1_model.name_short + ":";
                    model3_optim1_box.Text = Module1.rs1_optim_param[0].ToString();
                    model3_optim2_box.Text = Module1.rs1_optim_param[1].ToString();
                    model3_optim3_box.Text = Module1.rs1_optim_param[2].ToString();
                    model3_optim4_box.Text = Module1.rs1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model3_optim1_box, Module1.rs1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model3_optim2_box, Module1.rs1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model3_optim3_box, Module1.rs1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model3_optim4_box, Module1.rs1_model.parameters[3]);
                    model3_optim5_box.Visible = false;
                    break;
                case 6:
                    optim_options_model3_label.Text = Module1.rs2_model.name_short + ":";
                    model3_optim1_box.Text = Module1.rs2_optim_param[0].ToString();
                    model3_optim2_box.Text = Module1.rs2_optim_param[1].ToString();
                    model3_optim3_box.Text = Module1.rs2_optim_param[2].ToString();
                    model3_optim4_box.Text = Module1.rs2_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model3_optim1_box, Module1.rs2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model3_optim2_box, Module1.rs2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model3_optim3_box, Module1.rs2_model.parameters[2]);
                    toolTip1.SetToolTip(this.model3_optim4_box, Module1.rs2_model.parameters[3]);
                    model3_optim5_box.Visible = false;
                    break;
                case 7:
                    optim_options_model3_label.Text = Module1.rg1_model.name_short + ":";
                    model3_optim1_box.Text = Module1.rg1_optim_param[0].ToString();
                    model3_optim2_box.Text = Module1.rg1_optim_param[1].ToString();
                    model3_optim3_box.Text = Module1.rg1_optim_param[2].ToString();
                    model3_optim4_box.Text = Module1.rg1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model3_optim1_box, Module1.rg1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model3_optim2_box, Module1.rg1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model3_optim3_box, Module1.rg1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model3_optim4_box, Module1.rg1_model.parameters[3]);
                    model3_optim5_box.Visible = false;
                    break;
                case 8:
                    optim_options_model3_label.Text = Module1.rg2_model.name_short + ":";
                    model3_optim1_box.Text = Module1.rg2_optim_param[0].ToString();
                    model3_optim2_box.Text = Module1.rg2_optim_param[1].ToString();
                    model3_optim3_box.Text = Module1.rg2_optim_param[2].ToString();
                    model3_optim4_box.Text = Module1.rg2_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model3_optim1_box, Module1.rg2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model3_optim2_box, Module1.rg2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model3_optim3_box, Module1.rg2_model.parameters[2]);
                    toolTip1.SetToolTip(this.model3_optim4_box, Module1.rg2_model.parameters[3]);
                    model3_optim5_box.Visible = false;
                    break;
                case 9:
                    optim_options_model3_label.Text = Module1.par_model.name_short + ":";
                    model3_optim1_box.Text = Module1.par_optim_param[0].ToString();
                    model3_optim2_box.Text = Module1.par_optim_param[1].ToString();
                    model3_optim3_box.Text = Module1.par_optim_param[2].ToString();
                    model3_optim4_box.Text = Module1.par_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model3_optim1_box, Module1.par_model.parameters[0]);
                    toolTip1.SetToolTip(this.model3_optim2_box, Module1.par_model.parameters[1]);
                    toolTip1.SetToolTip(this.model3_optim3_box, Module1.par_model.parameters[2]);
                    toolTip1.SetToolTip(this.model3_optim4_box, Module1.par_model.parameters[3]);
                    model3_optim5_box.Visible = false;
                    break;
                case 10:
                    optim_options_model3_label.Text = Module1.ms2_model.name_short + ":";
                    model3_optim1_box.Text = Module1.ms2_optim_param[0].ToString();
                    model3_optim2_box.Text = Module1.ms2_optim_param[1].ToString();
                    model3_optim3_box.Text = Module1.ms2_optim_param[2].ToString();
                    toolTip1.SetToolTip(this.model3_optim1_box, Module1.ms2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model3_optim2_box, Module1.ms2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model3_optim3_box, Module1.ms2_model.parameters[2]);
                    model3_optim4_box.Visible = false;
                    model3_optim5_box.Visible = false;
                    break;
                case 11:
                    optim_options_model3_label.Text = Module1.mo2_model.name_short + ":";
                    model3_optim1_box.Text = Module1.mo2_optim_param[0].ToString();
                    model3_optim2_box.Text = Module1.mo2_optim_param[1].ToString();
                    model3_optim3_box.Text = Module1.mo2_optim_param[2].ToString();
                    toolTip1.SetToolTip(this.model3_optim1_box, Module1.mo2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model3_optim2_box, Module1.mo2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model3_optim3_box, Module1.mo2_model.parameters[2]);
                    model3_optim4_box.Visible = false;
                    model3_optim5_box.Visible = false;
                    break;
                case 12:
                    optim_options_model3_label.Text = Module1.str_model.name_short + ":";
                    model3_optim1_box.Text = Module1.str_optim_param[0].ToString();
                    model3_optim2_box.Text = Module1.str_optim_param[1].ToString();
                    model3_optim3_box.Text = Module1.str_optim_param[2].ToString();
                    model3_optim4_box.Text = Module1.str_optim_param[3].ToString();
                    model3_optim5_box.Text = Module1.str_optim_param[4].ToString();
                    toolTip1.SetToolTip(this.model3_optim1_box, Module1.str_model.parameters[0]);
                    toolTip1.SetToolTip(this.model3_optim2_box, Module1.str_model.parameters[1]);
                    toolTip1.SetToolTip(this.model3_optim3_box, Module1.str_model.parameters[2]);
                    toolTip1.SetToolTip(this.model3_optim4_box, Module1.str_model.parameters[3]);
                    toolTip1.SetToolTip(this.model3_optim5_box, Module1.str_model.parameters[4]);
                    break;
                case 13:
                    optim_options_model3_label.Text = Module1.stl_model.name_short + ":";
                    model3_optim1_box.Text = Module1.stl_optim_param[0].ToString();
                    model3_optim2_box.Text = Module1.stl_optim_param[1].ToString();
                    model3_optim3_box.Text = Module1.stl_optim_param[2].ToString();
                    toolTip1.SetToolTip(this.model3_optim1_box, Module1.stl_model.parameters[0]);
                    toolTip1.SetToolTip(this.model3_optim2_box, Module1.stl_model.parameters[1]);
                    toolTip1.SetToolTip(this.model3_optim3_box, Module1.stl_model.parameters[2]);
                    model3_optim4_box.Visible = false;
                    model3_optim5_box.Visible = false;
                    break;
            }
            model4_optim1_box.Visible = true;
            model4_optim2_box.Visible = true;
            model4_optim3_box.Visible = true;
            model4_optim4_box.Visible = true;
            model4_optim5_box.Visible = true;
            switch (models[3] - 1)
            {
                case 0:
                    optim_options_model4_label.Text = Module1.st1_model.name_short + ":";
                    model4_optim1_box.Text = Module1.st1_optim_param[0].ToString();
                    model4_optim2_box.Text = Module1.st1_optim_param[1].ToString();
                    model4_optim3_box.Text = Module1.st1_optim_param[2].ToString();
                    model4_optim4_box.Text = Module1.st1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model4_optim1_box, Module1.st1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model4_optim2_box, Module1.st1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model4_optim3_box, Module1.st1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model4_optim4_box, Module1.st1_model.parameters[3]);
                    model4_optim5_box.Visible = false;
                    break;
                case 1:
                    optim_options_model4_label.Text = Module1.st1b_model.name_short + ":";
                    model4_optim1_box.Text = Module1.st1b_optim_param[0].ToString();
                    model4_optim2_box.Text = Module1.st1b_optim_param[1].ToString();
                    model4_optim3_box.Text = Module1.st1b_optim_param[2].ToString();
                    model4_optim4_box.Text = Module1.st1b_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model4_optim1_box, Module1.st1b_model.parameters[0]);
                    toolTip1.SetToolTip(this.model4_optim2_box, Module1.st1b_model.parameters[1]);
                    toolTip1.SetToolTip(this.model4_optim3_box, Module1.st1b_model.parameters[2]);
                    toolTip1.SetToolTip(this.model4_optim4_box, Module1.st1b_model.parameters[3]);
                    model4_optim5_box.Visible = false;
                    break;
                case 2:
                    optim_options_model4_label.Text = Module1.st2_model.name_short + ":";
                    model4_optim1_box.Text = Module1.st2_optim_param[0].ToString();
                    model4_optim2_box.Text = Module1.st2_optim_param[1].ToString();
                    model4_optim3_box.Text = Module1.st2_optim_param[2].ToString();
                    model4_optim4_box.Text = Module1.st2_optim_param[3].ToString();
                    model4_optim5_box.Text = Module1.st2_optim_param[4].ToString();
                    toolTip1.SetToolTip(this.model4_optim1_box, Module1.st2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model4_optim2_box, Module1.st2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model4_optim3_box, Module1.st2_model.parameters[2]);
                    toolTip1.SetToolTip(this.model4_optim4_box, Module1.st2_model.parameters[3]);
                    toolTip1.SetToolTip(this.model4_optim5_box, Module1.st2_model.parameters[4]);
                    break;
                case 3:
                    optim_options_model4_label.Text = Module1.msk_model.name_short + ":";
                    model4_optim1_box.Text = Module1.msk_optim_param[0].ToString();
                    model4_optim2_box.Text = Module1.msk_optim_param[1].ToString();
                    toolTip1.SetToolTip(this.model4_optim1_box, Module1.msk_model.parameters[0]);
                    toolTip1.SetToolTip(this.model4_optim2_box, Module1.msk_model.parameters[1]);
                    model4_optim3_box.Visible = false;
                    model4_optim4_box.Visible = false;
                    model4_optim5_box.Visible = false;
                    break;
                case 4:
                    optim_options_model4_label.Text = Module1.mom_model.name_short + ":";
                    model4_optim1_box.Text = Module1.mom_optim_param[0].ToString();
                    model4_optim2_box.Text = Module1.mom_optim_param[1].ToString();
                    toolTip1.SetToolTip(this.model4_optim1_box, Module1.mom_model.parameters[0]);
                    toolTip1.SetToolTip(this.model4_optim2_box, Module1.mom_model.parameters[1]);
                    model4_optim3_box.Visible = false;
                    model4_optim4_box.Visible = false;
                    model4_optim5_box.Visible = false;
                    break;
                case 5:
                    optim_options_model4_label.Text = Module1.rs1_model.name_short + ":";
                    model4_optim1_box.Text = Module1.rs1_optim_param[0].ToString();
                    model4_optim2_box.Text = Module1.rs1_optim_param[1].ToString();
                    model4_optim3_box.Text = Module1.rs1_optim_param[2].ToString();
                    model4_optim4_box.Text = Module1.rs1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model4_optim1_box, Module1.rs1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model4_optim2_box, Module1.rs1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model4_optim3_box, Module1.rs1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model4_optim4_box, Module1.rs1_model.parameters[3]);
                    model4_optim5_box.Visible = false;
                    break;
                case 6:
                    optim_options_model4_label.Text = Module1.rs2_model.name_short + ":";
                    model4_optim1_box.Text = Module1.rs2_optim_param[0].ToString();
                    model4_optim2_box.Text = Module1.rs2_optim_param[1].ToString();
                    model4_optim3_box.Text = Module1.rs2_optim_param[2].ToString();
                    model4_optim4_box.Text = Module1.rs2_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model4_optim1_box, Module1.rs2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model4_optim2_box, Module1.rs2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model4_optim3_box, Module1.rs2_model.parameters[2]);
                    toolTip1.SetToolTip(this.model4_optim4_box, Module1.rs2_model.parameters[3]);
                    model4_optim5_box.Visible = false;
                    break;
                case 7:
                    optim_options_model4_label.Text = Module1.rg1_model.name_short + ":";
                    model4_optim1_box.Text = Module1.rg1_optim_param[0].ToString();
                    model4_optim2_box.Text = Module1.rg1_optim_param[1].ToString();
                    model4_optim3_box.Text = Module1.rg1_optim_param[2].ToString();
                    model4_optim4_box.Text = Module1.rg1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model4_optim1_box, Module1.rg1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model4_optim2_box, Module1.rg1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model4_optim3_box, Module1.rg1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model4_optim4_box, Module1.rg1_model.parameters[3]);
                    model4_optim5_box.Visible = false;
                    break;
                case 8:
                    optim_options_model4_label.Text = Module1.rg2_model.name_short + ":";
                    model4_optim1_box.Text = Module1.rg2_optim_param[0].ToString();
                    model4_optim2_box.Text = Module1.rg2_optim_param[1].ToString();
                    model4_optim3_box.Text = Module1.rg2_optim_param[2].ToString();
                    model4_optim4_box.Text = Module1.rg2_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model4_optim1_box, Module1.rg2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model4_optim2_box, Module1.rg2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model4_optim3_box, Module1.rg2_model.parameters[2]);
                    toolTip1.SetToolTip(this.model4_optim4_box, Module1.rg2_model.parameters[3]);
                    model4_optim5_box.Visible = false;
                    break;
                case 9:
                    optim_options_model4_label.Text = Module1.par_model.name_short + ":";
                    model4_optim1_box.Text = Module1.par_optim_param[0].ToString();
                    model4_optim2_box.Text = Module1.par_optim_param[1].ToString();
                    model4_optim3_box.Text = Module1.par_optim_param[2].ToString();
                    model4_optim4_box.Text = Module1.par_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model4_optim1_box, Module1.par_model.parameters[0]);
                    toolTip1.SetToolTip(this.model4_optim2_box, Module1.par_model.parameters[1]);
                    toolTip1.SetToolTip(this.model4_optim3_box, Module1.par_model.parameters[2]);
                    toolTip1.SetToolTip(this.model4_optim4_box, Module1.par_model.parameters[3]);
                    model4_optim5_box.Visible = false;
                    break;
                case 10:
                    optim_options_model4_label.Text = Module1.ms2_model.name_short + ":";
                    model4_optim1_box.Text = Module1.ms2_optim_param[0].ToString();
                    model4_optim2_box.Text = Module1.ms2_optim_param[1].ToString();
                    model4_optim3_box.Text = Module1.ms2_optim_param[2].ToString();
                    toolTip1.SetToolTip(this.model4_optim1_box, Module1.ms2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model4_optim2_box, Module1.ms2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model4_optim3_box, Module1.ms2_model.parameters[2]);
                    model4_optim4_box.Visible = false;
                    model4_optim5_box.Visible = false;
                    break;
                case 11:
                    optim_options_model4_label.Text = Module1.mo2_model.name_short + ":";
                    model4_optim1_box.Text = Module1.mo2_optim_param[0].ToString();
                    model4_optim2_box.Text = Module1.mo2_optim_param[1].ToString();
                    model4_optim3_box.Text = Module1.mo2_optim_param[2].ToString();
                    toolTip1.SetToolTip(this.model4_optim1_box, Module1.mo2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model4_optim2_box, Module1.mo2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model4_optim3_box, Module1.mo2_model.parameters[2]);
                    model4_optim4_box.Visible = false;
                    model4_optim5_box.Visible = false;
                    break;
                case 12:
                    optim_options_model4_label.Text = Module1.str_model.name_short + ":";
                    model4_optim1_box.Text = Module1.str_optim_param[0].ToString();
                    model4_optim2_box.Text = Module1.str_optim_param[1].ToString();
                    model4_optim3_box.Text = Module1.str_optim_param[2].ToString();
                    model4_optim4_box.Text = Module1.str_optim_param[3].ToString();
                    model4_optim5_box.Text = Module1.str_optim_param[4].ToString();
                    toolTip1.SetToolTip(this.model4_optim1_box, Module1.str_model.parameters[0]);
                    toolTip1.SetToolTip(this.model4_optim2_box, Module1.str_model.parameters[1]);
                    toolTip1.SetToolTip(this.model4_optim3_box, Module1.str_model.parameters[2]);
                    toolTip1.SetToolTip(this.model4_optim4_box, Module1.str_model.parameters[3]);
                    toolTip1.SetToolTip(this.model4_optim5_box, Module1.str_model.parameters[4]);
                    break;
                case 13:
                    optim_options_model4_label.Text = Module1.stl_model.name_short + ":";
                    model4_optim1_box.Text = Module1.stl_optim_param[0].ToString();
                    model4_optim2_box.Text = Module1.stl_optim_param[1].ToString();
                    model4_optim3_box.Text = Module1.stl_optim_param[2].ToString();
                    toolTip1.SetToolTip(this.model4_optim1_box, Module1.stl_model.parameters[0]);
                    toolTip1.SetToolTip(this.model4_optim2_box, Module1.stl_model.parameters[1]);
                    toolTip1.SetToolTip(this.model4_optim3_box, Module1.stl_model.parameters[2]);
                    model4_optim4_box.Visible = false;
                    model4_optim5_box.Visible = false;
                    break;
            }
            model5_optim1_box.Visible = true;
            model5_optim2_box.Visible = true;
            model5_optim3_box.Visible = true;
            model5_optim4_box.Visible = true;
            model5_optim5_box.Visible = true;
            switch (models[4] - 1)
            {
                case 0:
                    optim_options_model5_label.Text = Module1.st1_model.name_short + ":";
                    model5_optim1_box.Text = Module1.st1_optim_param[0].ToString();
                    model5_optim2_box.Text = Module1.st1_optim_param[1].ToString();
                    model5_optim3_box.Text = Module1.st1_optim_param[2].ToString();
                    model5_optim4_box.Text = Module1.st1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model5_optim1_box, Module1.st1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model5_optim2_box, Module1.st1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model5_optim3_box, Module1.st1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model5_optim4_box, Module1.st1_model.parameters[3]);
                    model5_optim5_box.Visible = false;
                    break;
                case 1:
                    optim_options_model5_label.Text = Module1.st1b_model.name_short + ":";
                    model5_optim1_box.Text = Module1.st1b_optim_param[0].ToString();
                    model5_optim2_box.Text = Module1.st1b_optim_param[1].ToString();
                    model5_optim3_box.Text = Module1.st1b_optim_param[2].ToString();
                    model5_optim4_box.Text = Module1.st1b_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model5_optim1_box, Module1.st1b_model.parameters[0]);
                    toolTip1.SetToolTip(this.model5_optim2_box, Module1.st1b_model.parameters[1]);
                    toolTip1.SetToolTip(this.model5_optim3_box, Module1.st1b_model.parameters[2]);
                    toolTip1.SetToolTip(this.model5_optim4_box, Module1.st1b_model.parameters[3]);
                    model5_optim5_box.Visible = false;
                    break;
                case 2:
                    optim_options_model5_label.Text = Module1.st2_model.name_short + ":";
                    model5_optim1_box.Text = Module1.st2_optim_param[0].ToString();
                    model5_optim2_box.Text = Module1.st2_optim_param[1].ToString();
                    model5_optim3_box.Text = Module1.st2_optim_param[2].ToString();
                    model5_optim4_box.Text = Module1.st2_optim_param[3].ToString();
                    model5_optim5_box.Text = Module1.st2_optim_param[4].ToString();
                    toolTip1.SetToolTip(this.model5_optim1_box, Module1.st2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model5_optim2_box, Module1.st2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model5_optim3_box, Module1.st2_model.parameters[2]);
                    toolTip1.SetToolTip(this.model5_optim4_box, Module1.st2_model.parameters[3]);
                    toolTip1.SetToolTip(this.model5_optim5_box, Module1.st2_model.parameters[4]);
                    break;
                case 3:
                    optim_options_model5_label.Text = Module1.msk_model.name_short + ":";
                    model5_optim1_box.Text = Module1.msk_optim_param[0].ToString();
                    model5_optim2_box.Text = Module1.msk_optim_param[1].ToString();
                    toolTip1.SetToolTip(this.model5_optim1_box, Module1.msk_model.parameters[0]);
                    toolTip1.SetToolTip(this.model5_optim2_box, Module1.msk_model.parameters[1]);
                    model5_optim3_box.Visible = false;
                    model5_optim4_box.Visible = false;
                    model5_optim5_box.Visible = false;
                    break;
                case 4:
                    optim_options_model5_label.Text = Module1.mom_model.name_short + ":";
                    model5_optim1_box.Text = Module1.mom_optim_param[0].ToString();
                    model5_optim2_box.Text = Module1.mom_optim_param[1].ToString();
                    toolTip1.SetToolTip(this.model5_optim1_box, Module1.mom_model.parameters[0]);
                    toolTip1.SetToolTip(this.model5_optim2_box, Module1.mom_model.parameters[1]);
                    model5_optim3_box.Visible = false;
                    model5_optim4_box.Visible = false;
                    model5_optim5_box.Visible = false;
                    break;
                case 5:
                    optim_options_model5_label.Text = Module1.rs1_model.name_short + ":";
                    model5_optim1_box.Text = Module1.rs1_optim_param[0].ToString();
                    model5_optim2_box.Text = Module1.rs1_optim_param[1].ToString();
                    model5_optim3_box.Text = Module1.rs1_optim_param[2].ToString();
                    model5_optim4_box.Text = Module1.rs1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model5_optim1_box, Module1.rs1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model5_optim2_box, Module1.rs1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model5_optim3_box, Module1.rs1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model5_optim4_box, Module1.rs1_model.parameters[3]);
                    model5_optim5_box.Visible = false;
                    break;
                case 6:
                    optim_options_model5_label.Text = Module1.rs2_model.name_short + ":";
                    model5_optim1_box.Text = Module1.rs2_optim_param[0].ToString();
                    model5_optim2_box.Text = Module1.rs2_optim_param[1].ToString();
                    model5_optim3_box.Text = Module1.rs2_optim_param[2].ToString();
                    model5_optim4_box.Text = Module1.rs2_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model5_optim1_box, Module1.rs2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model5_optim2_box, Module1.rs2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model5_optim3_box, Module1.rs2_model.parameters[2]);
                    toolTip1.SetToolTip(this.model5_optim4_box, Module1.rs2_model.parameters[3]);
                    model5_optim5_box.Visible = false;
                    break;
                case 7:
                    optim_options_model5_label.Text = Module1.rg1_model.name_short + ":";
                    model5_optim1_box.Text = Module1.rg1_optim_param[0].ToString();
                    model5_optim2_box.Text = Module1.rg1_optim_param[1].ToString();
                    model5_optim3_box.Text = Module1.rg1_optim_param[2].ToString();
                    model5_optim4_box.Text = Module1.rg1_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model5_optim1_box, Module1.rg1_model.parameters[0]);
                    toolTip1.SetToolTip(this.model5_optim2_box, Module1.rg1_model.parameters[1]);
                    toolTip1.SetToolTip(this.model5_optim3_box, Module1.rg1_model.parameters[2]);
                    toolTip1.SetToolTip(this.model5_optim4_box, Module1.rg1_model.parameters[3]);
                    model5_optim5_box.Visible = false;
                    break;
                case 8:
                    optim_options_model5_label.Text = Module1.rg2_model.name_short + ":";
                    model5_optim1_box.Text = Module1.rg2_optim_param[0].ToString();
                    model5_optim2_box.Text = Module1.rg2_optim_param[1].ToString();
                    model5_optim3_box.Text = Module1.rg2_optim_param[2].ToString();
                    model5_optim4_box.Text = Module1.rg2_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model5_optim1_box, Module1.rg2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model5_optim2_box, Module1.rg2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model5_optim3_box, Module1.rg2_model.parameters[2]);
                    toolTip1.SetToolTip(this.model5_optim4_box, Module1.rg2_model.parameters[3]);
                    model5_optim5_box.Visible = false;
                    break;
                case 9:
                    optim_options_model5_label.Text = Module1.par_model.name_short + ":";
                    model5_optim1_box.Text = Module1.par_optim_param[0].ToString();
                    model5_optim2_box.Text = Module1.par_optim_param[1].ToString();
                    model5_optim3_box.Text = Module1.par_optim_param[2].ToString();
                    model5_optim4_box.Text = Module1.par_optim_param[3].ToString();
                    toolTip1.SetToolTip(this.model5_optim1_box, Module1.par_model.parameters[0]);
                    toolTip1.SetToolTip(this.model5_optim2_box, Module1.par_model.parameters[1]);
                    toolTip1.SetToolTip(this.model5_optim3_box, Module1.par_model.parameters[2]);
                    toolTip1.SetToolTip(this.model5_optim4_box, Module1.par_model.parameters[3]);
                    model5_optim5_box.Visible = false;
                    break;
                case 10:
                    optim_options_model5_label.Text = Module1.ms2_model.name_short + ":";
                    model5_optim1_box.Text = Module1.ms2_optim_param[0].ToString();
                    model5_optim2_box.Text = Module1.ms2_optim_param[1].ToString();
                    model5_optim3_box.Text = Module1.ms2_optim_param[2].ToString();
                    toolTip1.SetToolTip(this.model5_optim1_box, Module1.ms2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model5_optim2_box, Module1.ms2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model5_optim3_box, Module1.ms2_model.parameters[2]);
                    model5_optim4_box.Visible = false;
                    model5_optim5_box.Visible = false;
                    break;
                case 11:
                    optim_options_model5_label.Text = Module1.mo2_model.name_short + ":";
                    model5_optim1_box.Text = Module1.mo2_optim_param[0].ToString();
                    model5_optim2_box.Text = Module1.mo2_optim_param[1].ToString();
                    model5_optim3_box.Text = Module1.mo2_optim_param[2].ToString();
                    toolTip1.SetToolTip(this.model5_optim1_box, Module1.mo2_model.parameters[0]);
                    toolTip1.SetToolTip(this.model5_optim2_box, Module1.mo2_model.parameters[1]);
                    toolTip1.SetToolTip(this.model5_optim3_box, Module1.mo2_model.parameters[2]);
                    model5_optim4_box.Visible = false;
                    model5_optim5_box.Visible = false;
                    break;
                case 12:
                    optim_options_model5_label.Text = Module1.str_model.name_short + ":";
                    model5_optim1_box.Text = Module1.str_optim_param[0].ToString();
                    model5_optim2_box.Text = Module1.str_optim_param[1].ToString();
                    model5_optim3_box.Text = Module1.str_optim_param[2].ToString();
                    model5_optim4_box.Text = Module1.str_optim_param[3].ToString();
                    model5_optim5_box.Text = Module1.str_optim_param[4].ToString();
                    toolTip1.SetToolTip(this.model5_optim1_box, Module1.str_model.parameters[0]);
                    toolTip1.SetToolTip(this.model5_optim2_box, Module1.str_model.parameters[1]);
                    toolTip1.SetToolTip(this.model5_optim3_box, Module1.str_model.parameters[2]);
                    toolTip1.SetToolTip(this.model5_optim4_box, Module1.str_model.parameters[3]);
                    toolTip1.SetToolTip(this.model5_optim5_box, Module1.str_model.parameters[4]);
                    break;
                case 13:
                    optim_options_model5_label.Text = Module1.stl_model.name_short + ":";
                    model5_optim1_box.Text = Module1.stl_optim_param[0].ToString();
                    model5_optim2_box.Text = Module1.stl_optim_param[1].ToString();
                    model5_optim3_box.Text = Module1.stl_optim_param[2].ToString();
                    toolTip1.SetToolTip(this.model5_optim1_box, Module1.stl_model.parameters[0]);
                    toolTip1.SetToolTip(this.model5_optim2_box, Module1.stl_model.parameters[1]);
                    toolTip1.SetToolTip(this.model5_optim3_box, Module1.stl_model.parameters[2]);
                    model5_optim4_box.Visible = false;
                    model5_optim5_box.Visible = false;
                    break;
            }
            if (model_0 == 0)
            {
                optim_options_combination_label.Visible = false;
                combination_optim1_box.Visible = false;
                optim_options_combination2_label.Visible = false;
            }
            else
            {
                optim_options_combination_label.Visible = true;
                combination_optim1_box.Visible = true;
                optim_options_combination2_label.Visible = true;
                optim_options_combination_label.Text = Module1.comb_model.name_short + ":";
                combination_optim1_box.Text = Module1.combination_optim_param.ToString();
            }
        }
    }
}
