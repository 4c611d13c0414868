using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace AppLanguage
{
	/// <summary>
	/// The texts of one language, read from Language/&lt;Id&gt;.xml in the program's folder:
	/// &lt;Language NameEnglish="…" NameNative="…"&gt;&lt;Section Name="…"&gt;&lt;Text Key="…"&gt;text&lt;/Text&gt;.
	/// A section is a form's Name (or "AppTexte"), a key a control's Name (or an AppTexte field).
	/// A text the file lacks comes back as its key; with the app.config switch
	/// Language.EditMissingTexts on, FormText asks for it first and the file keeps the answer.
	/// </summary>
	public class Language
	{
		public const string constDefaultId = "de";

		private string m_Folder;
		private string m_Id;
		private string m_NameNative;
		private string m_NameEnglish;
		private Dictionary<string, Dictionary<string, string>> m_Texts;

		public Language(string _Id)
		{
			m_Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language");
			Load(_Id);
		}

		public Language() : this(constDefaultId)
		{
		}

		/// <summary>The id of the loaded language (its file name), as Load takes it.</summary>
		public string Id
		{
			get { return m_Id; }
		}

		public string NameNative
		{
			get { return m_NameNative; }
		}

		public string NameEnglish
		{
			get { return m_NameEnglish; }
		}

		private string FilePath(string _Id)
		{
			return Path.Combine(m_Folder, _Id + ".xml");
		}

		/// <summary>
		/// Switches this object to another language. An id without a file falls back to the
		/// default language.
		/// </summary>
		public void Load(string _Id)
		{
			if (string.IsNullOrEmpty(_Id) || !File.Exists(FilePath(_Id)))
				_Id = constDefaultId;
			m_Id = _Id;
			m_Texts = new Dictionary<string, Dictionary<string, string>>();
			XmlDocument doc = new XmlDocument();
			doc.Load(FilePath(_Id));
			m_NameNative = doc.DocumentElement.GetAttribute("NameNative");
			m_NameEnglish = doc.DocumentElement.GetAttribute("NameEnglish");
			foreach (XmlElement section in doc.DocumentElement.SelectNodes("Section"))
			{
				Dictionary<string, string> texts = new Dictionary<string, string>();
				foreach (XmlElement text in section.SelectNodes("Text"))
					texts[text.GetAttribute("Key")] = text.InnerText;
				m_Texts[section.GetAttribute("Name")] = texts;
			}
		}

		/// <summary>
		/// Every language file found: its native name -> its id.
		/// </summary>
		public Hashtable Languages()
		{
			Hashtable languages = new Hashtable();
			foreach (string file in Directory.GetFiles(m_Folder, "*.xml"))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(file);
				languages[doc.DocumentElement.GetAttribute("NameNative")] = Path.GetFileNameWithoutExtension(file);
			}
			return languages;
		}

		public string TranslateText(string _Section, string _Key)
		{
			Dictionary<string, string> texts;
			string text;
			if (m_Texts.TryGetValue(_Section, out texts) && texts.TryGetValue(_Key, out text))
				return text;
			if (EditMissingTexts)
				return AskText(_Section, _Key);
			return _Key;
		}

		/// <summary>
		/// Sets the text of a control or menu item, keyed by the owner's and the item's Name. Any
		/// other field a form hands in (null, input controls, setup objects …) is left alone: the
		/// forms translate before they fill their input controls.
		/// </summary>
		public void TranslateObject(Control _Owner, object _Item)
		{
			Control control = _Item as Control;
			if (control != null)
			{
				if (control is Label || control is ButtonBase || control is GroupBox || control is TabPage)
					control.Text = TranslateText(_Owner.Name, control.Name);
				return;
			}
			ToolStripItem item = _Item as ToolStripItem;
			if (item != null && !(item is ToolStripSeparator) && !string.IsNullOrEmpty(item.Name))
				item.Text = TranslateText(_Owner.Name, item.Name);
		}

		private static bool EditMissingTexts
		{
			get
			{
				bool edit;
				return bool.TryParse(ConfigurationManager.AppSettings["Language.EditMissingTexts"], out edit) && edit;
			}
		}

		/// <summary>
		/// Asks for a text the loaded language lacks and keeps it in that language's file.
		/// </summary>
		private string AskText(string _Section, string _Key)
		{
			FormText form = new FormText();
			form.Pfad = _Section + "/" + _Key;
			form.English = m_NameEnglish;
			form.Native = m_NameNative;
			form.Value = _Key;
			form.ShowDialog();
			string text = form.Value;
			form.Dispose();

			if (!m_Texts.ContainsKey(_Section))
				m_Texts[_Section] = new Dictionary<string, string>();
			m_Texts[_Section][_Key] = text;

			XmlDocument doc = new XmlDocument();
			doc.Load(FilePath(m_Id));
			XmlElement section = (XmlElement)doc.DocumentElement.SelectSingleNode("Section[@Name='" + _Section + "']");
			if (section == null)
			{
				section = doc.CreateElement("Section");
				section.SetAttribute("Name", _Section);
				doc.DocumentElement.AppendChild(section);
			}
			XmlElement element = doc.CreateElement("Text");
			element.SetAttribute("Key", _Key);
			element.InnerText = text;
			section.AppendChild(element);
			doc.Save(FilePath(m_Id));
			return text;
		}
	}
}
