/*
 * Partial Ihm505 form code that repaints the canvas axes, stops the timers on closing, toggles two
 * viewer windows, and answers coded requests from the Data_RW window. Those requests become
 * command strings sent through my_Dial, or values read from myMIBL and my_Data.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DaldeTia;

namespace ihm_TELRANEX
{
	public partial class Ihm505 : System.Windows.Forms.Form
	{
		// Les actions de dessin
		private void p_Canevas_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Debug( "paint event on canevas" );
			Draw_AxeX(GLB_rgX);
			Draw_AxeY(GLB_rgY, false);
		}

		//#####################################################
		//					Action 
		//#####################################################
		private void Ihm505_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stops all three timers so their ticks no longer fire while the form closes.
			Timer_Suivi.Stop();
			Timer_Scan.Stop();
			timer_action.Stop();
		}

		private void bn_Data_RW_Click(object sender, System.EventArgs e)
		{
			Data_RW.View(!Data_RW.Visible );
		}

		// traite les ordres venant du data_RW
		// retour data reçu pour RD
		public int Notify_From_RWRegister( int WhatToDo, int Data_1, int data_2, string Texte )
		{
			if ( WhatToDo == 22017 )
				{
					Debug( Texte );
					return 0;
				}
			if ( WhatToDo == 22018 )
				{
					// Builds a write command from two hex fields, for example Data_1 = 5 and
					// data_2 = 255 give "W05000000FF".
					string MarkToSend = "W" + Data_1.ToString( "X2") + data_2.ToString("X8");	// form hex
					my_Dial.Send( MarkToSend );
					return 0;
				}
			if ( WhatToDo == 22019 )
				{
					// For example, Data_1 = 26 gives "R1A".
					string MarkToSend = "R" + Data_1.ToString( "X2");
					my_Dial.Send( MarkToSend );
					// Returns my_Data.Value as it stands once Send returns, truncated to int.
					return (int)my_Data.Value;																				
				}
			if ( WhatToDo == 22026 )
				{
					// Any Data_1 value not listed falls through to return 0.
					switch( Data_1 )
					{
						case 33: return myMIBL[MIBL._L.MODE];
						case 66: return myMIBL[MIBL._L.SUPPLY_VOLTAGE];
						case 65: return myMIBL[MIBL._L.HW_INPUT];
						case 73: return myMIBL[MIBL._L.MOTOR_CODEUR];
						case 81: return myMIBL[MIBL._L.MOTOR_POSITION];
						case 82: return myMIBL[MIBL._L.DEFAULT];
						case 89: return myMIBL[MIBL._L.STATUS_MOTOR];

					}
					return 0;
				}
			return 0;
		}
		// REQUETE de l'indicateur ANA IN
		public string Notify_From_RWRegister( int WhatToDo)
		{
			if (WhatToDo == 22027)
			{
				return AfficheurANA_IN(myMIBL[MIBL._L.ANA_IN], myMIBL[MIBL._L.SIGNED_nABS]);
			}
			// Any other code returns a single space.
			return " ";
		}

		private void p_InOut_Click(object sender, System.EventArgs e)
		{
			my_ViewINOUT.View(!my_ViewINOUT.Visible);
		}
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
