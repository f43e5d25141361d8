namespace Dbasic {
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

	/// <summary>
	/// Run-time helpers that the generated code calls by a control's short name and module.
	/// </summary>
	public class Other {
		b4p b4p;
		public Other(b4p b4p) {
			this.b4p = b4p;
		}
		
		/// <summary>
		/// ("TextBox1", "main") gives "_main_TextBox1"; the callers put "_" before it and lower it
		/// to get the htControls key "__main_textbox1".
		/// </summary>
		public static string FixRuntimeControlName(string name, string module) {
			return "_" + module + "_" + name;
		}
		
		object control(string module, string name) {
			return b4p.htControls["_" + FixRuntimeControlName(name, module).ToLower(b4p.cul)];
		}
		
		/// <summary>
		/// The short names ("textbox1") of the controls on the form, in the form's order.
		/// </summary>
		public string[] GetControls(string module, string formName) {
			Control.ControlCollection controls = ((Control)control(module, formName)).Controls;
			string[] names = new string[controls.Count];
			for (int i = 0; i < names.Length; i++)
				names[i] = controls[i].Name.Substring(("__" + module + "_").Length);
			return names;
		}
		
		/// <summary>
		/// The kind of the control: "TextBox", "CheckBox", "ComboBox", "Label", "Button", "Table".
		/// </summary>
		public string ControlType(string module, string name) {
			string type = control(module, name).GetType().Name.Replace("CEnhanced", "");
			return type == "Combo" ? "ComboBox" : type;
		}
		
		/// <summary>
		/// Adds to the list registered under listName every file of folder that fits pattern, as
		/// folder followed by the file name, in name order.
		/// </summary>
		public void FileSearch(string listName, string folder, string pattern) {
			string[] files = Directory.GetFiles(folder, pattern);
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string file in files)
				((ArrayList)b4p.htControls[listName]).Add(folder + file.Substring(file.LastIndexOfAny(new char[] {'/', '\\'}) + 1));
		}
	}
	
	public interface IStream {
		void Close();
	}
	
	public interface IText {
		string Text { get; set; }
	}
	
	public interface IChecked {
		bool Checked { get; set; }
	}
	
	public interface IEnhancedControl {
		void AddRunTimeEvent(string eventName, string subName);
	}
	
	public class CStreamReader : StreamReader, IStream {
		public CStreamReader(string path, Encoding encoding) : base(path, encoding) {}
	}
	
	public class CStreamWriter : StreamWriter, IStream {
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding) {}
	}
	
	/// <summary>
	/// The table of every control and list by its name, e.g. "__main_button1".
	/// </summary>
	public class CHtControls : Hashtable {}
	
	public class CCompareNumbers {}
	
	public class CEnhancedObject {
		b4p b4p;
		public Hashtable htShemotAzamim = new Hashtable();
		public CEnhancedObject(b4p b4p) {
			this.b4p = b4p;
		}
		
		/// <summary>
		/// Binds the event eventName of obj to the del0 handler registered in htSubs under
		/// subName; without such a handler the event stays unbound.
		/// </summary>
		public void AddRunTimeEvent(object obj, string name, string eventName, string subName) {
			if (!b4p.htSubs.Contains(subName)) return;
			EventInfo ev = obj.GetType().GetEvent(eventName);
			ev.AddEventHandler(obj, Delegate.CreateDelegate(ev.EventHandlerType, new SubCall((b4p.del0)b4p.htSubs[subName]), typeof(SubCall).GetMethod("Run")));
		}
		
		class SubCall {
			b4p.del0 sub;
			public SubCall(b4p.del0 sub) {
				this.sub = sub;
			}
			public void Run(object sender, EventArgs e) {
				sub();
			}
		}
	}
}
