using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Καταγραφή και αναπαραγωγή των πλήκτρων που ενεργοποιούν Εντολές του συστήματος
/// </summary>
public sealed class KeyBindingSet
{
	private Document engine;

	/// <summary>
	/// Holds Keys values and KeyValuePair&lt;char, Keys&gt; pairs in recording order; replay and
	/// XML export both branch on the runtime type of each item.
	/// </summary>
	private readonly List<object> bindings = new List<object>();

	private bool enabled;

	private bool capturing;

	/// <summary>
	/// Δημιουργία της κλάσης ελέγχου των πλήκτρων
	/// </summary>
	/// <param name="document">
	/// Το έγγραφο στο οποίο εφαρμόζονται τα πλήκτρα
	/// </param>
	internal KeyBindingSet(Document document)
	{
		SetEngine(document);
		// A new set starts enabled but not capturing, with an empty list.
		SetEnabled(true);
	}

	/// <summary>
	/// Ερώτηση για την κατάσταση του ελεγκτή των πλήκτρων
	/// </summary>
	public bool IsEnabled()
	{
		return this.enabled;
	}

	/// <summary>
	/// Θέτει την κατάσταση του ελεγκτή των πλήκτρων
	/// </summary>
	/// <param name="v">
	/// true, αν ο έλεγχος είναι ενεργός
	/// </param>
	public void SetEnabled(bool v)
	{
		this.enabled = v;
	}

	/// <summary>
	/// Ερώτηση αν γίνεται καταγραφή των πλήκτρων
	/// </summary>
	public bool IsCapturing()
	{
		return this.capturing;
	}

	/// <summary>
	/// Θέτει την κατάσταση καταγραφής των πλήκτρων
	/// </summary>
	/// <param name="value">Η κατάσταση</param>
	public void SetCapturing(bool value)
	{
		this.capturing = value;
		// The document is notified after every capture change, including when replay switches
		// capture off.
		this.GetEngine().exh();
	}

	/// <summary>
	/// Ερώτηση για το έγγραφο της κλάσης
	/// </summary>
	public Document GetEngine()
	{
		return this.engine;
	}

	/// <summary>
	/// Θέτει το έγγραφο της κλάσης
	/// </summary>
	/// <param name="value">
	/// Το έγγραφο της κλάσης
	/// </param>
	private void SetEngine(Document value)
	{
		this.engine = value;
	}

	/// <summary>
	/// Αναπαραγωγή των πλήκτρων που καταγράφηκαν
	/// </summary>
	public void ReplayBindings()
	{
		// Capture is switched off first so keys sent during replay are not recorded again into the
		// list being iterated, which would throw on the modified collection.
		this.SetCapturing(false);
		this.GetEngine().ala();
		this.GetEngine().exo().fet();
		this.GetEngine().ald();
		// Items of any other type are skipped silently.
		foreach (var item in this.bindings)
		{
			if (item is Keys)
			{
				this.GetEngine().__n27a53c3418ba79eab11097f0((Keys)item);
			}

			if (item is KeyValuePair<char, Keys>)
			{
				var pair = (KeyValuePair<char, Keys>)item;
				this.GetEngine().__n27a53c3418ba79eab11097f0(pair.Key, pair.Value);
			}
		}

		this.GetEngine().ale();
		this.GetEngine().exo().fev();
		this.GetEngine().alb();
	}

	/// <summary>
	/// Προσθήκη του πλήκτρου
	/// </summary>
	/// <param name="key">
	/// Το πλήκτρο
	/// </param>
	/// <param name="value">
	/// Το πλήκτρο ελέγχου
	/// </param>
	public void AddCharBinding(char key, Keys value)
	{
		this.bindings.Add(new KeyValuePair<char, Keys>(key, value));
	}

	/// <summary>
	/// Προσθήκη του πλήκτρου
	/// </summary>
	/// <param name="key">
	/// Το πλήκτρο
	/// </param>
	public void AddKeyBinding(Keys key)
	{
		this.bindings.Add(key);
	}

	/// <summary>
	/// Καθαρισμός της λίστας
	/// </summary>
	public void ClearBindings()
	{
		this.bindings.Clear();
	}

	/// <summary>
	/// Καταγραφή του πλήκτρου
	/// </summary>
	/// <param name="key">
	/// Το πλήκτρο
	/// </param>
	internal void RecordKey(Keys key)
	{
		// Keys arriving while capture is off are dropped, so recording only happens between
		// SetCapturing(true) and SetCapturing(false).
		if (!this.IsCapturing())
		{
			return;
		}
		this.AddKeyBinding(key);
	}

	/// <summary>
	/// Καταγραφή του πλήκτρου
	/// </summary>
	/// <param name="key">
	/// Το πλήκτρο
	/// </param>
	/// <param name="value">
	/// Το πλήκτρο ελέγχου
	/// </param>
	internal void RecordCharKey(char key, Keys value)
	{
		if (!this.IsCapturing())
		{
			return;
		}
		this.AddCharBinding(key, value);
	}

	/// <summary>
	/// The is empty.
	/// </summary>
	/// <returns>
	/// The <see cref="bool"/>.
	/// </returns>
	[SuppressMessage("ReSharper", "SimplifyConditionalTernaryExpression")]
	public bool IsEmpty()
	{
		return this.bindings.Count == 0;
	}

	/// <summary>
	/// Ερώτηση για την κατάσταση της λίστας σε μορφή XML
	/// </summary>
	/// <returns>
	/// Η κατάσταση σε μορφή XML
	/// </returns>
	[SuppressMessage("ReSharper", "PossibleNullReferenceException")]
	public string ToDisplayString()
	{
		var previousCulture = Thread.CurrentThread.CurrentUICulture;
		// The UI culture is switched to invariant so KeysConverter writes key names that
		// LoadFromXml can read back on any machine. An exception here leaves the thread on the
		// invariant culture, because the restore is not in a finally block.
		Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
		var converter = new KeysConverter();
		var builder = new StringBuilder("<list>");
		builder.AppendLine();
		foreach (var item in this.bindings)
		{
			if (item is Keys)
			{
				builder.AppendFormat(@"<key type=""key"" key=""{0}"" />", converter.ConvertToString((Keys)item));
			}
			else if (item is KeyValuePair<char, Keys>)
			{
				var pair = (KeyValuePair<char, Keys>)item;
				// The char is written as its integer code, for example 'A' as 65, so control and
				// markup characters never appear raw inside the attribute.
				builder.AppendFormat(@"<key type=""charkey"" char=""{0}"" key=""{1}"" />", (int)pair.Key, converter.ConvertToString(pair.Value));
			}
		}

		builder.AppendLine("</list>");
		Thread.CurrentThread.CurrentUICulture = previousCulture;
		return builder.ToString();
	}

	/// <summary>
	/// Φόρτωση από την κατάσταση σε μορφή XML
	/// </summary>
	/// <param name="v">
	/// Η κατάσταση σε μορφή XML
	/// </param>
	[SuppressMessage("ReSharper", "PossibleMistakenCallToGetType.2")]
	[SuppressMessage("ReSharper", "ExceptionNotDocumented")]
	[SuppressMessage("ReSharper", "AssignNullToNotNullAttribute")]
	public void LoadFromXml(string v)
	{
		// The field is set directly rather than through SetCapturing, so loading does not notify
		// the document.
		this.capturing = false;
		this.ClearBindings();
		// Null or empty input leaves an empty list; the previous bindings are already cleared.
		if (string.IsNullOrEmpty(v))
		{
			return;
		}

		var document = new XmlDocument();
		// With no resolver, external entities and DTDs in the input are not fetched.
		document.XmlResolver = null;
		document.LoadXml(v);
		// Only key elements directly under a root named list with type key or charkey are read;
		// other elements are ignored.
		var nodes = document.SelectNodes(@"list/key[@type=""key"" or @type=""charkey""]");
		var previousCulture = Thread.CurrentThread.CurrentUICulture;
		// The culture must match the one used in ToDisplayString so key names parse the same way.
		// A parse failure throws before the culture is restored, and the bindings loaded so far
		// are kept.
		Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
		var converter = new KeysConverter();
		if (nodes != null)
		{
			foreach (XmlElement item in nodes)
			{
				var charAttribute = item.GetAttributeNode("char");
				var keyAttribute = item.GetAttributeNode("key");
				if (charAttribute != null)
				{
					if (keyAttribute != null)
					{
						// int.Parse uses the current culture and throws on non-numeric text;
						// casting to char keeps only the low 16 bits.
						this.AddCharBinding((char)int.Parse(charAttribute.Value), (Keys)converter.ConvertFromString(keyAttribute.Value));
					}
					else
					{
						// A charkey without a key attribute is loaded with Keys.None rather than
						// being skipped.
						this.AddCharBinding((char)int.Parse(charAttribute.Value), Keys.None);
					}
				}
				else
				{
					// An element with neither attribute adds nothing.
					if (keyAttribute != null)
					{
						this.AddKeyBinding((Keys)converter.ConvertFromString(keyAttribute.Value));
					}
				}
			}
		}

		Thread.CurrentThread.CurrentUICulture = previousCulture;
	}
}
