using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using _L = DaldeTia.MIBL._L;

namespace ihm_TELRANEX
{
    public partial class Ihm505 : Form
    {
        /// <summary>
        /// Maps a motor-combo index to a display mode: 0 is the factory-setting line, 1..NbLigne
        /// select dt.Rows[_index - 1], and anything above NbLigne is the manual-settings entry.
        /// With an empty database NbLigne stays 0 and dt stays null, so every positive index takes
        /// the manual branch.
        /// </summary>
        private void SetAndDisplay_VisuelMotor(int _index)
        {
            int NbLigne = 0;
            DataTable dt = null;
            DataRow dr;
            string myfield;
            string mydata;
            int mydata_int = 0;
            bool f_HspFound = false;
            bool f_HspInverted = false;
            int HspValue = 0;

            // FactorySetting
            if (_index == 0)
            {
                // This flag stays true until a database row is shown, so a later manual selection
                // still sees it and loads the factory defaults below.
                f_reglage_is_FactorySetting = true;
                ud_R.Visible = ud_L.Visible = ud_J.Visible = ud_npP.Visible = ud_Jc.Visible = ud_K.Visible = false;
                rb_hsp_nominal.Checked = true;
                bn_ReglageManuel.Visible = false;
                // Affichage de la ligne FactorySetting en haut du combobox des moteurs
                Visual(_VisuelAction_._DisplayMoteur, (string)cb_motor.Items[0]);
                // Affichage du warning
                Visual(_VisuelAction_._WarningReglageUsine_ON_);
            }
            else
            {
                Visual(_VisuelAction_._WarningReglageUsine_OFF_);

                // On vérifie s'il y a des moteurs présents dans la DB
                if (Nb_MotorDB != 0)
                {
                    // Pour simplifier le code, on utilise un dataTable
                    dt = myDataSet.Tables[NameTable];
                    // The row count sets the boundary between database motors and the trailing
                    // manual entry; for example, with 3 rows, indices 1..3 are motors and 4 is
                    // manual.
                    NbLigne = dt.Rows.Count;
                }

                // On se base sur l'index préalablement récupéré pour savoir quel moteur est affiché
                if (_index > NbLigne)
                {
                    // Manual mode hides the manual-setting button; Display_OpenMotor shows it
                    // again for database motors.
                    bn_ReglageManuel.Visible = false;

                    Debug(String.Format(String.Format("rappel => Mode manuel et factory setting  = {0}", f_reglage_is_FactorySetting)));
                    // The fields are copied from _ParamMotor only when f_ReglageManuel is false,
                    // so values the user already typed in manual mode are kept.
                    if (!f_ReglageManuel)
                    {
                        // Transferer les paramètres du motor._ParamMotor dans les HexaUpDown
                        ud_R.Value = _ParamMotor.R_Data;
                        ud_L.Value = _ParamMotor.L_Data;
                        ud_J.Value = _ParamMotor.J_Data;
                        ud_npP.Value = _ParamMotor.Np_Data;
                        ud_K.Value = _ParamMotor.K_Data;
                    }

                    // When the previous selection was the factory line, the copied values are
                    // replaced by the defaults (pole pairs 1, R 0, L 1, K 0, J 0).
                    if (f_reglage_is_FactorySetting)
                    {
                        // La ligne « réglage usine » est affichée -> valeurs par défaut
                        ud_npP.Value = 1;
                        ud_R.Value = 0;
                        ud_L.Value = 1;
                        ud_K.Value = 0;
                        ud_J.Value = 0;
                    }

                    // Recopie et affichage de la valeur de Jc
                    ud_Jc.Value = _ParamMotor.Jc_Data;
                    // All six up-downs are shown here, in manual mode, whereas the factory branch
                    // hides them.
                    ud_R.Visible = ud_L.Visible = ud_J.Visible = ud_npP.Visible = ud_Jc.Visible = ud_K.Visible = true;

                    Visual(_VisuelAction_._Updown_ON);
                    Visual(_VisuelAction_._DisplayMoteur, "Manual Settings");
                    // Normalement pas nécessaire mais petite sécurité pour etre sur que l'IHM affiche bien le moteur qu'elle pense avoir testé
                    f_ReglageManuel = false;
                }
                else // Affichage d'un moteur
                {
                    // Leaving factory mode here is what stops a later manual selection from
                    // loading the factory defaults.
                    f_reglage_is_FactorySetting = false;
                    Display_OpenMotor();

                    // On se place sur la ligne à traiter
                    dr = dt.Rows[(_index - 1)];
                    // Resetting the scan variables matters only for the Hsp flags, which decide
                    // below whether a direction column was found in this row.
                    myfield = string.Empty;
                    mydata = string.Empty;
                    mydata_int = 0;
                    f_HspFound = false;
                    f_HspInverted = false;
                    HspValue = 0;

                    // colonne par colonne, on va copier les données dans les HexaUpDown
                    foreach (DataColumn Colonne in dt.Columns)
                    {
                        // Columns are matched by exact name through CompareTo == 0, so a column
                        // named differently is skipped and its up-down keeps its previous value.
                        myfield = Colonne.ColumnName;
                        mydata = dr[Colonne].ToString();
                        if (myfield.CompareTo("Nb_P_POLE") == 0)
                        {
                            // If TryParse fails, mydata_int is 0, so the up-down is set to 0
                            // rather than left unchanged.
                            Int32.TryParse(mydata, out mydata_int);
                            try
                            {
                                // If the up-down rejects the value (for example, out of its
                                // range), the exception is caught and the raw cell text is shown,
                                // and the loop goes on with the next column.
                                ud_npP.Value = mydata_int;
                            }
                            catch
                            {
                                MessageBox.Show(" erreur sur le nPP " + mydata);
                            }
                        }

                        if (myfield.CompareTo("TorqueConstant") == 0)
                        {
                            Int32.TryParse(mydata, out mydata_int);
                            try
                            {
                                ud_K.Value = mydata_int;
                            }
                            catch
                            {
                                MessageBox.Show(" erreur sur le TorqueConstant " + mydata);
                            }
                        }

                        if (myfield.CompareTo("Resistance") == 0)
                        {
                            Int32.TryParse(mydata, out mydata_int);
                            try
                            {
                                ud_R.Value = mydata_int;
                            }
                            catch
                            {
                                MessageBox.Show(" erreur sur le Resistance " + mydata);
                            }
                        }

                        if (myfield.CompareTo("Inductance") == 0)
                        {
                            Int32.TryParse(mydata, out mydata_int);
                            try
                            {
                                ud_L.Value = mydata_int;
                            }
                            catch
                            {
                                MessageBox.Show(" erreur sur le Inductance " + mydata);
                            }
                        }

                        if (myfield.CompareTo("Inertie") == 0)
                        {
                            Int32.TryParse(mydata, out mydata_int);
                            try
                            {
                                ud_J.Value = mydata_int;
                            }
                            catch
                            {
                                MessageBox.Show(" erreur sur le Inertie " + mydata);
                            }
                        }

                        if (myfield.CompareTo("Hsp") == 0)
                        {
                            // A non-numeric Hsp cell parses as 0 and therefore counts as found and
                            // nominal.
                            Int32.TryParse(mydata, out mydata_int);
                            switch (mydata_int)
                            {
                                // Values 0, 1, 2 and 4 select nominal direction, and 3, 5, 6 and 7
                                // select reverse; any other value only shows a message and leaves
                                // f_HspFound false, which gives the default nominal direction
                                // below.
                                case 0:
                                case 1:
                                case 2:
                                case 4:
                                    f_HspFound = true;
                                    HspValue = mydata_int;
                                    f_HspInverted = false;
                                    break;

                                case 3:
                                case 5:
                                case 6:
                                case 7:
                                    f_HspFound = true;
                                    HspValue = mydata_int;
                                    f_HspInverted = true;
                                    break;

                                default:
                                    MessageBox.Show(" erreur sur le Inertie " + mydata);
                                    break;
                            }
                        }
                    }

                    if (f_HspFound)
                    {
                        // Exactly one of the two radio buttons is checked, in both branches.
                        rb_hsp_nominal.Checked = !f_HspInverted;
                        rb_hsp_reverse.Checked = f_HspInverted;
                    }
                    else
                    {
                        // si on ne trouve la colonne, on retablit les valeurs par défaut
                        rb_hsp_nominal.Checked = true;
                        rb_hsp_reverse.Checked = false;
                    }

                    // Recopie et affichage de la valeur de Jc
                    ud_Jc.Value = _ParamMotor.Jc_Data;
                    // On rend visible l'affichage du nom du moteur dans la barre supérieure
                    Visual(_VisuelAction_._DisplayMoteur, (string)cb_motor.SelectedItem);
                }
            }
        }

        /// <summary>
        /// Returns the zero-based row index of the first database row whose five motor columns all
        /// equal the _ParamMotor fields, or -1 if there are no motors or no row matches. NbCpt is
        /// tested after every column, so the search returns as soon as the fifth match is counted,
        /// without reading the rest of the row.
        /// </summary>
        private int Find_MotorDB()
        {
            if (Nb_MotorDB == 0)
            {
                return -1;
            }
            else
            {
                // Mode recherche dans la DB
                string myfield = string.Empty;
                string mydata = string.Empty;
                int mydata_int = 0;
                int n = 0;
                DataTable dt = myDataSet.Tables[NameTable];

                // on parcours les N enregistrements
                foreach (DataRow dr in dt.Rows)
                {
                    // The counter is reset per row, so matches never add up across rows.
                    int NbCpt = 0;

                    // colonne par colonne, on va comparer les données
                    foreach (DataColumn Colonne in dt.Columns)
                    {
                        myfield = Colonne.ColumnName;
                        mydata = dr[Colonne].ToString();
                        // A cell that does not parse counts as 0, so it matches a _ParamMotor
                        // field that is 0.
                        Int32.TryParse(mydata, out mydata_int);

                        if (myfield.CompareTo("Nb_P_POLE") == 0) if (_ParamMotor.Np_Data == mydata_int) NbCpt++;
                        if (myfield.CompareTo("TorqueConstant") == 0) if (_ParamMotor.K_Data == mydata_int) NbCpt++;
                        if (myfield.CompareTo("Resistance") == 0) if (_ParamMotor.R_Data == mydata_int) NbCpt++;
                        if (myfield.CompareTo("Inductance") == 0) if (_ParamMotor.L_Data == mydata_int) NbCpt++;
                        if (myfield.CompareTo("Inertie") == 0) if (_ParamMotor.J_Data == mydata_int) NbCpt++;

                        // on a les 5 colonnes nécessaires, on a trouvé le moteur correspondant aux infos
                        if (NbCpt == (5))
                        {
                            return n;
                        }
                    }
                    // n counts only rows that were scanned completely, so it equals the zero-based
                    // index of the row that matches.
                    n++;
                }
                return -1;
            }
        }

        /// <summary>
        /// Feeds the motor constants and the device's TS_I and TS_S into the formula object, runs
        /// it, and writes its I0, I1, S0 and S1 back to the device through the myMIBL indexer. All
        /// setters must be called before run(), and the outputs are read after it.
        /// </summary>
        private void Calcul_Coefficient()
        {
            var myForm = new miFormulaire_TELRANEX(my_dbg);
            int myData = 0;

            myData = _ParamMotor.R_Data;
            // A zero parameter is passed as 1. The same rule applies to L, to J + Jc and to K.
            if (myData == 0)
            {
                myData = 1;
            }

            myForm.set_R = myData;

            myData = _ParamMotor.L_Data;
            if (myData == 0)
            {
                myData = 1;
            }

            myForm.set_L = myData;

            // Inertia is the sum of motor and load inertia, and the zero test is on the sum: J 5
            // with Jc 0 passes 5, and J 0 with Jc 0 passes 1.
            myData = _ParamMotor.J_Data + _ParamMotor.Jc_Data;
            if (myData == 0)
            {
                myData = 1;
            }

            myForm.set_J = myData;

            myData = _ParamMotor.K_Data;
            if (myData == 0)
            {
                myData = 1;
            }

            myForm.set_K = myData;

            myForm.set_TSi = myMIBL[_L.TS_I];
            myForm.set_TSs = myMIBL[_L.TS_S];

            myForm.run();

            myMIBL[_L.I0] = myForm._I0;
            myMIBL[_L.I1] = myForm._I1;
            myMIBL[_L.S0] = myForm._S0;
            myMIBL[_L.S1] = myForm._S1;
        }

        /// <summary>
        /// Shows the reading panel, sends the factory reset to the device, clears the read-failure
        /// flag and queues a constants scan followed by a configuration scan, so the screen is
        /// reloaded from the reset device.
        /// </summary>
        private void Set_ReglageUsine()
        {
            Visual(_VisuelAction_._ShowPanelInfo, _READTELRANEX_);
            myMIBL.Write_ResetUsine();
            FL_EchecLecture = false;
            Set(_Action_._ScanCTE, _Action_._NextActionIsScanCFG);
        }

        /// <summary>
        /// Puts the screen in the database-motor state: up-downs visible, turned off through
        /// _UpDown_OFF, and the manual-setting button shown.
        /// </summary>
        private void Display_OpenMotor()
        {
            ud_R.Visible = ud_L.Visible = ud_J.Visible = ud_npP.Visible = ud_Jc.Visible = ud_K.Visible = true;
            Visual(_VisuelAction_._UpDown_OFF);
            bn_ReglageManuel.Visible = true;
        }

        private void DebugParamMotor()
        {
        }

        #region HMI_ReglageOffset

        /// <summary>
        /// Resets the offset-screen state: offsets at 128 (the centre code), gain 1, no hysteresis,
        /// and old_pos and old_neg at -1, meaning no offset marker has been drawn yet.
        /// </summary>
        private void ReglageOffset_Initialisation_des_globaux()
        {
            f_BuildGrapheIsDone = false;
            FirstSens = 1;
            Offset_Pos = 128;
            Offset_Neg = 128;
            Hysteresis = 0;
            Gain = 1.0F;
            old_neg = -1;
            old_pos = -1;
            CuCob15 = 0;
            GLB_rgX = 0;
            GLB_rgY = 0;
        }

        private void ReglageOffset_InstallDesign()
        {
            // Ro_CreateObjet must run first because FinalizeDesign uses the Grille it creates.
            Ro_CreateObjet();
            FinalizeDesign();
        }

        /// <summary>
        /// Creates the pens, the grid and the four traces that the drawing methods share, then
        /// fills the hysteresis and gain combos. penClearOffset uses the X-axis panel's back colour
        /// so that Draw_OffsetS can erase an old marker by drawing over it.
        /// </summary>
        private void Ro_CreateObjet()
        {
            // Initialisation des curseurs
            Pen_LineAxe = new Pen(Color.White);
            Pen_LineAxe.DashStyle = DashStyle.DashDotDot;
            Pen_LineCheck = new Pen(Color.LimeGreen);
            Pen_LineCheck.DashPattern = new float[] { 4, 2, 1, 3 };

            Pen_LineMain = new Pen(Brushes.Orange);
            Pen_LineMIBL__bs = new Pen(Brushes.Red);

            penOffsetNeg = new Pen(p_OffNeg.BackColor, 2);
            penOffsetPos = new Pen(p_OffPos.BackColor, 2);
            penClearOffset = new Pen(p_AxeX.BackColor, 2);

            // Trace les grilles sur le même objet que le graphe des entrées analogiques
            Grille = new DrawGrille();

            // Défini les objets courbes et leur zone de travail pour le ReglageOffset
            Main_Trace = new DrawPoint(Grille, p_Graphe, Pen_LineMain, 10);
            Mibl_Trace = new DrawPoint(Grille, p_Graphe, Pen_LineMIBL__bs, 3);
            Simul_Trace = new DrawPoint(Grille, p_Graphe, Pen_LineCheck, 10);

            // Objet désignant l’axe horizontal xy du graphe
            LigneAxe = new DrawPoint(Grille, p_Graphe, Pen_LineAxe, 10);

            // The flag mutes the combo handlers while the combos are filled; Set_Gain, called from
            // Init_Gain, already sets it back to true before this method does.
            f_BuildGrapheIsDone = false;

            Init_Hysteresis();
            Init_Gain();

            // Evite l'execution de code basés sur un builGraphe completement terminé si déja commencé
            f_BuildGrapheIsDone = true;
        }

        /// <summary>
        /// Fits the grid to the graph panel at ±5 V by ±100% and fills the offset combos for the ±5
        /// V range; it needs Grille from Ro_CreateObjet.
        /// </summary>
        private void FinalizeDesign()
        {
            // positions des objets courbes par rapport au graphe
            Grille.Define(p_Graphe.ClientRectangle, __range_Xaxis_Neg5VtoPos5V__, __range_Yaxis_Moins100toPlus100__);
            Init_Offset(__range_Xaxis_Neg5VtoPos5V__);             
        }

        private void Init_Gain()
        {
            string mydata = string.Empty;
            cb_gain.Items.Clear();
            // Builds 32 entries in steps of 0.25, from "1.00" (i = 0) to "8.75" (i = 31), so a
            // combo index i stands for a gain of 1 + i/4.
            for (int i = 0; i < 32; i++)
            {
                mydata = String.Format("{0,4:F2}", (1 + ((float)i * 1 / 4)));
                cb_gain.Items.Add(mydata);
            }
            // Selects "1.00"; the item list must exist before the index can be set.
            Set_Gain(1);
            cb_gain.DropDownHeight = 150;
        }

        /// <summary>
        /// Inverse of the gain list: index = (gain − 1) × 4, so 2.5 gives 6. A gain outside 1..8.75
        /// would give an index outside the 32 items, which ComboBox rejects. On return the flag is
        /// always true, whatever it was before.
        /// </summary>
        private void Set_Gain(float _gain)
        {
            int mydata = (int)((_gain - 1) * 4);

            f_BuildGrapheIsDone = false;
            cb_gain.SelectedIndex = mydata;

            f_BuildGrapheIsDone = true;
        }

        /// <summary>
        /// Fills both offset combos with 256 labels, one per ADC code, for the given X range; the
        /// combo index is the raw offset byte.
        /// </summary>
        private void Init_Offset(int _range)
        {
            string mydata = string.Empty;
            cb_off_NEG.Items.Clear();
            cb_off_POS.Items.Clear();

            for (int i = 0; i < 256; i++)
            {
                if (_range == __range_Xaxis_Neg5VtoPos5V__)
                {
                    // On ±5 V, code i maps to i × 10/255 − 5, so 0 gives −5.00 V and 255 gives
                    // +5.00 V. Code 128 would give 0.02 V, so it is labelled 0.00 V to mark the
                    // centre.
                    mydata = String.Format("{0,5:F2}V", ((double)i * 10 / 255) - 5);
                    if (i == 128)
                    {
                        mydata = String.Format("{0,5:F2}V", 0.0);
                    }
                }

                if (_range == __range_Xaxis_0Vto5V__)
                {
                    // On 0..5 V, code 128 would give 2.51 V, so it is labelled 2.50 V to match the
                    // centre tick on the X axis.
                    mydata = String.Format("{0,5:F2}V", (double)i * 5 / 255);
                    if (i == 128)
                    {
                        mydata = String.Format("{0,5:F2}V", 2.5);
                    }
                }

                cb_off_NEG.Items.Add(mydata);
                cb_off_POS.Items.Add(mydata);
            }

            // Both offsets start at the centre code 128. Like the other Set_* methods, this leaves
            // f_BuildGrapheIsDone true.
            Set_Offset(128, 128);
            cb_off_NEG.DropDownHeight = 200;
            cb_off_POS.DropDownHeight = 200;
        }

        /// <summary>
        /// Sets both combos with the handlers muted, so the NEG ≤ POS rule in the handlers is not
        /// applied here.
        /// </summary>
        private void Set_Offset(int _idxNeg, int _idxPos)
        {
            f_BuildGrapheIsDone = false;
            cb_off_NEG.SelectedIndex = _idxNeg;
            cb_off_POS.SelectedIndex = _idxPos;
            f_BuildGrapheIsDone = true;
        }

        private void Init_Hysteresis()
        {
            cb_Hyst.DropDownHeight = 200;
            string mydata = string.Empty;
            cb_Hyst.Items.Clear();
            // 101 entries from " 00%" to "100%", so the combo index equals the hysteresis
            // percentage.
            for (int i=0; i<101; i++)
            {
                mydata = String.Format("{0,3:D2}%", i);
                cb_Hyst.Items.Add(mydata);
            }
            // When this runs from Ro_CreateObjet the flag is false, so the handler does not fire
            // into half-built drawing state.
            cb_Hyst.SelectedIndex = 0;
        }


        /// <summary>
        /// Converts the device's 0..255 hysteresis to a rounded percentage that serves as the combo
        /// index: 255 gives 100, and 64 gives 25 (25.1). Input above 255 would give an index beyond
        /// the 101 items.
        /// </summary>
        private void Set_Hysteresis(int _HystBase255)
        {
            int mydata = (int) Math.Round((float)_HystBase255 * 100 / 255);

            f_BuildGrapheIsDone = false;
            cb_Hyst.SelectedIndex = mydata;
            f_BuildGrapheIsDone = true;
        }

        /// <summary>
        /// Draws the vertical command axis on p_AxeY. Its ticks and labels are placed at the
        /// graph's bottom, middle and top rows, converted to canvas coordinates through the frame
        /// and graph offsets. With onlyMinMaxLabel set, the panel is not cleared and only the top
        /// and bottom ticks and labels are redrawn.
        /// </summary>
        private void Draw_AxeY(int _typeAxis, bool onlyMinMaxLabel = false)
        {
            // PcY is the bottom pixel row of p_Graphe measured from the top of the canvas, which
            // p_AxeY shares because it sits at Top 0.
            int PcY = p_FrameGraphe.Top + p_Graphe.Top + p_Graphe.Height - 1;

            int X = p_AxeY.Width - 8;

            int Height = p_Graphe.Height;
            int decal = 2;
            int Y1 = PcY;
            int Y2 = PcY - Height - 1;
            int Y3 = PcY - (Height / 2);
            Pen pen = new Pen(p_AxeY.ForeColor);

            float Echelle = 1;
            string Lab_HAUT = string.Empty;
            string Lab_MID = string.Empty;
            string Lab_BAS = string.Empty;

            int longueur;
            string calc;

            // Echelle is fixed at 1, so these are always 100 and −100.
            float maxi = (100 / Echelle);
            float mini = (-100 / Echelle);

            if (_typeAxis == __range_Yaxis_0toPlus100__)
            {
                Lab_HAUT = " 100%";
                Lab_MID = "  50%";
                Lab_BAS = "   0%";
            }

            if (_typeAxis == __range_Yaxis_Moins100toPlus100__)
            {
                Lab_HAUT = "+100%";
                Lab_MID = "   0%";
                Lab_BAS = "-100%";
            }

            // With any gain other than 1, the top and bottom labels become " 100%" and "-100%",
            // whichever axis type was chosen above.
            if (Gain != 1)
            {
                Lab_HAUT = String.Format("{0,4:F0}%", Math.Round(maxi));
                Lab_BAS = String.Format("{0,4:F0}%", Math.Round(mini));
            }

            Graphics g = p_AxeY.CreateGraphics();
            SolidBrush fore = new SolidBrush(p_AxeY.ForeColor);
            if (!onlyMinMaxLabel)
            {
                g.Clear(p_AxeY.BackColor);
                g.DrawLine(pen, X, PcY + decal, X, PcY - Height - decal);
                g.DrawString("%CONS", p_AxeY.Font, System.Drawing.Brushes.Yellow, 5, 38);
                g.DrawLine(pen, X - 5, Y3, X, Y3);
                longueur = Lab_MID.Length;
                // Labels are roughly right-aligned against the axis by shifting them left by
                // Decal_Car pixels per character.
                g.DrawString(Lab_MID, p_AxeY.Font, fore, X - 4 - Decal_Car * longueur, Y3 - 6);
            }
            g.DrawLine(pen, X - 5, Y1, X, Y1);
            longueur = Lab_BAS.Length;
            g.DrawString(Lab_BAS, p_AxeY.Font, fore, X - Decal_Car * longueur, Y1 - 14);
            g.DrawLine(pen, X - 5, Y2, X, Y2);
            longueur = Lab_HAUT.Length;
            g.DrawString(Lab_HAUT, p_AxeY.Font, fore, X - Decal_Car * longueur, Y2);
            fore.Dispose(); pen.Dispose(); g.Dispose();
        }

        /// <summary>
        /// Draws the input-voltage axis on p_AxeX: a line under the graph's width, with ticks at
        /// its left edge, centre and right edge. Each tick gets a voltage label and, in green, the
        /// ADC code it stands for (0x00, 0x80, 0xFF). The panel is cleared first, which also wipes
        /// any offset markers on it.
        /// </summary>
        private void Draw_AxeX(int _axisRange)
        {
            int PcY = 20;
            int PcX = p_FrameGraphe.Left + p_Graphe.Left;
            int Width = p_Graphe.Width;
            Pen pen = new Pen(p_AxeX.ForeColor);
            int decal = 2;

            int X1 = PcX;
            int X2 = PcX + Width;
            int X3 = PcX + Width / 2;

            string Lab_1=string.Empty;
            string Lab_2=string.Empty;
            string Lab_3=string.Empty;

            if (_axisRange == __range_Xaxis_0Vto5V__)
            {
                Lab_1 = "+5.00V";
                Lab_2 = "+2.50V";
                Lab_3 = " 0.00V";
            }

            if (_axisRange == __range_Xaxis_Neg5VtoPos5V__)
            {
                Lab_1 = "+5.00V";
                Lab_2 = " 0.00V";
                Lab_3 = "-5.00V";
            }

            int longueur, moitie_mot;
            Graphics g = p_AxeX.CreateGraphics();
            SolidBrush fore = new SolidBrush(p_AxeX.ForeColor);
            g.Clear(p_AxeX.BackColor);
            // petite ligne de Gauche à droite, au dessus des labels
            g.DrawLine(pen, X1 - decal, PcY, X2 + decal, PcY);
            g.DrawString("IN_ADC", p_AxeX.Font, System.Drawing.Brushes.Yellow, X2 + 10, PcY - 15);

            int X = X3;
            g.DrawLine(pen, X3, PcY, X3, PcY + 5);
            
            // Half the label length times Decal_Car roughly centres the voltage text on the tick,
            // and the hex code is placed just to its right.
            longueur = Lab_2.Length / 2;
            moitie_mot = longueur; // pour la valeur hexa
            g.DrawString(Lab_2, p_AxeX.Font, fore, ((X + 5 - Decal_Car * longueur)), PcY + 6);
            longueur = "[0x80]".Length / 2;
            g.DrawString("[0x80]", p_AxeX.Font, System.Drawing.Brushes.LawnGreen, (X + 5 + Decal_Car * moitie_mot), PcY + 6);

            X = X2; 
            g.DrawLine(pen, X2, PcY, X2, PcY + 5);
            
            longueur = Lab_1.Length / 2;
            g.DrawString(Lab_1, p_AxeX.Font, fore, (X + 5 - Decal_Car * longueur), PcY + 6);
            longueur = "[0xFF]".Length / 2; moitie_mot = longueur; 
            g.DrawString("[0xFF]", p_AxeX.Font, System.Drawing.Brushes.LawnGreen, (X + 5 + Decal_Car * moitie_mot), PcY + 6);

            X = X1; 
            g.DrawLine(pen, X1, PcY, X1, PcY + 5);
            
            longueur = Lab_3.Length / 2; moitie_mot = longueur;
            g.DrawString(Lab_3, p_AxeX.Font, fore, (X - Decal_Car * longueur), PcY + 6);
            longueur = "[0x00]".Length / 2; 
            g.DrawString("[0x00]", p_AxeX.Font, System.Drawing.Brushes.LawnGreen, (X + Decal_Car * moitie_mot), PcY + 6);
            fore.Dispose(); pen.Dispose(); g.Dispose();
        }

        /// <summary>
        /// Draws the positive and negative offset markers as short vertical lines above the X axis.
        /// Each old marker is first erased by drawing over it in the background colour. An offset
        /// code maps to Width × code/255 pixels from the graph's left edge; for example, code 128
        /// on a 510-pixel graph lands 256 px to the right.
        /// </summary>
        private void Draw_OffsetS(int _pos, int _neg)
        {
            Graphics g = p_AxeX.CreateGraphics();
            int PcY = 20;
            int decal = 20;
            float Posit;

            // effacer le précédent 
            int Width = p_Graphe.Width;
            int PcX = p_FrameGraphe.Left + p_Graphe.Left;

            // -1 means no marker has been drawn since the last reset, so there is nothing to
            // erase.
            if (old_pos != -1)
            {
                Posit = (Width * old_pos / 255f) + PcX;
                g.DrawLine(penClearOffset, Posit, PcY - 1, Posit, PcY - decal);
            }
            old_pos = _pos;

            Posit = (Width * _pos / 255f) + PcX;
            g.DrawLine(penOffsetPos, Posit, PcY - 1, Posit, PcY - decal);

            // The negative marker, and its stored old position, are handled only when its panel is
            // shown (the two-direction input), so in other modes old_neg keeps its last value.
            if (p_OffNeg.Visible)
            {
                if (old_neg != -1)
                {
                    Posit = (Width * old_neg / 255f) + PcX;
                    g.DrawLine(penClearOffset, Posit, PcY - 1, Posit, PcY - decal);
                }
                old_neg = _neg;

                Posit = (Width * _neg / 255f) + PcX;
                g.DrawLine(penOffsetNeg, Posit, PcY - 1, Posit, PcY - decal);
            }
            g.Dispose();
        }


        /// <summary>
        /// Paints the hysteresis band on the Y axis, centred on the middle row. The percentage is
        /// converted back to 0..255, and each code is Height/512 pixels, so 100% (255) reaches
        /// almost half the height above and below the centre. For example, on a 400-pixel graph,
        /// 50% gives 128 codes and about ±100 px. The whole strip is cleared first, so a smaller
        /// band replaces a larger one.
        /// </summary>
        private void Draw_Hysterisis(int _hyst, float _gain)
        {
            Graphics g = p_AxeY.CreateGraphics();
            int _hystback = (int)Math.Round((float)_hyst * 255 / 100);

            int PcY = p_FrameGraphe.Top + p_Graphe.Top + p_Graphe.Height - 1;

            int Height = p_Graphe.Height;
            int Y2 = PcY - Height;
            int Y3 = PcY - (Height / 2);

            float coef = ((float)Height) / 512;

            float xPos = (float)p_AxeY.Width - 8 + 1;

            float effYpos = (float)Y3 - (coef * _hystback);
            float effYneg = (float)Y3 + (coef * _hystback);

            using (SolidBrush b = new SolidBrush(p_AxeY.BackColor)) g.FillRectangle(b, xPos, Y2, 7, Height);
            using (SolidBrush b = new SolidBrush(p_hysterisis.BackColor)) g.FillRectangle(b, xPos, effYpos, 7, effYneg - effYpos);
            g.Dispose();
        }
        private void Cb_off_NEG_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores index changes made by code while the combos are being rebuilt.
            if (!f_BuildGrapheIsDone) return;

            // Keeps NEG ≤ POS. Moving POS re-enters Cb_off_POS_SelectedIndexChanged, which stores
            // and draws the new positive offset before this handler stores the negative one.
            if (cb_off_NEG.SelectedIndex > cb_off_POS.SelectedIndex)
            {
                cb_off_POS.SelectedIndex = cb_off_NEG.SelectedIndex;
            }

            Offset_Neg = cb_off_NEG.SelectedIndex;
            Draw_OffsetS(Offset_Pos, Offset_Neg);
            Draw(CuCob15);
        }

        private void Cb_off_POS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!f_BuildGrapheIsDone) return;

            // Mirror of the NEG handler: a positive offset below the negative one pulls the
            // negative combo down with it.
            if (cb_off_POS.SelectedIndex < cb_off_NEG.SelectedIndex)
            {
                cb_off_NEG.SelectedIndex = cb_off_POS.SelectedIndex;
            }

            Offset_Pos = cb_off_POS.SelectedIndex;

            Draw_OffsetS(Offset_Pos, Offset_Neg);
            Draw(CuCob15);
        }

        private void Cb_Hyst_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!f_BuildGrapheIsDone) return;

            // The index is the percentage, the same scale Compute_InputLine expects.
            Hysteresis = cb_Hyst.SelectedIndex;
            Draw_Hysterisis(Hysteresis, Gain);
            Draw(CuCob15);
        }

        private void Cb_gain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!f_BuildGrapheIsDone) return;

            // Index 0 gives gain 1.00, index 4 gives 2.00, matching the labels built in Init_Gain.
            // The hysteresis band is not redrawn here.
            Gain = ((cb_gain.SelectedIndex + 4) / 4f);
            Draw(CuCob15);
        }

        private void Cbcheck_Changed(object sender, EventArgs e)
        {
            // Unchecking hides the simulation trackbar, removes the simulated trace and redraws
            // the device and main traces so that they are no longer overlapped.
            if (cb_Check.Checked)
            {
                tb_Check.Visible = true;
                tb_Check.Enabled = true;
            }
            else
            {
                tb_Check.Enabled = false;
                tb_Check.Visible = false;
                Simul_Trace.UnDraw();
                Mibl_Trace.Draw(true);
                Main_Trace.Draw(true);
            }
        }

        private void Tb_Check_Scroll(object sender, EventArgs e)
        {
            // The trackbar value is used as an ADC byte. The direction arguments are 0 because the
            // simulation takes its sign from the offsets alone.
            Compute_InputLine(__LINE_SIMULATION__, tb_Check.Value, 0, 0);
        }

        /// <summary>
        /// Configures the offset screen for a binding code. The code chooses the X voltage range,
        /// the Y percentage range and which offset, hysteresis and gain panels are shown; byte 1
        /// (bits 8–15) picks the panels. It then loads the offsets, gain and hysteresis from the
        /// device in the way each binding needs and draws the axes, markers and band.
        /// </summary>
        private void ReglageOffset_Setting(int _CuCob15)
        {
            bool mybind_R13 = ((_CuCob15 & 0xff) != 0);
            int  mybind_R15 = ((_CuCob15 >> 8) & 0xff);
            int mybind_R21 = ((_CuCob15 >> 16) & 0xff);
            int CuCob14 = (_CuCob15 >> 8);

            // Draw_AxeX clears the axis panel, so there are no old markers left to erase.
            old_pos = -1;
            old_neg = -1;

            switch (_CuCob15)
            {
                case 137473:
                case 139265:
                    GLB_rgX = __range_Xaxis_Neg5VtoPos5V__;
                    break;
                default:
                    GLB_rgX = __range_Xaxis_0Vto5V__;
                    break;
            }

            switch (_CuCob15)
            {
                case 71936:
                case 137472:
                   GLB_rgY = __range_Yaxis_0toPlus100__;
                   break;
                default:
                   GLB_rgY = __range_Yaxis_Moins100toPlus100__;
                   break;
            }

            Draw_AxeX(GLB_rgX);
            Draw_AxeY(GLB_rgY);

            // Bascule 2.5V <-> 0V
            f_BuildGrapheIsDone = false;
            // Rebuilding the offset labels switches the centre between 0 V and 2.5 V. Init_Offset
            // also resets both combos to 128 before the device values are applied below.
            Init_Offset(GLB_rgX);
            f_BuildGrapheIsDone = true;

            // 0x18 hides all adjustment panels, 0x19 shows only the single offset, and 0x20 shows
            // both offsets, hysteresis and gain. Any other byte leaves the panels as they were.
            switch (mybind_R15)
            {
                case 0x18://							/* INPUT INVALID */
                    p_OffNeg.Visible = false;
                    p_OffPos.Visible = false;
                    p_hysterisis.Visible = false;
                    p_gain.Visible = false;
                    break;
                case 0x19://							/* IN POSITIF  */
                    p_OffNeg.Visible = false; p_OffPos.Visible = true; l_offpos.Text = "Offset  ";
                    p_hysterisis.Visible = false;
                    p_gain.Visible = false;
                    break;
                case 0x20://							/* IN 2 SENS */
                    p_OffNeg.Visible = true; p_OffPos.Visible = true; l_offpos.Text = "Offset +";
                    p_hysterisis.Visible = true;
                    p_gain.Visible = true;
                    break;
            }

            int mybind_R14 = 0;

            switch (_CuCob15)
            {
                case 0x11900://		// bind: POS_OFF(38h) <- BIT-R014(0x0019) & inputm(0x00)
                case 0x21900://		// bind: NEG_OFF(36h) <- BIT-R014(0x0019) & inputm(0x00)
                    // Single-direction binding with gain 1: only the positive offset comes from
                    // the device, and the negative offset is 0, so every input below the positive
                    // offset sits in the dead zone.
                    Gain = 1;
                    Offset_Pos = myMIBL[_L.ANA_OFFSET];
                    Offset_Neg = 0;
                    Hysteresis = 0;
                    Set_Offset(Offset_Neg, Offset_Pos);
                    break; 

                case 0x11901: //		// bind: POS_OFF(38h) <- BIT-R014(0x0019) & inputm(0x01)
                case 0x21901: //		// bind: NEG_OFF(36h) <- BIT-R014(0x0019) & inputm(0x01)
                    // With gain 2 both offsets are set to the device offset, so there is no dead
                    // band and the two directions split at that code.
                    Gain = 2;
                    Offset_Pos = myMIBL[_L.ANA_OFFSET];
                    Offset_Neg = Offset_Pos;
                    Hysteresis = 0;
                    Set_Offset(Offset_Neg, Offset_Pos);
                    break;

                case 0x12000: //		// bind: NEG_OFF(36h) <- inputm(0x00)
                case 0x12001: //		// bind: NEG_OFF(36h) <- BIT-R014(0x0020) & inputm(0x01)
                case 0x22000: //		// bind: POS_OFF(38h) <- BIT-R014(0x0020) & inputm(0x00)
                case 0x22001: //		// bind: POS_OFF(38h) <- BIT-R014(0x0020) & inputm(0x01)

                    // The device gain byte uses the same (g+4)/4 encoding as cb_gain, in steps of
                    // 0.25.
                    Gain = (myMIBL[_L.ANA_GAIN] + 4) / 4f;
                    Offset_Pos = myMIBL[_L.ANA_POS];
                    Offset_Neg = myMIBL[_L.ANA_NEG];

                    Set_Offset(Offset_Neg, Offset_Pos);
                    Set_Gain(Gain);
                    // The board holds 0..255; Hysteresis is the percent, the combo index.
                    Set_Hysteresis(myMIBL[_L.ANA_HYST]);
                    Hysteresis = cb_Hyst.SelectedIndex;
                    break;
            }

            // The markers and the band are drawn only after every branch has set the offsets, gain
            // and hysteresis.
            Draw_OffsetS(Offset_Pos, Offset_Neg);
            Draw_Hysterisis(Hysteresis, Gain);

            // The simulation starts at the centre code, and the check box is forced on so that the
            // trackbar is shown.
            tb_Check.Value = 128;
            cb_Check.Checked = true;

            Draw(_CuCob15);
        }

        // Doit etre appelée à chaque réouverture de l'IHM pour des raisons d'affichage (peut être amené à changer de taille)
        private void Build_Graphe()
        {
            // Layout is worked out from p_Canevas: the Y axis on the left, the X axis along the
            // bottom, the title across the top right of the Y axis, the right panel, and the graph
            // frame filling the rest. Heights and widths must be set before the values that depend
            // on them.
            p_AxeY.Top = 0;
            p_AxeY.Left = 0;

            p_AxeY.Width = __LARGEUR_AxeY__;

            p_right.Left = (p_Canevas.Width - p_right.Width);
            p_right.Top = (p_titre.Height + 1);

            p_AxeX.Left = 0;
            p_AxeX.Width = (p_Canevas.Width);
            p_AxeX.Height = __HAUTEUR_AxeX__;
            p_AxeX.Top = (p_Canevas.Height - p_AxeX.Height);

            p_titre.Top = 0;
            p_titre.Left = (p_AxeY.Left + p_AxeY.Width);
            p_titre.Width = (p_Canevas.Width - p_titre.Left);

            p_AxeY.Height = (p_Canevas.Height - p_AxeX.Height);

            // Subtracting the negated title height adds it, so this height is canvas + title − X
            // axis.
            p_right.Height = (p_Canevas.Height - (-p_titre.Height / 1) - p_AxeX.Height);

            p_FrameGraphe.Left = (p_AxeY.Left + p_AxeY.Width);
            p_FrameGraphe.Top = (p_titre.Top + p_titre.Height);
            // The frame fills the width between the Y axis and the right panel, minus 2 pixels.
            p_FrameGraphe.Width = (p_Canevas.Width - (p_AxeY.Width) - (p_right.Width) - 2);
            p_FrameGraphe.Height = (p_Canevas.Height - p_titre.Height - p_AxeX.Height);

            // The simulation trackbar is aligned with the graph's width, so a trackbar position
            // matches the ADC position on the X axis.
            tb_Check.Left = p_FrameGraphe.Left + p_Graphe.Left;
            tb_Check.Width = p_Graphe.Width;
            p_Check.Left = tb_Check.Left + tb_Check.Width / 2 - p_Check.Width / 2;
            p_Check.Top = p_OffsetControl.Height - p_Check.Height;
            tb_Check.Top = p_Check.Top - tb_Check.Height - 3;

            // efface le graphe
            Graphics g = p_Graphe.CreateGraphics();
            g.Clear(p_Graphe.BackColor);
            g.Dispose();
        }

        /// <summary>
        /// Entry point for each opening of the offset screen. It combines the two codes into
        /// CuCob15, lays out the panels, fits the grid to the new graph size and applies the
        /// binding. The grid must be defined after Build_Graphe so that it uses the resized client
        /// rectangle.
        /// </summary>
        public void ReglageOffset_Start(int _whoIam, int _r21B15)
        {
            CuCob15 = _whoIam + _r21B15;   // r21b15[4] + ADC[2] + adad[2]
            Build_Graphe();

            // The grid starts at ±5V by ±100%; Draw then sets the ranges the axes are labelled
            // with.
            Grille.Define(p_Graphe.ClientRectangle, Ihm505.__range_Xaxis_Neg5VtoPos5V__, Ihm505.__range_Yaxis_Moins100toPlus100__);

            ReglageOffset_Setting(CuCob15);
            // Handlers become active only after all combos hold the device values.
            f_BuildGrapheIsDone = true;
        }

        /// <summary>
        /// Reads the live ADC byte and the direction signals from the device and draws the device
        /// line. The direction command is passed as the sign argument, and the XOR of input
        /// direction and polarity is passed only for the direction/polarity display.
        /// </summary>
        public void Refresh_OffsetGraph()
        {
            int myAnaIn = myMIBL[_L.ANA_IN];
            int mysense = myMIBL[_L.DIRECTION_IN] ^ myMIBL[_L.DIRECTION_POL];
            int mydir = myMIBL[_L.DIRECTION_CMD];

            Compute_InputLine(__LINE_MIBL__, myAnaIn, mydir, mysense);
        }
        /// <summary>
        /// Turns an ADC byte into a signed command percentage for one line. The byte is first
        /// labelled in volts for CuCob15's range. Codes below Offset_Neg give a negative result and
        /// codes above Offset_Pos a positive one: the distance past the offset is multiplied by
        /// Gain, the hysteresis step is added, and the total is capped at 255. For example, with
        /// offset 160, gain 2 and no hysteresis, code 200 gives 80, then 31%. Codes between the
        /// offsets give 0%. The result goes to the simulation labels and trace, or to the live
        /// labels and trace.
        /// </summary>
        private void Compute_InputLine(int WhatToDo, int _data, int _sens = 0, int _dirpol = 0)
        {
            bool myScaling  = true;

            string lineHex = String.Format("0x{0,2:X2}", _data);
            double INADC = 0;
            string lineINADC;
            int FinalData = 0;

            switch (CuCob15)
            {
                case 137473: case 139265:
                    INADC = (double)_data * 10 / 255 - 5;
                    // The centre code is shown as exactly 0 V (or 2.5 V below) so that it matches
                    // the axis and combo labels.
                    if (_data == 128)
                    {
                        INADC = 0;
                    }
                    lineINADC = String.Format("{0,-4:F2}V", INADC);
                    break;
                default:
                    INADC = (double)_data * 5 / 255;
                    if (_data == 128)
                    {
                        INADC = 2.5;
                    }
                    lineINADC = String.Format("{0,-4:F2}V", INADC);
                    break;
            }

            INADC = 0;
            int result = 0;
            int offneg = 1; //fonction inverse offneg
            
            switch (CuCob15)
            {
                case 0x11900: //	bind: POS_OFF(38h) <- BIT-R014(0x0019) & inputm(0x00)               
                case 0x21900: //  bind: NEG_OFF(36h) <- BIT-R014(0x0019) & inputm(0x00)
                    // These writes change the shared fields, so they persist after the call. They
                    // mirror the values ReglageOffset_Setting gives the same bindings, in case the
                    // combos were changed since.
                    Gain = 1;
                    Offset_Neg = 0;
                    Hysteresis = 0;
                    offneg = 1;
                    break;
                case 0x11901: //	bind: POS_OFF(38h) <- BIT-R014(0x0019) & inputm(0x01)
                case 0x21901: //	bind: NEG_OFF(36h) <- BIT-R014(0x0019) & inputm(0x01)
                    Gain = 2;
                    Offset_Neg = Offset_Pos;
                    Hysteresis = 0;
                    // offneg is only passed to the trace's Begin call; it is −254 for the bindings
                    // that use a second offset and 1 otherwise.
                    offneg = -254;
                    break;
                case 0x12000://	bind: NEG_OFF(36h) <- inputm(0x00);
                case 0x12001://	bind: NEG_OFF(36h) <- BIT-R014(0x0020) & inputm(0x01)
                case 0x22000://	bind: POS_OFF(38h) <- BIT-R014(0x0020) & inputm(0x00)
                case 0x22001://	bind: POS_OFF(38h) <- BIT-R014(0x0020) & inputm(0x01);
                    offneg = -254;
                    break;
                default:
                    // ne rien faire, les variables déclarées doivent etre initialisées
                    break;
            }

            // Hysteresis is a percentage and is converted back to ADC codes: 10% gives 26 (25.5
            // rounded to the even value).
            int Dep = (int)Math.Round((float)Hysteresis * 255 / 100);
            if (_data < Offset_Neg)
            {
                result = -1;
                INADC = ((float)(Offset_Neg - _data)) * Gain + Dep;
            }
            else
            {
                if (_data > Offset_Pos)
                {
                    result = 1;
                    INADC = ((float)(_data - Offset_Pos)) * Gain + Dep;
                }
            }

            if (INADC > 255)
            {
                INADC = 255;
            }

            int test_trace00 = (int)Math.Round(INADC * 100 / 255);
            // D3 keeps the sign, so −31 is shown as "-031%".
            String test_trace01 = String.Format("{0,3:D3}%", (test_trace00 * result));

            switch (WhatToDo)
            {
                case __LINE_SIMULATION__:
                    l_simulADChex.Text = lineHex;
                    l_simulIN_ADC.Text = lineINADC;
                    l_simulationCONS.Text = test_trace01;
                    break;
                case __LINE_MIBL__:
                    // For the live line, the sign comes from the direction command rather than
                    // from the offsets, and the drawn and shown magnitude is the device's INPUT_CMD;
                    // the computed value goes to l_beforesetting.
                    result = _sens == 0 ? -1 : 1;
                    FinalData = myMIBL[_L.INPUT_CMD];
                    test_trace00 = (int) Math.Round(FinalData * 100 / 255.0);
                    String test_trace10 = String.Format("{0,3:D3}%", (test_trace00 * result));

                    lro_hex.Text = lineHex;
                    lro_adc.Text = lineINADC;
                    lro_cons.Text = test_trace10;
                    l_beforesetting.Text = test_trace01;

                    Visual(_VisuelAction_._SetDirPol, _dirpol);
                    break;
                default:
                    // nothing to do
                    break;
            }

            if (myScaling)
            {
                switch (WhatToDo)
                {
                    case __LINE_SIMULATION__:
                        {
                            // The simulated trace goes from the input code to the signed 0..255
                            // result. The other traces are then redrawn without being replaced, so
                            // all of them stay visible.
                            int resultat2 = (int)INADC * result;
                            Simul_Trace.Begin(_data, offneg);
                            Simul_Trace.Add(_data, resultat2);
                            Simul_Trace.End(1, resultat2);
                            Simul_Trace.Draw(true);

                            Mibl_Trace.Draw(false);
                            Main_Trace.Draw(false);
                        }
                        break;

                    case __LINE_MIBL__:
                        {
                            // The live trace uses the device command with the direction sign. The
                            // axis line is redrawn before it so the trace sits on top.
                            int resultat2 = FinalData * result;
                            Mibl_Trace.Begin(_data, offneg);
                            Mibl_Trace.Add(_data, resultat2);
                            Mibl_Trace.End(1, resultat2);
                            LigneAxe.Draw(false);
                            Mibl_Trace.Draw(true);
                            Main_Trace.Draw(false);
                        }
                        break;
                    default:
                        // nothing to do
                        break;
                }
            }
        }

        #endregion HMI_ReglageOffset

    }
}
