namespace Dbasic.EnhancedControls {
using System;
using System.Drawing;
using System.Windows.Forms;
using Dbasic;

	/// <summary>
	/// A window of the program. Its background is a bitmap that graphics draws on, so what is
	/// drawn stays across repaints. close() only hides it, so it can be shown again; the main
	/// form's close ends the program.
	/// </summary>
	public class CEnhancedForm : Form {
		b4p b4p;
		public Graphics graphics;
		public CEnhancedForm(b4p b4p) {
			this.b4p = b4p;
			ClientSize = new Size(240, 340);
			BackgroundImage = new Bitmap(Width, Height);
			graphics = Graphics.FromImage(BackgroundImage);
		}
		public string name { get { return Name; } set { Name = value; } }
		
		public void AddEvents() {
			FormClosing += closing;
		}
		
		void closing(object sender, FormClosingEventArgs e) {
			if (this != b4p.mainForm) {
				e.Cancel = true;
				Hide();
				return;
			}
			if (b4p.htSubs.Contains(name + "_close"))
				((b4p.del0)b4p.htSubs[name + "_close"])();
			b4p.CloseProgram();
		}
		
		public void show() {
			if (b4p.mainForm == null)
				b4p.mainForm = this;
			b4p.shownForm = this;
			Show();
			BringToFront();
			Activate();
		}
		
		public void close() {
			Hide();
		}
		
		/// <summary>
		/// Draws a line from (x1, y1) to (x2, y2), or with box the rectangle between them, filled
		/// with fill.
		/// </summary>
		public void line(Graphics g, int x1, int y1, int x2, int y2, Color color, bool box, bool fill) {
			if (fill)
				g.FillRectangle(new SolidBrush(color), x1, y1, x2 - x1, y2 - y1);
			else if (box)
				g.DrawRectangle(new Pen(color), x1, y1, x2 - x1, y2 - y1);
			else
				g.DrawLine(new Pen(color), x1, y1, x2, y2);
			Invalidate();
		}
	}
	
	public class CEnhancedLabel : Label {
		public CEnhancedLabel(b4p b4p) {}
		public string name { get { return Name; } set { Name = value; } }
		/// <summary>
		/// False shows the label greyed.
		/// </summary>
		public bool MyEnabled { get { return Enabled; } set { Enabled = value; } }
		public bool Transparent { get { return BackColor == Color.Transparent; } set { if (value) BackColor = Color.Transparent; } }
	}
	
	public class CEnhancedTextBox : TextBox, IText {
		b4p b4p;
		public CEnhancedTextBox(b4p b4p) {
			this.b4p = b4p;
		}
		public string name { get { return Name; } set { Name = value; } }
		public bool multiline { get { return Multiline; } set { Multiline = value; } }
		public void AddEvents() {
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, "LostFocus", name + "_lostfocus");
		}
	}
	
	public class CEnhancedButton : Button {
		b4p b4p;
		public CEnhancedButton(b4p b4p) {
			this.b4p = b4p;
		}
		public string name { get { return Name; } set { Name = value; } }
		public void AddEvents() {
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, "Click", name + "_click");
		}
	}
	
	public class CEnhancedCheckBox : CheckBox, IChecked {
		b4p b4p;
		public CEnhancedCheckBox(b4p b4p) {
			this.b4p = b4p;
		}
		public string name { get { return Name; } set { Name = value; } }
		public void AddEvents() {
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, "Click", name + "_click");
		}
	}
	
	public class CEnhancedCombo : ComboBox {
		public CEnhancedCombo(b4p b4p) {
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
		public string name { get { return Name; } set { Name = value; } }
		/// <summary>
		/// No combo of this program has a handler.
		/// </summary>
		public void AddEvents() {}
	}
	
	public class CEnhancedMenu : MenuItem {
		b4p b4p;
		public CEnhancedMenu(b4p b4p) {
			this.b4p = b4p;
		}
		public string name { get { return Name; } set { Name = value; } }
		
		/// <summary>
		/// Hangs the item in the main menu of the form registered under parentName, or under the
		/// menu item registered under it.
		/// </summary>
		public void AddToObject(string parentName) {
			object parent = b4p.htControls[parentName];
			if (parent is Form) {
				if (((Form)parent).Menu == null)
					((Form)parent).Menu = new MainMenu();
				((Form)parent).Menu.MenuItems.Add(this);
			} else
				((MenuItem)parent).MenuItems.Add(this);
		}
		
		public void AddEvents() {
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, "Click", name + "_click");
		}
	}
}
