using System;
using System.Linq;
using Xunit;

public class DataTests
{
    [Fact]
    public void SettingsAddAndRemoveKeepThePerItemArraysAligned()
    {
        settings s = new settings();
        for (int i = 0; i < 3; i++)
        {
            s.add_item(new[] { i, 2, 3, 4, 5 });
            s.courtage[i] = i * 0.1;
        }
        s.window[2] = "rectangular";
        Assert.Equal("hanning_hard", s.window[0]);
        Assert.True(s.start_condition[1]);

        s.remove_item(1);
        Assert.Equal(new[] { 0.0, 0.2 }, s.courtage);
        Assert.Equal(new[] { "hanning_hard", "rectangular" }, s.window);
        Assert.Equal(2, s.models[1][0]);
        foreach (Array a in new Array[] { s.start_condition, s.compress, s.robopt, s.robpar, s.models, s.model_0 })
            Assert.Equal(2, a.Length);
    }

    static settings Lists()
    {
        settings s = new settings();
        s.set_countrylist(new[] { "USA", "Sweden" });
        s.set_sublist("USA", new[] { "Tech", "Energy" });
        s.set_items("USA", 0, new[] { "Alpha Inc", "Beta Corp" }, new[] { "ALPH", "BETA" });
        s.set_items("USA", 1, new[] { "Gamma Co" }, new[] { "GAMP" });
        return s;
    }

    [Fact]
    public void MasterListReadersFindWhatTheWritersStored()
    {
        settings s = Lists();
        Assert.Equal(new[] { "USA", "Sweden" }, s.get_country_list());
        Assert.Equal(new[] { "Tech", "Energy" }, s.get_sub_list("USA"));
        Assert.Empty(s.get_sub_list("Sweden"));
        Assert.Equal(new[] { "Alpha Inc", "Beta Corp" }, s.get_name_long("USA", 0));
        Assert.Equal(new[] { "ALPH", "BETA" }, s.get_name_short("USA", 0));
        Assert.Equal("GAMP", s.get_name_short("Gamma Co"));
        Assert.Null(s.get_name_short("Nobody"));
        Assert.Null(s.get_name_long("Norway", 0));
        Assert.Equal(1, s.get_country_index("Sweden"));
        Assert.Equal(999, s.get_country_index("Norway"));
        Assert.Equal(1, s.get_sub_index("USA", "Energy"));
        Assert.Equal(999, s.get_sub_index("USA", "Banks"));

        s.set_items("USA", 0, new[] { "Delta AB" }, new[] { "DELTA" });
        Assert.Equal(new[] { "DELTA" }, s.get_name_short("USA", 0));
        s.clear_sublist("USA");
        Assert.Empty(s.get_sub_list("USA"));
        Assert.Equal(999, s.get_sub_index("USA", "Energy"));
        Assert.Null(s.get_name_short("Gamma Co"));
    }

    [Fact]
    public void MasterListDeepCopySharesNothing()
    {
        settings s = Lists();
        master_list_class copy = s.master_list.deep_copy();
        copy.countries[0].sublist[0].item_list[0].item_name_short = "XXX";
        copy.countries[0].sublist[1].name = "Other";
        Assert.Equal("ALPH", s.master_list.countries[0].sublist[0].item_list[0].item_name_short);
        Assert.Equal("Energy", s.master_list.countries[0].sublist[1].name);
        Assert.Equal("BETA", copy.countries[0].sublist[0].item_list[1].item_name_short);
        Assert.Null(copy.countries[1].sublist);
    }

    [Fact]
    public void DatabaseDeepCopySharesNoArrays()
    {
        database d = new database();
        d.name = "Alpha Inc";
        d.kursdata = new[] { 1.0, 2.0 };
        d.dates = new[] { new DateTime(2020, 1, 1), new DateTime(2020, 1, 2) };
        database c = d.deep_copy();
        c.kursdata[0] = 9.0;
        c.dates[1] = DateTime.MinValue;
        Assert.Equal(1.0, d.kursdata[0]);
        Assert.Equal(new DateTime(2020, 1, 2), d.dates[1]);
        Assert.Equal("Alpha Inc", c.name);
        Assert.Equal(2.0, c.kursdata[1]);
    }

    [Fact]
    public void DatabaseArrayRemoveDropsOneEntry()
    {
        database_array a = new database_array();
        a.item = Enumerable.Range(0, 3).Select(i => new database { name = "E" + i }).ToArray();
        a.remove(1);
        Assert.Equal(new[] { "E0", "E2" }, a.item.Select(d => d.name));
        a.remove(1);
        Assert.Equal(new[] { "E0" }, a.item.Select(d => d.name));
    }

    [Fact]
    public void RoundReachesTheCLibraryThroughTheDllmap()
    {
        Assert.Equal(-1.3, Module1.round(-1.25, 1), 9);
        Assert.Equal(3, Module1.round(2.5, 0));
    }
}
