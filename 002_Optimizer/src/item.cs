/*
 * One equity of the market lists: its long name and its ticker (short name).
 */
using System;

[Serializable()]
class item
{
    public string item_name_long;
    public string item_name_short;

    public item()
    {
        item_name_long = "";
        item_name_short = "";
    }

    public item deep_copy()
    {
        item new_object = new item();
        new_object.item_name_long = string.Copy(item_name_long);
        new_object.item_name_short = string.Copy(item_name_short);
        return new_object;
    }
}
