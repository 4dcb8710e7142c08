using System;
using System.Windows.Forms;

namespace DaldeTia
{
	/// <summary>
	/// événement qui gère le 
	/// surveillant de la totalité des socket du même type 
	/// pour gérer le flux des acquire (qui est la surveillance du dernier timestamp de chaque élément)
	/// </summary>
	public class ScanNotificationEventArgs : EventArgs
	{
		/// <summary>
		/// Carries the scan progress: the current step and the total count.
		/// </summary>
		public ScanNotificationEventArgs(int _step , int _count)
		{
			Step = _step;
			Count = _count;
        }
		public int Step
        {
			get { return step; }
			set { step = value; }
        }
		public int Count
        {
			get { return count; }
			set { count = value; }
        }
		private int step = 0;
		private int count = 0;
	}
	/// <summary>
	/// élément du tableau
	/// </summary>
	public class Element
    {
		/// <summary>
		/// Together with the indexes below, this locates the element to update its timestamp.
		/// </summary>
		public string Adresse;              // la clé où le trouver dans le TimeStamp de refu (indispensable pour mise à jour TimeStamp)
		public int IndexTraitement;         // l'index du timestamp de refu (indispensable pour mise à jour TimeStamp)
		public int IndexItemList;           // l'index de l'item dans la liste(indispensable pour mise à jour TimeStamp)
		public int IndexData;               // l'index de la donnée qui permet l'acquisition
		public Element(string _adresse , int _traitement , int _itemlist, int _data)
        {
			Adresse = _adresse;
			IndexTraitement = _traitement;
			IndexItemList = _itemlist;
			IndexData = _data;
			// New elements always start flagged for reading.
			NeedToRead = true;
		}
		public bool NeedToRead;
    }
	/// <summary>
	/// le tableau contient les différents items à surveiller commandés par le répartiteur
	/// On le remplit avec les éléments des listes , mais ausssi avec l'alarme promoteur savoir "" ,0,-1 (data id -1 n'existe pas)
	/// le répartiteur de son côté vérifie cette chaine pour ne pas recevoir le timestamp 
	/// </summary>
	public class Elt_Repartiteur
	{
		/// <summary>
		/// initialisation classe
		/// </summary>
		/// <param name="_indexItem"> index de l'item dans la liste</param>
		/// <param name="_indexList"> index de la liste dans le traitement</param>
		/// <param name="_indexGroup"> index du traitement</param>
		public Elt_Repartiteur( int _indexItem , int _indexList, int _indexGroup)
		{
			// Position of an item for the dispatcher: item in list, list in processing, and
			// processing group.
			IndexItem = _indexItem;
			IndexList = _indexList;
			IndexGroupe = _indexGroup;
		}
		public int IndexItem;
		public int IndexList;
		public int IndexGroupe;
	}
}
