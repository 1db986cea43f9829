/*
 * Holds one price history, with values in kursdata, matching dates in dates, and name fields.
 * deep_copy builds a copy with its own arrays and new string instances, so changing the copy's
 * arrays leaves the original intact.
 */
using System;

[Serializable()]
class database
{
	public double[] kursdata;
	public System.DateTime[] dates;
	public string name;
	public string name_short;
	public string company;

	public database()
	{
		this.name="";
		this.name_short="";
		this.company="";
		this.kursdata = new double[0];
		this.dates = new System.DateTime[0];
	}

	public database deep_copy()
	{
		database st;
		st = new database();
		st.name = string.Copy(name);
		st.name_short = string.Copy(name_short);
		st.company = string.Copy(company);
		Array.Resize <double>(ref st.kursdata, kursdata.Length);
		Array.Resize <System.DateTime>(ref st.dates, dates.Length);

		System.Array.Copy(kursdata, st.kursdata, kursdata.Length);
		System.Array.Copy(dates, st.dates, dates.Length);
		return st;
	}
}
