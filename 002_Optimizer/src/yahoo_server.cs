/*
 * Talks to a web quote service with form-encoded HTTP POST requests and unpacks the replies by
 * searching the returned text for tags. download fills the parallel date and kurs arrays, where
 * index i of one matches index i of the other, and sets tu from the reply's ver field.
 * get_name_country fills name_long and country, and get_tu returns a flag directly. Each call
 * builds a Windows-1252 body, sends it over HTTP 1.0, reads the whole reply into one string, then
 * cuts the values out. A missing tag or separator in the reply makes the cutting throw instead of
 * yielding empty values.
 */
using System;
using System.Text.RegularExpressions;
using System.Net;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

class yahoo_server
{

    /// <summary>
    /// Dates of the downloaded prices, one per kurs entry at the same index.
    /// </summary>
    public DateTime[] date;
    public double[] kurs;

    public string[] items_short;
    public string[] items;
    public string[] sublist;

    public string[] country_list;
    /// <summary>
    /// country and name_long are set together by get_name_country.
    /// </summary>
    public string country;
    public string name_long;

    /// <summary>
    /// False when the last download's ver field was exactly "u", true for any other value,
    /// including an empty one.
    /// </summary>
    public bool tu;


    public  yahoo_server()
    {
        // Starting with empty arrays lets callers read Length before any download has run.
        date = new DateTime[0];
        kurs = new double[0];
        items = new string[0];
        items_short = new string[0];
    }

    /// <summary>
    /// Posts ui and returns true only when the first lowercase-only text between tags in the reply
    /// is exactly "true"; any other word gives false.
    /// </summary>
    public bool get_tu(string ui)
    {

        string post_data = "ui=ZZZ";
        post_data = post_data.Replace("ZZZ", ui);

        //Construct a byte array containing the Windows-1252 bytes of the post_data
        byte[] post_bytes = System.Text.Encoding.GetEncoding(1252).GetBytes(post_data);

        // Windows-1252 encodes each character as one byte, so the character count equals the
        // number of bytes sent and declared as ContentLength.
        int post_len = post_data.Length;
        //Prepare the HttpWebRequest
        HttpWebRequest req = WebRequest.Create(@"http://www.quotes-service.example/Yahoo.asmx/cup") as HttpWebRequest;
        req.Method = "POST";
        req.ContentType = "application/x-www-form-urlencoded";
        req.ContentLength = post_len;
        req.Accept = "*/*";
        req.Referer = "http://www.quotes-service.example/index.asmx?op=cup";
        req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727)";
        req.ProtocolVersion = HttpVersion.Version10;
        req.AllowAutoRedirect = true;
        req.Headers.Add("Accept-Language:sv");

        //Write post_data to the Request Stream
        Stream rs_stream = req.GetRequestStream();
        rs_stream.Write(post_bytes, 0, post_len);
        rs_stream.Close();

        //Get the response
        HttpWebResponse webResp = req.GetResponse() as HttpWebResponse;

        //Read the response 
        StreamReader sr = new StreamReader(webResp.GetResponseStream());
        string html = sr.ReadToEnd();
        sr.Close();
        webResp.Close();

        string tu_str;
        // Matches a run of lowercase letters between '>' and '<', such as ">true<" in
        // "<boolean>true</boolean>"; text with capitals or digits is skipped.
        Regex between_tags = new Regex(@">[a-z]+<");
        MatchCollection matches;
        matches = between_tags.Matches(html);
        // If the reply has no such run, matches[0] throws ArgumentOutOfRangeException.
        tu_str = matches[0].Value;

        tu_str = tu_str.Replace("<", "");
        tu_str = tu_str.Replace(">", "");

        if (tu_str == "true")
        {
            return true;
        }
        else
        {
            return false;
        }

    }








    /// <summary>
    /// Requests prices for name_short from the given year, month and day, then replaces date and
    /// kurs with the reply's values and updates tu.
    /// </summary>
    public void download(string name_short, string from_year, string from_month, string from_day, string ui)
    {


        string post_data = "item_name_short=XXXXXX&from_year=YYYYYY&from_month=MMMMMM&from_day=DDDDDD&ui=ZZZZZZ";
        post_data = post_data.Replace("XXXXXX", name_short);
        post_data = post_data.Replace("YYYYYY", from_year);
        post_data = post_data.Replace("MMMMMM", from_month);
        post_data = post_data.Replace("DDDDDD", from_day);
        post_data = post_data.Replace("ZZZZZZ", ui);

        //Construct a byte array containing the Windows-1252 bytes of the post_data
        byte[] post_bytes = System.Text.Encoding.GetEncoding(1252).GetBytes(post_data);

        int post_len = post_data.Length;
        //Prepare the HttpWebRequest
        HttpWebRequest req = WebRequest.Create(@"http://www.quotes-service.example/Yahoo.asmx/get_kurs") as HttpWebRequest;
        req.Method = "POST";
        req.ContentType = "application/x-www-form-urlencoded";
        req.ContentLength = post_len;
        req.Accept = "*/*";
        req.Referer = "http://www.quotes-service.example/Yahoo.asmx?op=get_kurs";
        req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727)";
        req.ProtocolVersion = HttpVersion.Version10;
        req.AllowAutoRedirect = true;
        req.Headers.Add("Accept-Language:sv");

        //Write post_data to the Request Stream
        Stream rs_stream = req.GetRequestStream();
        rs_stream.Write(post_bytes, 0, post_len);
        rs_stream.Close();

        //Get the response
        HttpWebResponse webResp = req.GetResponse() as HttpWebResponse;

        //Read the response 
        StreamReader sr = new StreamReader(webResp.GetResponseStream(), System.Text.Encoding.GetEncoding(1252));
        // This reply is decoded as Windows-1252, while get_tu and get_name_country read theirs
        // with the reader's default encoding.
        string html = sr.ReadToEnd();
        sr.Close();
        webResp.Close();



        int start_index, end_index;
        start_index = html.IndexOf("<kurs_str>");
        end_index = html.IndexOf("</kurs_str>");


        string kurs_str;
        // Remove(end_index) keeps everything before the closing tag, and the next Remove drops
        // everything up to and including the 10-character opening tag; "<kurs_str>12.5
        // 13.0</kurs_str>" leaves "12.5 13.0". If a tag is absent, IndexOf gives -1 and Remove
        // throws.
        kurs_str = html.Remove(end_index);
        kurs_str = kurs_str.Remove(0, start_index + 10);





        int start_index2, end_index2;
        start_index2 = html.IndexOf("<date_str>");
        end_index2 = html.IndexOf("</date_str>");


        string date_str;
        date_str = html.Remove(end_index2);
        // "<date_str>" is also 10 characters long, so the same offset applies.
        date_str = date_str.Remove(0, start_index2 + 10);


        int start_index3, end_index3;
        start_index3 = html.IndexOf("<ver>");
        end_index3 = html.IndexOf("</ver>");


        string ver_str;
        ver_str = html.Remove(end_index3);
        // "<ver>" is 5 characters long, hence the offset of 5.
        ver_str = ver_str.Remove(0, start_index3 + 5);








        //transform the strings to kurser and dates
        CultureInfo culture = new CultureInfo("en-US", false);
        NumberFormatInfo f;
        f = culture.NumberFormat;
        f.NumberDecimalSeparator = ".";

        // Values are separated by single spaces, so two spaces in a row would produce an empty
        // entry.
        string[] kurs__array = kurs_str.Split(' ');
        string[] date__array = date_str.Split(' ');




        // Resizing to the reply's counts replaces the previous download; older entries beyond the
        // new length are dropped.
        Array.Resize(ref date, date__array.Length);
        Array.Resize(ref kurs, kurs__array.Length);

        CultureInfo culture2 = new CultureInfo("sv-SE", false);

        // The loop is bounded by the price count and reads the date at the same index, so the
        // reply needs at least as many dates as prices. With 3 of each, kurs[2] and date[2]
        // describe the same day.
        for (int i = 0; i < kurs__array.Length; i++)
        {
            kurs[i] = Module1.parse(kurs__array[i]);
            // Dates are parsed with sv-SE culture rules whatever the machine's own settings are.
            date[i] = DateTime.Parse(date__array[i], culture2);
        }


        if (ver_str == "u")
        {
            tu = false;
        }
        else
        {
            tu = true;
        }
    }



    /// <summary>
    /// Posts yahoo_id and stores the long name and country cut from the reply's items_str element.
    /// </summary>
    public void get_name_country(string yahoo_id)
    {
        string post_data = "name_short=" + yahoo_id;

        //Construct a byte array containing the Windows-1252 bytes of the post_data
        byte[] post_bytes = System.Text.Encoding.GetEncoding(1252).GetBytes(post_data);

        int post_len = post_data.Length;
        //Prepare the HttpWebRequest
        HttpWebRequest req = WebRequest.Create(@"http://www.quotes-service.example/Yahoo.asmx/get_name_country") as HttpWebRequest;
        req.Method = "POST";
        req.ContentType = "application/x-www-form-urlencoded";
        req.ContentLength = post_len;
        req.Accept = "*/*";
        req.Referer = "http://www.quotes-service.example/Yahoo.asmx?op=get_items";
        req.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727)";
        req.ProtocolVersion = HttpVersion.Version10;
        req.AllowAutoRedirect = true;
        req.Headers.Add("Accept-Language:sv");

        //Write post_data to the Request Stream
        Stream rs_stream = req.GetRequestStream();
        rs_stream.Write(post_bytes, 0, post_len);
        rs_stream.Close();

        //Get the response
        HttpWebResponse webResp = req.GetResponse() as HttpWebResponse;

        //Read the response 
        StreamReader sr = new StreamReader(webResp.GetResponseStream());
        string html = sr.ReadToEnd();
        sr.Close();
        webResp.Close();





        int start_index, end_index;
        start_index = html.IndexOf("<items_str>");
        end_index = html.IndexOf("</items_str>");

        string items_str;
        items_str = html.Remove(end_index);
        // "<items_str>" is 11 characters long, hence the offset of 11.
        items_str = items_str.Remove(0, start_index + 11);

        //transform the strings to item

        string[] items__array;     // long name, country
        Regex separator;
        separator = new Regex(@"--XX--");

        // The content is "long name--XX--country"; "Name--XX--Land" gives name_long "Name" and
        // country "Land". Without a separator the split returns one element and reading index 1
        // throws IndexOutOfRangeException, and any parts after a second separator are ignored.
        items__array = separator.Split(items_str);
        name_long = items__array[0];
        country = items__array[1];

    }
}
