/*
 * Holds one user's settings for the optimiser, in three kinds of state. First, parallel
 * per-portfolio arrays that add_item grows and remove_item shrinks in step. Second, scalar
 * defaults for time spans, scan weights, optimisation flags and display options. Third, a
 * three-level hierarchy under master_list: countries, each with a sublist of named groups, each
 * with an item_list of long/short name pairs. The hierarchy is built top down: set_countrylist,
 * then set_sublist per country, then set_items per group. Every hierarchy method reads
 * master_list.countries, so master_list must be set before any of them is called.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

[Serializable]
internal class settings {
    /// <summary>
    /// add_item and remove_item never resize this array, so its length is not kept in step with the
    /// per-portfolio arrays by this class.
    /// </summary>
    public string[] portfolio_name = new string[1] { "Portfolio 1" };

    public master_list_class master_list = null;

    /// <summary>
    /// These arrays, together with models, model_0 and window, are indexed by portfolio: position i
    /// in each of them describes the same portfolio.
    /// </summary>
    public bool[] start_condition = new bool[0];
    public bool[] compress = new bool[0];
    public bool[] robopt = new bool[0];
    public bool[] robpar = new bool[0];
    public double[] courtage = new double[0];
    public string[] window = new string[0];

    /// <summary>
    /// Each entry is its own five-element array, filled by add_item from the caller's
    /// models_standard.
    /// </summary>
    public int[][] models = new int[0][];
    public int[] model_0 = new int[0];

    /// <summary>
    /// These parameter arrays start out null; nothing in this class assigns them.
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

    public int combination_optim_param;

    /// <summary>
    /// The eight default weights add up to 100 (25+20+20+0+15+0+10+10).
    /// </summary>
    public int[] weight_scan = new int[8] {25,20, 20, 0, 15, 0, 10, 10};

    public int short_term_time = 17;
    public int medium_term_time = 55;
    public int long_term_time = 120;
    public int ann_time = 512;
    public int vol_time = 512;
    public int volfac_time = 20;
    public int cov_time = 512;

    public bool maximize_vol = false;
    public bool maximize_cov = true;

    public int normalization_factors = 1;

    public bool log_view = false;
    public bool visa_vardeutv = false;
    public bool show_tooltip = true;
    public bool hurst_optim = false;

    public int version;
    public int P_show;

    public void add_item(int[] models_standard) {
        // The new length is taken from models alone, so every other per-portfolio array is resized
        // to match it; with two portfolios, new_index is 3 and the new slot is index 2.
        int new_index = models.Length + 1; 
        Array.Resize(ref courtage, new_index);
        Array.Resize(ref start_condition, new_index);
        Array.Resize(ref compress, new_index);
        Array.Resize(ref robopt, new_index);
        Array.Resize(ref robpar, new_index);
        Array.Resize(ref models, new_index);
        Array.Resize(ref model_0, new_index);
        Array.Resize(ref window, new_index);

        int curr_index = new_index-1;
        // A fresh array per portfolio keeps entries from sharing storage.
        models[curr_index]            = new int[5];
        courtage[curr_index]          = 0.0;
        start_condition[curr_index]   = true;
        compress[curr_index]          = false;
        robopt[curr_index]            = false;
        robpar[curr_index]            = false;
        model_0[curr_index]           = 0;
        window[curr_index]            = "hanning_hard";

        // models_standard must have at least five elements, or this throws
        // IndexOutOfRangeException. The values are copied, so later changes to the caller's array
        // do not reach the settings.
        models[curr_index][0]     = models_standard[0];
        models[curr_index][1]     = models_standard[1];
        models[curr_index][2]     = models_standard[2];
        models[curr_index][3]     = models_standard[3];
        models[curr_index][4]     = models_standard[4];
    }

    /// <summary>
    /// index must lie between 0 and Length-1 of every per-portfolio array. Each array is rebuilt
    /// from the part before index and the part after it. For example, with length 4 and index 1,
    /// element 0 is copied first, then elements 2 and 3 move to positions 1 and 2. Each field is
    /// replaced as soon as its own copy is done.
    /// </summary>
    public void remove_item(int index) {
        //courtage
        double[] rem_list = new double[courtage.Length - 1];
        Array.Copy(courtage, 0, rem_list, 0, index);
        Array.Copy(courtage, index + 1, rem_list, index, courtage.Length - 1 - index);
        courtage = rem_list;
        //start_condition
        bool[] isum_list = new bool[start_condition.Length - 1];
        Array.Copy(start_condition, 0, isum_list, 0, index);
        Array.Copy(start_condition, index + 1, isum_list, index, start_condition.Length - 1 - index);
        start_condition = isum_list;
        //compress
        bool[] comp_list = new bool[compress.Length - 1];
        Array.Copy(compress, 0, comp_list, 0, index);
        Array.Copy(compress, index + 1, comp_list, index, compress.Length - 1 - index);
        compress = comp_list;
        //robopt
        bool[] isil_list = new bool[robopt.Length - 1];
        Array.Copy(robopt, 0, isil_list, 0, index);
        Array.Copy(robopt, index + 1, isil_list, index, robopt.Length - 1 - index);
        robopt = isil_list;
        //robpar
        bool[] isim_list = new bool[robpar.Length - 1];
        Array.Copy(robpar, 0, isim_list, 0, index);
        Array.Copy(robpar, index + 1, isim_list, index, robpar.Length - 1 - index);
        robpar = isim_list;

        //models
        int[][] models_tmp = new int[models.Length - 1][];
        Array.Copy(models, 0, models_tmp, 0, index);
        Array.Copy(models, index + 1, models_tmp, index, models.Length - 1 - index);
        models = models_tmp;
        //model_0
        int[] tmp_model_0 = new int[model_0.Length - 1];
        Array.Copy(model_0, 0, tmp_model_0, 0, index);
        Array.Copy(model_0, index + 1, tmp_model_0, index, model_0.Length - 1 - index);
        model_0 = tmp_model_0;
        //window
        string[] tmp_hurst_window = new string[window.Length - 1];
        Array.Copy(window, 0, tmp_hurst_window, 0, index);
        Array.Copy(window, index + 1, tmp_hurst_window, index, window.Length - 1 - index);
        window = tmp_hurst_window;
    }
    
    
    /// <summary>
    /// Scans every country and group and returns the short name of the first item whose long name
    /// matches, or null if none does. Countries whose sublist is null are skipped.
    /// </summary>
    public string get_name_short(string item_long) {
        foreach (country_list c in master_list.countries){
            if (c.sublist != null) {
                foreach(sub_country_list sub_c in c.sublist){
                    foreach(item item_c in sub_c.item_list){
                        if (item_long == item_c.item_name_long) {
                            // Both IndexOf lookups resolve back to the same sub_c and item_c, so
                            // this yields item_c.item_name_short.
                            return c.sublist[Array.IndexOf(c.sublist, sub_c)].item_list[Array.IndexOf(sub_c.item_list, item_c)].item_name_short;
                        }
                    }
                }
            }
        }
        return (null);
    }

    /// <summary>
    /// Uses the first country with a matching name and the group at sub_index, which must exist and
    /// have an item_list. Returns null when no country name matches.
    /// </summary>
    public string[] get_name_short(string country, int sub_index) {
        foreach (country_list c in master_list.countries){
            if (c.name == country) {
                item[] item_tmp = master_list.countries[Array.IndexOf(master_list.countries, c)].sublist[sub_index].item_list;
                int num_of_items = item_tmp.Length;
                string[] item_str = new  string[num_of_items];
                for (int i = 0; i < num_of_items; i++) {
                    item_str[i] = item_tmp[i].item_name_short;
                }
                return (item_str);
            }
        }
        return (null);
    }

    /// <summary>
    /// Walks the same items in the same order as the short-name overload, so the two returned
    /// arrays line up index by index.
    /// </summary>
    public string[] get_name_long(string country, int sub_index) {
        foreach (country_list c in master_list.countries){
            if (c.name == country) {
                item[] item_tmp = master_list.countries[Array.IndexOf(master_list.countries, c)].sublist[sub_index].item_list;
                int num_of_items = item_tmp.Length;
                string[] item_str = new string[num_of_items];
                for (int i = 0; i<num_of_items; i++) {
                    item_str[i] = item_tmp[i].item_name_long;
                    }
                return (item_str);
            }
        }
        return (null);
    }

    /// <summary>
    /// Returns the group names in sublist order. The result is an empty array, not null, when the
    /// country is absent or its sublist is null.
    /// </summary>
    public string[] get_sub_list(string country) {
        string[] sublist = new string[0];
        foreach (country_list c in master_list.countries){
            if (c.name == country) {
                country_list item_tmp = master_list.countries[Array.IndexOf(master_list.countries, c)];
                if (item_tmp.sublist != null) {
                    Array.Resize(ref sublist, item_tmp.sublist.Length);
                    foreach (sub_country_list item_list in master_list.countries[Array.IndexOf(master_list.countries, c)].sublist) {
                        sublist[Array.IndexOf(master_list.countries[Array.IndexOf(master_list.countries, c)].sublist, item_list)] = item_list.name;
                    }
                }
                return (sublist);
            }
        }
        return (sublist);
    }

    /// <summary>
    /// Returns the country names in stored order.
    /// </summary>
    public string[] get_country_list() {
        country_list[] country_tmp = master_list.countries;
        int num_of_countries = country_tmp.Length;
        string[] country_str = new string[num_of_countries];
        for (int i = 0; i<num_of_countries; i++) {
            country_str[i] = country_tmp[i].name;
        }
        return (country_str);
    }

    public int get_country_index(string country) {
        // 999 is the not-found result. The loop does not stop at a match, so with duplicate names
        // the last one wins: for countries A, B, A, asking for A gives 2.
        int country_index = 999;
        foreach (country_list c in master_list.countries) {
            if (c.name == country) {
                country_index = Array.IndexOf(master_list.countries, c);
            }
        }
        return(country_index);
    }

    public int get_sub_index(string country, string sub_name) {
        // Returns 999 when either the country or the group is missing, also when the country's
        // sublist is null. The last matching group wins, as in get_country_index.
        int sub_index = 999;
        foreach (country_list c in master_list.countries) {
            if (c.name == country && c.sublist != null) {
                foreach (sub_country_list group in master_list.countries[Array.IndexOf(master_list.countries, c)].sublist) {
                    if (group.name == sub_name) {
                        sub_index = Array.IndexOf(master_list.countries[Array.IndexOf(master_list.countries, c)].sublist, group);
                    }
                }
            }
        }
        return (sub_index);
    }

    /// <summary>
    /// name_short must be at least as long as name_long. Every country with a matching name has its
    /// group at sub_index refilled.
    /// </summary>
    public void set_items(string country, int sub_index, string[] name_long, string[] name_short) {
        foreach (country_list c in master_list.countries) {
            if (c.name == country) {
                if (master_list.countries[Array.IndexOf(master_list.countries, c)].sublist[sub_index].item_list == null) {
                    master_list.countries[Array.IndexOf(master_list.countries, c)].sublist[sub_index].item_list = new item[0];
                }
                // After resizing to name_long.Length, every slot is overwritten with a new item,
                // so no earlier item object survives.
                Array.Resize(ref master_list.countries[Array.IndexOf(master_list.countries, c)].sublist[sub_index].item_list, name_long.Length);
                for (int i = 0; i < name_long.Length; i++) {
                    master_list.countries[Array.IndexOf(master_list.countries, c)].sublist[sub_index].item_list[i] = new item();
                    master_list.countries[Array.IndexOf(master_list.countries, c)].sublist[sub_index].item_list[i].item_name_long  = name_long[i];
                    master_list.countries[Array.IndexOf(master_list.countries, c)].sublist[sub_index].item_list[i].item_name_short = name_short[i];
                }
            }
        }
    }

    /// <summary>
    /// Replaces all groups of each matching country with new, named groups, discarding their
    /// previous items; set_items then fills each group by index.
    /// </summary>
    public void set_sublist(string country, string[] sub_list) {
        foreach (country_list c in master_list.countries) {
            if (c.name == country) {
                master_list.countries[Array.IndexOf(master_list.countries, c)].sublist = new sub_country_list[sub_list.Length];
                for (int i = 0; i < sub_list.Length; i++) {
                    master_list.countries[Array.IndexOf(master_list.countries, c)].sublist[i] = new sub_country_list();
                    master_list.countries[Array.IndexOf(master_list.countries, c)].sublist[i].name = sub_list[i];
                }
            }
        }
    }

    public void clear_sublist(string country) {
        foreach (country_list c in master_list.countries) {
            if (c.name == country) {
                // A null sublist makes get_sub_list return an empty array and makes the long-name
                // search skip this country.
                master_list.countries[Array.IndexOf(master_list.countries, c)].sublist = null;
            }
        }
    }

    /// <summary>
    /// Builds a new master_list, discarding the whole previous hierarchy, groups and items
    /// included.
    /// </summary>
    public void set_countrylist(string[] country_list) {
        master_list = new master_list_class();
        // The global:: qualifier is needed because the parameter named country_list hides the type
        // of the same name.
        master_list.countries = new global::country_list[country_list.Length];
        for (int i = 0; i < country_list.Length; i++) {
            master_list.countries[i] = new global::country_list();
            master_list.countries[i].name = country_list[i];
        }
    }
}
