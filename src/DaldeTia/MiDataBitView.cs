using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace DaldeTia
{
	/// <summary>
	/// form bien pratique pour viwewr les datas on position sur les OSs
	/// Candidate pour la DLL
	/// mais il faut le delegate
	/// </summary>
	public class MiDataBitView : Form
	{
		/// <summary>
		/// Dispatcher used by the caller for every query from this form. The first argument selects
		/// the query: 1 fills the table of element ids, 2 gives a name, 3 gives the bit label list,
		/// 5 gives the id stored in WhoIam and 4 reads the current value.
		/// </summary>
		public delegate void CollectInfoPtr(int _whatToDo , int _elt , ref int[] _table , ref string _name , ref string[] _liste , ref int _value);
		public delegate void SetDataPtr(object _whoIam , int _data);
		int[] UneTable;
		string UnName;
		string[] LaListe;
		System.Windows.Forms.Timer Scan_Timer;
		System.ComponentModel.IContainer components;
		MiViewer32bits[] viewver_;
		CollectInfoPtr theCollect_ptr;
		SetDataPtr theSet_ptr;
		int nb_elt = 0 ;
		int Idx_Scan = 0;
		bool f_IsBuild = false;
		bool FL_NoRefresh=false;
		private int NotUsed = 0;
		private int[] NotUsed_ = null;
		private string NotUsed__ = string.Empty ;
		private string[] NotUsed___ = null;
		/// <summary>
		/// MS
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Scan_Timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// Scan_Timer
			// 
			this.Scan_Timer.Enabled = true;
			this.Scan_Timer.Tick += new System.EventHandler(this.Scan_Timer_Tick);
			// 
			// DataBitView
			// 
			this.BackColor = System.Drawing.Color.Honeydew;
			this.ClientSize = new System.Drawing.Size(965, 546);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Name = "MiDataBitView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DataBitView (mn)";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataBitView_FormClosing);
			this.ResumeLayout(false);

		}
		public MiDataBitView(CollectInfoPtr _collectPtr , SetDataPtr _setPtr)
		{
			theCollect_ptr = _collectPtr;
			theSet_ptr = _setPtr;
			InitializeComponent();
		}
		/// <summary>
		/// affiche ou masque le View
		/// </summary>
		public void View()
		{
			if (f_IsBuild)
			{
				// on change simplement la visibilité
				Visible = !Visible;
			}
			else
			{
				Visible = true ;
				Build();
            }
		}
		/// <summary>
		/// on construit le View et l'affiche
		/// </summary>
		private void Build()
		{
			int label_width = 80;
			int k = 0;
			// Table of element ids; its length sets how many rows are built. The form cannot build
			// before the caller can answer code 1.
			theCollect_ptr( 1 , NotUsed , ref UneTable , ref this.NotUsed__, ref this.NotUsed___ , ref NotUsed );
			nb_elt = UneTable.Length;
			Label[] lab = new Label[nb_elt];
			int i = 0;
			viewver_ = new MiViewer32bits[nb_elt];
			SuspendLayout();
			i = 0;
			foreach( int j in UneTable)
            {
				theCollect_ptr(2, j, ref this.NotUsed_, ref UnName, ref this.NotUsed___, ref NotUsed);
				// Rows are stacked 30 pixels apart from top 5, matching the form height of 55 + 30
				// per element set at the end.
				lab[i] = new Label
				{
					Left = 10,
					Top = 5 + 30 * i,
					Size = new Size(label_width, 13),
					AutoSize = true,
					Text = UnName
				};
				Controls.Add(lab[i]);
				theCollect_ptr(3, j, ref this.NotUsed_, ref this.NotUsed__, ref LaListe, ref NotUsed);
				viewver_[i] = new MiViewer32bits(lab[i], MiViewer32bits.KindOfView.ShortHorizontal, LaListe, MiViewverNotification);
				// The id from code 5, not the table entry j, is what later value reads and set
				// notifications use for this row.
				theCollect_ptr(5 , j , ref this.NotUsed_ , ref UnName , ref this.NotUsed___ , ref k);
				viewver_[i].WhoIam = k;
				++i;
			}
			
			ResumeLayout(false);
			PerformLayout();
			i = 0;
			// Viewers are opened only after layout resumes, once every row is in place.
			foreach (int j in UneTable)
			{
				viewver_[i++].Open = true;
			}
			// Example: 10 elements give a height of 55 + 300 = 355.
			Height = 55 + 30 * nb_elt;
			f_IsBuild = true;
		}
		/// <summary>
		/// Evénement généré pour sortir de cette 
		/// form les list de la group list
		/// 
		/// </summary>
		/// <param name="sender">celui qui envoie</param>
		/// <param name="e">évenement transmis en français sur "arg"</param>
		private void MiViewverNotification(object sender, EventMiViewverArgs e)
		{
			// c'est un set uniquement qu'il nous intéresse de savoir
			if (e.ItemIsSet) theSet_ptr(e.Item, e.Data);
		}
		private void DataBitView_FormClosing(object sender , FormClosingEventArgs e)
		{
			// Only a user close is refused; other close reasons pass, so the window goes away with
			// the owning form.
			if(e.CloseReason == CloseReason.UserClosing)
				{
					MessageBox.Show("fermeture refusée ,utilisez le main form pour fermer l'ensemble");
					e.Cancel = true;
				}
		}
		/// <summary>
		/// déclenche la lecture des informations séquentielle pour tous les viewvers 
		/// Il faut attendre que viewver soient construits pour faire la séquence
		/// </summary>
		/// <param name="sender">celui qui envoit , pas utile ici</param>
		/// <param name="e">idem</param>
		private void Scan_Timer_Tick(object sender, EventArgs e)
		{
			int value_ = 0;
			// The timer is enabled from construction, so ticks can arrive before Build has filled
			// viewver_.
			if (!f_IsBuild) return;
			if (nb_elt == 0) return;
			if (FL_NoRefresh) return;
			if (!Visible) return;
			if (WindowState == FormWindowState.Minimized) return;
			// One element is read per tick, so a full refresh of n rows takes n ticks.
			theCollect_ptr(4, (int)viewver_[Idx_Scan].WhoIam , ref this.NotUsed_ , ref this.NotUsed__ , ref this.NotUsed___ , ref value_);
			viewver_[Idx_Scan].Set = value_;
			++Idx_Scan;
			// Wraps the round robin index back to the first row; nb_elt is never zero here because
			// of the check above.
			if (Idx_Scan == nb_elt) Idx_Scan = 0;
		}
    }
	public class EventMiViewverArgs:EventArgs
	{
		/// <summary>
		/// Built without a set, so ItemIsSet starts false and a plain notification is not passed
		/// back as a change.
		/// </summary>
		public EventMiViewverArgs(string name_)
        {
			Name = name_;
			ItemIsSet = false;
        }
		/// <summary>
		/// data passe name est le nom du signal
		/// les set ont le flag ItemIsSet = true , si Item = true alors on change l'état
		/// </summary>
		/// <param name="_data"></param>
		/// <param name="_name"></param>
		/// <param name="_Isset"></param>
		/// <param name="_item"></param>
		public void Set(int _data , string _name , bool _Isset , object _item)
		{
			Data = _data;
			Name = _name;
			ItemIsSet = _Isset;
			Item = _item;
		}
		public int Data { get; set; }
		public string Name { get; set; }
		public bool ItemIsSet { get; set; }
		public object Item { get; set; }
	}

}
