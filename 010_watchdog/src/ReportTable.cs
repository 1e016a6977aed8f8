/*
 * A DataTable with a single string column, "UpdateProgress", that lists unsent documents and
 * unsent locations as formatted text rows. FillRows merges the two arrays newest first, and the
 * private helpers turn each entry into a line of text with its date.
 */
using System.Data;
using BramelinDrvAPI;

public sealed class ReportTable : DataTable
{
	public ReportTable()
	{
		this.Columns.Add("UpdateProgress", typeof(string));
	}

	private string GetAddressMessage(string street, string buildNumber, string orientationNumber, string zip, string city)
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		// The street line is written only when a street or a number is present. For example,
		// street "Main", numbers "12" and "3", zip "12345" and city "Town" give "Main 12/3", a
		// line break, then "12345 Town". All-empty input gives an empty string.
		if (!string.IsNullOrEmpty(street) || !string.IsNullOrEmpty(buildNumber) || !string.IsNullOrEmpty(orientationNumber))
		{
			if (!string.IsNullOrEmpty(street))
			{
				stringBuilder.Append(street + " ");
			}
			if (!string.IsNullOrEmpty(buildNumber) && !string.IsNullOrEmpty(orientationNumber))
			{
				stringBuilder.Append(buildNumber + "/" + orientationNumber);
			}
			else if (!string.IsNullOrEmpty(buildNumber))
			{
				stringBuilder.Append(buildNumber);
			}
			else if (!string.IsNullOrEmpty(orientationNumber))
			{
				stringBuilder.Append(orientationNumber);
			}
			stringBuilder.AppendLine();
		}
		if (!string.IsNullOrEmpty(zip))
		{
			stringBuilder.Append(zip + " ");
		}
		if (!string.IsNullOrEmpty(city))
		{
			stringBuilder.Append(city);
		}
		return stringBuilder.ToString();
	}

	private string GetLocationMessage(Poloha polohaMessage)
	{
		// GPS is used only when both coordinates are non-zero: Lat 48.1 with Lon 0 falls through
		// to the address forms. Note that Lon is printed before Lat.
		if (polohaMessage.Lat != 0f && polohaMessage.Lon != 0f)
		{
			return string.Format("GPS: Lon {0}, Lat {1}\r\nDátum: {2}", polohaMessage.Lon, polohaMessage.Lat, polohaMessage.DatumVytvorenia);
		}
		if (!string.IsNullOrEmpty(polohaMessage.InaAdresa))
		{
			return string.Format("Iná adresa: {0}\r\nDátum: {1}", polohaMessage.InaAdresa, polohaMessage.DatumVytvorenia);
		}
		return string.Format("Adresa: {0}\r\nDátum: {1}", this.GetAddressMessage(polohaMessage.Ulica, polohaMessage.SupisneCislo, polohaMessage.OrientacneCislo, polohaMessage.Psc, polohaMessage.Mesto), polohaMessage.DatumVytvorenia);
	}

	private string GetDocumentMessage(Doklad dokladPtr)
	{
		// The type code picks the label by ordinal string comparison. Any other code, including
		// null, gets the unlabelled "Suma:" form.
		if (dokladPtr.Typ == "F")
		{
			return string.Format("Fiškálny doklad: Suma {0} €, Číslo {1}\r\nDátum: {2}", dokladPtr.Suma, dokladPtr.CisloDokladu, dokladPtr.DatumVytvorenia);
		}
		if (dokladPtr.Typ == "U")
		{
			return string.Format("Doklad uzavretia: Suma {0} €, Číslo {1}\r\nDátum: {2}", dokladPtr.Suma, dokladPtr.CisloDokladu, dokladPtr.DatumVytvorenia);
		}
		if (dokladPtr.Typ == "Z")
		{
			return string.Format("Záloha: Suma {0} €, Číslo {1}\r\nDátum: {2}", dokladPtr.Suma, dokladPtr.CisloDokladu, dokladPtr.DatumVytvorenia);
		}
		if (dokladPtr.Typ == "SLD")
		{
			return string.Format("Letecká spoločnosť: Suma {0} €, Číslo {1}\r\nDátum: {2}", dokladPtr.Suma, dokladPtr.CisloDokladu, dokladPtr.DatumVytvorenia);
		}
		if (dokladPtr.Typ == "D")
		{
			return string.Format("Dobropis: Suma {0} €, Číslo {1}\r\nDátum: {2}", dokladPtr.Suma, dokladPtr.CisloDokladu, dokladPtr.DatumVytvorenia);
		}
		return string.Format("Suma: {0} €, Číslo {1}\r\nDátum: {2}", dokladPtr.Suma, dokladPtr.CisloDokladu, dokladPtr.DatumVytvorenia);
	}

	/// <summary>
	/// Merges from the end of both arrays, which assumes each array is in ascending date order, so
	/// rows come out newest first. For example, documents dated 1 and 3 with a location dated 2
	/// give document 3, then location 2, then document 1. On equal dates the document goes first,
	/// because the comparison is strict. Clear runs first, so each call replaces the earlier rows.
	/// </summary>
	public void FillRows(ReportNeodoslaneStatus tablica3rdPtr)
	{
		this.Clear();
		int i = tablica3rdPtr.NeodoslaneDokaldy.Length - 1;
		int j = tablica3rdPtr.NeodoslanePolohy.Length - 1;
		while (i >= 0 || j >= 0)
		{
			Doklad doklad = (i >= 0) ? tablica3rdPtr.NeodoslaneDokaldy[i] : null;
			Poloha poloha = (j >= 0) ? tablica3rdPtr.NeodoslanePolohy[j] : null;
			string text = string.Empty;
			if (poloha != null && doklad != null)
			{
				if (poloha.DatumVytvorenia > doklad.DatumVytvorenia)
				{
					text = this.GetLocationMessage(poloha);
					j--;
				}
				else
				{
					text = this.GetDocumentMessage(doklad);
					i--;
				}
			}
			else if (poloha != null)
			{
				text = this.GetLocationMessage(poloha);
				j--;
			}
			else if (doklad != null)
			{
				text = this.GetDocumentMessage(doklad);
				i--;
			}
			base.Rows.Add(new object[]
			{
				text
			});
		}
	}
}
