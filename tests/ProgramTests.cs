using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Fendania.Data;
using Fendania.Data.Contracts;
using Optimizer;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void MainWindowOpensWithItsModelsAndAnEmptyPortfolio()
    {
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        using (Form1 form = new Form1())
        {
            form.Show();
            Application.DoEvents();
            Assert.True(form.Visible);
            Assert.Equal("Portfolio 1", form.portfolio_label.Text);
            Assert.Empty(form.equity_listBox.Items);
            Assert.Contains("USA", form.settings.get_country_list());
            foreach (object model in new object[] { Module1.st1_model, Module1.st1b_model, Module1.st2_model,
                Module1.msk_model, Module1.mom_model, Module1.rs1_model, Module1.rs2_model, Module1.rg1_model,
                Module1.rg2_model, Module1.par_model, Module1.ms2_model, Module1.mo2_model, Module1.str_model,
                Module1.stl_model, Module1.ann_model, Module1.comb_model })
                Assert.NotNull(model);
            Assert.Equal(12, Module1.st2_optim_param[4]);

            // Every dialog refuses the user's close and lets an application exit close it.
            Form[] dialogs = { form.add_item_form, form.download_form, form.portfolio_form, form.registration_form, form.options_form,
                form.split_form, form.models_form, form.manual_form, form.optim_info_form, form.best_form, form.simulation_choose_form,
                form.calc_form, Ui.Field<about>(form.options_form, "about_form"), Ui.Field<registration>(form.options_form, "registration_form") };
            Assert.All(dialogs, dialog => Assert.True(Ui.Refuses(dialog, CloseReason.UserClosing)));
            Assert.All(dialogs, dialog => Assert.False(Ui.Refuses(dialog, CloseReason.ApplicationExitCall)));
            form.Close();
        }
    }

    [Fact]
    public void EdgeRemoverStopsEdgeAndDeletesItsFoldersAfterEnter()
    {
        string dir = Path.Combine(Path.GetTempPath(), "edge" + Guid.NewGuid().ToString("N"));
        string[] folders = { "C:\\Program Files (x86)\\Microsoft\\Edge", "C:\\Program Files (x86)\\Microsoft\\EdgeCore", "C:\\Program Files (x86)\\Microsoft\\EdgeUpdate" };
        foreach (string f in folders)
            Directory.CreateDirectory(Path.Combine(dir, f, "sub"));
        File.Copy("/bin/sleep", Path.Combine(dir, "msedge"));
        Process.Start("chmod", "+x " + Path.Combine(dir, "msedge")).WaitForExit();
        Process edge = Process.Start(Path.Combine(dir, "msedge"), "60");

        ProcessStartInfo info = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EdgeRemover.exe"))
        {
            WorkingDirectory = dir, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
        };
        using (Process remover = Process.Start(info))
        {
            remover.StandardInput.WriteLine();
            remover.StandardInput.WriteLine();
            string output = remover.StandardOutput.ReadToEnd();
            Assert.True(remover.WaitForExit(30000));
            Assert.Contains("deleted edge", output);
        }
        Assert.True(edge.WaitForExit(10000));
        foreach (string f in folders)
            Assert.False(Directory.Exists(Path.Combine(dir, f)), f);
        Directory.Delete(dir, true);
    }

    [Fact]
    public void EntityIsAnIntEntityWhoseIdRoundTrips()
    {
        IEntity<int> entity = new Entity();
        entity.Id = 17;
        Assert.Equal(17, ((Entity)entity).Id);
        Entity<string> named = new Entity<string> { Id = "a" };
        Assert.Equal("a", ((IEntity<string>)named).Id);
    }
}
