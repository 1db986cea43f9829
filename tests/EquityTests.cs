using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Optimizer;
using Xunit;

public class EquityTests : IClassFixture<QuoteService>
{
    public EquityTests()
    {
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        registration.registered = false;
        registration.user_key = "";
    }

    static Form1 Open()
    {
        Form1 form = new Form1();
        form.Show();
        return form;
    }

    static string PriceFile(string name, string text)
    {
        string path = Path.Combine(Path.GetTempPath(), name + ".txt");
        File.WriteAllText(path, text);
        return path;
    }

    static void AddFromFile(Form1 form, string path)
    {
        Ui.Handler(form, "add_item_menu_Click");
        form.add_item_form.filename = path;
        Ui.Handler(form.add_item_form, "add_favourites_ok_button_Click");
    }

    [Fact]
    public void AddEquityFromTheListsDownloadsItsPrices()
    {
        using (Form1 form = Open())
        {
            Ui.Handler(form, "add_item_menu_Click");
            add_item dialog = form.add_item_form;
            Assert.True(dialog.Visible);
            Assert.True(dialog.demo_label.Visible);
            dialog.add_favourites_choose_company_combobox.SelectedItem = "Sweden";
            Ui.Handler(dialog, "add_favourites_choose_company_combobox_SelectionChangeCommitted");
            Assert.Equal(new object[] { "Large Cap" }, dialog.add_favourites_subcategory_combobox.Items.Cast<object>());
            dialog.add_favourites_subcategory_combobox.SelectedIndex = 0;
            Ui.Handler(dialog, "add_favourites_subcategory_combobox_SelectionChangeCommitted");
            dialog.add_favourites_choose_item_combobox.SelectedItem = "Epsilon Bank AB";
            Ui.Handler(dialog, "add_favourites_ok_button_Click");

            Assert.False(dialog.Visible);
            Assert.Equal(new object[] { "Epsilon Bank AB" }, form.equity_listBox.Items.Cast<object>());
            database db = form.data_array.item[0];
            Assert.Equal("EPSB.ST", db.name_short);
            Assert.Equal(750, db.kursdata.Length);
            Assert.Equal(new DateTime(2023, 1, 2), db.dates[0]);
            Assert.Single(form.settings.models);
            Assert.Equal(750, Module1.st1_model.get_N());
            Assert.Equal(150, Module1.comb_model.get_t0());

            // "Update" reloads the lists from the file.
            dialog.add_favourites_choose_company_combobox.Items.Clear();
            Ui.Handler(dialog, "update_country_button_Click");
            Assert.Equal(3, dialog.add_favourites_choose_company_combobox.Items.Count);
        }
    }

    [Fact]
    public void AddEquityByTickerTakesNameAndCountry()
    {
        using (Form1 form = Open())
        {
            Ui.Handler(form, "add_item_menu_Click");
            form.add_item_form.yahoo_textBox.Text = "ALPH";
            Ui.Handler(form.add_item_form, "yahoo_button_Click");
            Assert.Equal("Alpha Devices Inc", form.data_array.item[0].name);
            Assert.Equal("USA", form.data_array.item[0].company);

            form.add_item_form.yahoo_textBox.Text = "";
            Assert.Single(Ui.Messages(() => Ui.Handler(form.add_item_form, "yahoo_button_Click")));
            form.add_item_form.yahoo_textBox.Text = "NOPE";
            string message = Ui.Messages(() => Ui.Handler(form.add_item_form, "yahoo_button_Click")).Single();
            Assert.Contains("NOPE failed", message);
            Assert.Single(form.data_array.item);
        }
    }

    [Fact]
    public void CancelStopsADownloadAndAddsNothing()
    {
        // A quote service that never answers.
        TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
        silent.Start();
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)silent.LocalEndpoint).Port);
        try
        {
            using (Form1 form = Open())
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += delegate { timer.Stop(); Ui.Handler(form.download_form, "download_cancel_button_Click"); };
                timer.Start();
                Ui.Handler(form, "add_item_menu_Click");
                form.add_item_form.yahoo_textBox.Text = "ALPH";
                Ui.Handler(form.add_item_form, "yahoo_button_Click");
                Assert.Empty(form.data_array.item);
                Assert.False(form.download_form.Visible);
                Assert.True(form.add_item_form.Visible);
            }
        }
        finally
        {
            WebRequest.DefaultWebProxy = proxy;
            silent.Stop();
        }
    }

    [Fact]
    public void AddEquityFromAFileReadsItsPricesAndRefusesAMalformedOne()
    {
        using (Form1 form = Open())
        {
            AddFromFile(form, PriceFile("prices", "2024-01-02\t10.5\n2024-01-03\t11\n2024-01-04\t10.75\n"));
            Assert.Equal(new[] { 10.5, 11, 10.75 }, form.data_array.item[0].kursdata);
            Assert.Equal(new DateTime(2024, 1, 4), form.data_array.item[0].dates[2]);
            Assert.Equal("prices", form.data_array.item[0].name);
            Assert.Equal(1, Module1.st1_model.get_t0());

            string bad = PriceFile("bad", "2024-01-02\t10.5\n02/01/2024;11\n");
            Assert.Single(Ui.Messages(() => AddFromFile(form, bad)));
            Assert.Single(form.data_array.item);
        }
    }

    [Fact]
    public void RemoveEquityShrinksSettingsModelsAndPrices()
    {
        using (Form1 form = Open())
        {
            AddFromFile(form, PriceFile("first", "2024-01-02\t1\n2024-01-03\t2\n"));
            AddFromFile(form, PriceFile("second", "2024-01-02\t3\n2024-01-03\t4\n2024-01-04\t5\n"));
            form.equity_listBox.SelectedIndex = 0;
            Ui.Handler(form, "remove_menu_Click");
            Assert.Equal(new object[] { "second" }, form.equity_listBox.Items.Cast<object>());
            Assert.Single(form.settings.courtage);
            Assert.Single(form.portfolio_of);
            Assert.Single(Module1.ann_model.get_dmax_whole());
            Assert.Single(Module1.st2_model.get_dmax_whole());
            Assert.Equal(3, Module1.st1_model.get_N());
        }
    }

    [Fact]
    public void PortfoliosAddRenameSwitchAndRemove()
    {
        using (Form1 form = Open())
        {
            AddFromFile(form, PriceFile("first", "2024-01-02\t1\n2024-01-03\t2\n"));
            portfolio_manager dialog = form.portfolio_form;
            Ui.Handler(form, "portfolio_menu_Click");
            Ui.Handler(dialog, "add_button_Click");
            dialog.portfolio_listBox.SelectedIndex = 1;
            dialog.rename_textBox.Text = "Growth";
            Ui.Handler(dialog, "rename_ok_button_Click");
            Ui.Handler(dialog, "ok_button_Click");
            Assert.Equal(new[] { "Portfolio 1", "Growth" }, form.settings.portfolio_name);
            Assert.Equal("Growth", form.portfolio_label.Text);
            Assert.Empty(form.equity_listBox.Items);

            AddFromFile(form, PriceFile("second", "2024-01-02\t3\n2024-01-03\t4\n"));
            Assert.Equal(new object[] { "second" }, form.equity_listBox.Items.Cast<object>());

            Ui.Handler(form, "portfolio_menu_Click");
            dialog.portfolio_listBox.SelectedIndex = 0;
            Ui.Handler(dialog, "remove_button_Click");
            Assert.Equal(new[] { "Growth" }, form.settings.portfolio_name);
            Assert.Equal(new[] { "second" }, form.data_array.item.Select(d => d.name));
            Assert.Single(form.settings.models);
            Assert.Equal(new object[] { "second" }, form.equity_listBox.Items.Cast<object>());

            // The last portfolio stays.
            Assert.Single(Ui.Messages(() => Ui.Handler(dialog, "remove_button_Click")));
            Assert.Single(form.settings.portfolio_name);
        }
    }

    [Fact]
    public void UserKeyIsRefusedByTheLicenceServer()
    {
        using (Form1 form = Open())
        {
            Ui.Handler(form, "registration_menu_Click");
            form.registration_form.key_textBox.Text = "ABCD-1234";
            Ui.Handler(form.registration_form, "check_button_Click");
            Assert.Equal("ABCD-1234", registration.user_key);
            Assert.False(form.registered);
            Assert.Equal("The key is not accepted.", form.registration_form.status_label.Text);
            Ui.Handler(form, "add_item_menu_Click");
            Assert.True(form.add_item_form.demo_label.Visible);
        }
    }

    [Fact]
    public void QuoteClientReadsTheServiceReplies()
    {
        yahoo_server client = new yahoo_server();
        client.download("GAMP", "2025", "11", "12", "");
        Assert.Equal(3, client.kurs.Length);
        Assert.Equal(new DateTime(2025, 11, 14), client.date[2]);
        Assert.False(client.tu);
        client.get_name_country("ZETA.DE");
        Assert.Equal("Zeta Werke AG", client.name_long);
        Assert.Equal("Germany", client.country);
        Assert.False(client.get_tu("key"));
    }

    [Fact]
    public void QuoteClientThrowsOnMalformedReplies()
    {
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        try
        {
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Reply("<r><kurs_str>1 2</kurs_str></r>"));
            Assert.ThrowsAny<ArgumentException>(() => new yahoo_server().download("X", "2020", "1", "1", ""));
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Reply("<r><items_str>Only a name</items_str></r>"));
            Assert.Throws<IndexOutOfRangeException>(() => new yahoo_server().get_name_country("X"));
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Reply("<boolean>TRUE</boolean>"));
            Assert.ThrowsAny<ArgumentException>(() => new yahoo_server().get_tu("X"));
        }
        finally
        {
            WebRequest.DefaultWebProxy = proxy;
        }
    }

    // A server that answers one request with body.
    static int Reply(string body)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        new Thread(() =>
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                byte[] buffer = new byte[65536];
                string request = "";
                while (!request.Contains("\r\n\r\n") || request.Substring(request.IndexOf("\r\n\r\n") + 4).Length < ContentLength(request))
                    request += Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
                byte[] reply = Encoding.UTF8.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + body.Length + "\r\n\r\n" + body);
                stream.Write(reply, 0, reply.Length);
            }
            listener.Stop();
        }) { IsBackground = true }.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    static int ContentLength(string request)
    {
        foreach (string line in request.Split('\n'))
            if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                return int.Parse(line.Substring(15).Trim());
        return 0;
    }
}
