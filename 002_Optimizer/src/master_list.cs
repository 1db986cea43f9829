/*
 * Three serializable levels of lists: master_list_class holds countries, each country_list holds
 * named sub lists, and each sub_country_list holds item entries. Every level's deep_copy builds a
 * new object, copies the name and calls deep_copy on each child. The copy therefore shares no
 * arrays with its source, and a null array stays null in the copy.
 */
using System;

[Serializable()]
class sub_country_list
{
    public string name;
    /// <summary>
    /// Null until assigned; deep_copy keeps it null instead of making an empty array.
    /// </summary>
    public item[] item_list;

    public sub_country_list()
    {
        item_list = null;
        name = "";
    }

    /// <summary>
    /// A null entry inside item_list would make the loop throw NullReferenceException.
    /// </summary>
    public sub_country_list deep_copy()
    {
        sub_country_list new_object;
        new_object = new sub_country_list();

        // string.Copy gives the copy its own string instance.
        new_object.name = string.Copy(name);
        if (item_list != null)
        {
            new_object.item_list = new item[item_list.Length];
            for (int i = 0; i < item_list.Length; i++)
            {
                new_object.item_list[i] = item_list[i].deep_copy();
            }
        }

        return new_object;
    }
}

[Serializable()]
class country_list
{
    public string name;
    /// <summary>
    /// Null until assigned, and kept null by deep_copy, as with item_list.
    /// </summary>
    public sub_country_list[] sublist;

    public country_list()
    {
        sublist = null;
        name = "";
    }

    public country_list deep_copy()
    {
        country_list new_object;
        new_object = new country_list();

        new_object.name = string.Copy(name);
        if (sublist != null)
        {
            new_object.sublist = new sub_country_list[sublist.Length];
            for (int i = 0; i < sublist.Length; i++)
            {
                new_object.sublist[i] = sublist[i].deep_copy();
            }
        }

        return new_object;
    }


}

[Serializable()]
class master_list_class
{
    public country_list[] countries;

    public master_list_class()
    {
        countries = null;
    }

    /// <summary>
    /// Copies every country, which in turn copies its sub lists and their items, so the whole tree
    /// is duplicated.
    /// </summary>
    public master_list_class deep_copy()
    {

        master_list_class new_object;
        new_object = new master_list_class();
        if (countries != null)
        {
            new_object.countries = new country_list[countries.Length];
            for (int i = 0; i < countries.Length; i++)
            {
                new_object.countries[i] = countries[i].deep_copy();
            }
        }

        return new_object;
    }
}
