/*
 * Runs the form's session with a motor drive over a serial link, from finding the drive to reading
 * and writing its values. UI handlers pass control to action methods. A one-shot action timer runs
 * queued _Action_ steps through the Call overloads, so the CTE read, the CFG read and the panel
 * refresh each happen on their own tick. A scan timer walks a port-search state machine: it probes
 * each serial port listed in the registry and lists each identified drive as "id  [ port ]" for
 * the user to pick. The reply handler checks each reply and stores its useful 8 characters in
 * my_Data; its failure flags make the read chain repeat or stop. The last part moves coefficients
 * between the drive cache myMIBL and the PID window.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

using System.IO;
using System.Xml;
using System.Reflection;

using System.Data.OleDb;
using System.Data;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;


using DaldeTia;
namespace ihm_TELRANEX
{
    public partial class Ihm505 : Form
    {
        /// <summary>
        /// Reads the cached HW_POLARITY word, sets the B27 field of the local copy to 0 and classes
        /// the Q6 field. Values 0, 1, 2 and 4 count as nominal; 3, 5, 6 and 7, and any value
        /// outside 0 to 7, leave nominal false. The raw value and its class go to Visual for
        /// display; nothing is written to the drive here.
        /// </summary>
        private void Display_HSP()
        {
            miResData mrd = new miResData((uint)myMIBL[MIBL._L.HW_POLARITY]);
            mrd["B27"] = 0;
            int v = mrd["Q6"];

            bool nominal = false;

            switch (v)
            {
                case 0:
                case 1:
                case 2:
                case 4:
                    nominal = true;
                    break;

                case 3:
                case 5:
                case 6:
                case 7:
                    nominal = false;
                    break;
            }

            Debug("HSP = " + v.ToString());

            Visual(Ihm505._VisuelAction_._DisplayHSP, v, nominal);
        }

        /// <summary>
        /// Builds the Q6 field to write into HW_POLARITY. Nominal keeps the shown value. Otherwise
        /// the value is mirrored as 7 minus the value, which flips its three low bits: 2 becomes 5
        /// and 4 becomes 3. This turns each nominal value of Display_HSP into one of its
        /// non-nominal ones and back.
        /// </summary>
        private void HallSensorPolarity_Apply(bool _nominal, int _actual_value)
        {
            miResData mrd = new miResData((uint)myMIBL[MIBL._L.HW_POLARITY]);
            int ival = 0;

            if (_nominal)
            {
                ival = _actual_value;
            }
            else
            {
                ival = 7 - _actual_value;
            }

            mrd["Q6"] = ival;

            // The cache entry takes the whole word (R0) before the write, so reads of myMIBL see
            // the new polarity without a rescan.
            myMIBL[MIBL._L.HW_POLARITY] = mrd["R0"];

            myMIBL.Write(MIBL._L.HW_POLARITY, mrd);
        }

        // le graal : l'evt lié au tick du timer
        private void Timer_Suivi_Tick(object sender, EventArgs e)
        {
            Suivi();
        }
        private void Bn_ReglageManuel_Click(object sender, EventArgs e)
        {
            Manuel_Event();
        }

        private void Cb_motor_SelectedIndexChanged(object sender, EventArgs e)
        {
            ItemMotorChanged_Event();
        }

        private void Bn_Validation_M_Click(object sender, EventArgs e)
        {
            ApplyModification_Event();
        }

        private void Bn_ChoixMoteur_Click(object sender, EventArgs e)
        {
            ChangeMotor_Event();
        }

        /// <summary>
        /// Each control-mode radio button asks for the control panel to be rebuilt for its own mode
        /// constant; the mode itself is sent by Bn_ModeApply through ModeCtrl_Apply.
        /// </summary>
        private void RadioButton1_Click(object sender, EventArgs e)
        {
            Need_BuildOrReBuild_PanelCtrl(__COMMANDE_EN_TENSION__);
        }
        private void RadioButton2_Click(object sender, EventArgs e)
        {
            Need_BuildOrReBuild_PanelCtrl(__REGULATION_COURANT__);
        }
        private void RadioButton3_Click(object sender, EventArgs e)
        {
            Need_BuildOrReBuild_PanelCtrl(__REGULATION_VITESSE__);
        }

        private void Bn_ModeApply(object sender, EventArgs e)
        {
            ModeCtrl_Apply();
        }

        private void Bn_Refresh_Click(object sender, EventArgs e)
        {
            Refresh_Apply();
        }

        private void bn_PID_Click(object sender, EventArgs e)
        {
            Pid_Apply();
        }

        private void rb_hsp_Click(object sender, EventArgs e)
        {
            // Takes the digit right after the first '(' of the nominal radio button's text, e.g.
            // "... (2)" gives 2, together with that button's checked state, and writes both
            // through HallSensorPolarity_Apply. A non-digit character makes TryParse fail and
            // leaves ValAct at 0.
            string theTexte = this.rb_hsp_nominal.Text;
            //
            int p = theTexte.IndexOf('(');
            if (p == -1)
            {
                Debug("call MN !!");
            }
            //
            int ValAct;
            int.TryParse(theTexte.Substring(p + 1, 1), out ValAct);

            bool nominal = this.rb_hsp_nominal.Checked;
            Debug("hsp (nom) = " + ValAct.ToString() + "   nominal =" + nominal.ToString());
            HallSensorPolarity_Apply(nominal, ValAct);
        }

        /// <summary>
        /// Moving the form and ending a resize both call Move_DialView.
        /// </summary>
        private void Ihm505_ResizeEnd(object sender, EventArgs e)
        {
            Move_DialView();
        }

        private void Ihm505_Move(object sender, EventArgs e)
        {
            Move_DialView();
        }

        private void UrlInternet_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/mibl-documentation");
        }

        private void VScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {

        }

        // ============================================================================
        // le lancement     des actions reactives depuis les evenements
        // Les actions sequentielles et cellules  qui sont bouclées vers la fonction
        // Call:  ainsi qu'une action de type winforms 
        //          sans ajout d'une autre action de type activation d'ecrans
        // 
        private void Set(Ihm505._Action_ _todo, Ihm505._Action_ _after)
        {
            // Queues _todo for the next action-timer tick and _after for the tick following it.
            // Both replace whatever was pending, so a second Set before a tick drops the earlier
            // pair.
            this.ActionWhenEnd = _after;
            this.ActionTodo = _todo;

            this.timer_action.Start();
        }

        // ici
        // il s'agit d'avoir le temps de voir ce que se passe
        // dans la mesure ou les "CALL" genérent des notifs
        // filles des timers qui doivent transmettre des infos 
        // aux interfaces (de base winform )

        // c'est a partir de l , car l'outil windows traitant met l'utilisateur en situation
        // d'etre trop rapide pour le progiciel
        private void Timer_Action_Tick(object sender, EventArgs e)
        {
            // Runs at most one queued action per tick. The timer is stopped first, so a tick
            // pumped by Application.DoEvents while an action runs cannot start a second one. A
            // pending _after is moved into ActionTodo before Call runs. The called action can
            // therefore still cancel it by setting ActionTodo to _Nothing, as _ScanCTE does on a
            // lost link; the restarted tick then finds nothing to run.
            bool FL_restart = false;

            timer_action.Stop();

            _Action_ theAction = ActionTodo;
            ActionTodo = _Action_._Nothing;

            // Filtering de la garde
            if (theAction != _Action_._Nothing)
            {
                // passage des relais
                // une autre action reactive doit etre lancée, on concatene
                if (ActionWhenEnd != _Action_._Nothing)
                {
                    // Trace for _DriverValidation: tick 1 runs _ScanCTE and chains
                    // _NextActionIsScanCFG. Tick 2 runs that step, which calls Set(_ScanCFG,
                    // _RefreshDataIHM) and restarts the timer itself. Tick 3 runs _ScanCFG and
                    // chains the refresh. Tick 4 runs _RefreshDataIHM.
                    ActionTodo = ActionWhenEnd;
                    ActionWhenEnd = _Action_._Nothing;
                    FL_restart = true;
                }
                // action reactive lancement
                Call(theAction);
            }

            // relance d'une action
            if (FL_restart)
            {
                timer_action.Start();
            }
        }

        // - First update for 1.5: view/hide Dialog View pannel
        private void ViewHideDlgPanel_Click(object sender, EventArgs e)
        {
            // The clicked label's Tag picks the direction: a tag equal to _VIEW_ shows the dialog
            // panel and any other tag hides it. Call runs at once, not through the action timer.
            Call(((Label)sender).Tag.Equals(_VIEW_) ? _Action_._DialogView : _Action_._DialogHide);
        }

        // evenement venant de l'IHM, du tableau de controle 
        private void MiViewver_Notification(object s, EventMiViewverArgs e)
        {
            // Writes a value edited in the control panel to the drive. Without an explicit item,
            // the sender's Name must spell a MIBL._L member, matched with case as written; names
            // that do not parse are dropped with no write. With an item, it is cast straight to
            // MIBL._L. The Debug line prints Data in hex, right-aligned in 8 characters.
            EventMiViewverArgs mmV = e;
            this.Debug(string.Format("{0} is {1,8:X}", mmV.Name, mmV.Data));
            miResData mrd = new miResData((uint)mmV.Data);

            if (!mmV.ItemIsSet)
            {
                MIBL._L mrP;
                // ce code c'est souvent du bricolage
                // long,bool,byte , toujours un travail a faire pour l identifier le plus finement

                if (System.Enum.TryParse(mmV.Name, out mrP))
                {
                    // si pas de transfert avec un tag
                    // on "continue" avec l'appelant ihm_miView
                    // ici on est chez le client, on sait que si le tag ne fonctionne pas
                    // que l'appelant est "designateur_name"
                    // on lui associe donc un "Enum"
                    // qui fait partie des "mnemonique" du driver
                    this.myMIBL.Write(mrP, mrd);
                }
            }
            else
            {
                // ici, on travaille avec le "tag" explicite et au travers duquel 
                // on appel directement la bonne variable dans le driver IHM
                // attention, il faut que ce soit un "indexer" c'est à dire une variable Enum
 
                this.Debug(mmV.Item.ToString());

                myMIBL.Write((MIBL._L)mmV.Item, mrd);
            }
        }



        private void MiDataBitView_Notification(object _WhoIsIt, int _data32bits)
        {
            // The sender object is cast to MIBL._L, so it must carry an item of that enum. The
            // 32-bit value is read as uint and written unchanged.
            miResData mrd = new miResData((uint)_data32bits);
            this.Debug("from databitview : " + ((MIBL._L)_WhoIsIt).ToString() + "  " + _data32bits.ToString());
            myMIBL.Write((MIBL._L)_WhoIsIt, mrd);
        }

        private void DigitalInput_OnOff_Notification(bool _state)
        {
            DigitalInput_OnOff_Apply(_state);
        }

        private void Enable_OnOff_Notification(bool _state)
        {
            Enable_OnOff_Apply();
        }

        private void Signed_nAbs_OnOff_Notification(bool _state)
        {
            SignednAbs_OnOff_Apply(_state);
        }

        private void Lb_Select_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while a port scan runs, because Scan clears and refills
            // lb_Select. A click on an empty area gives index -1 and changes nothing.
            if (Scan_Running)
            {
                return;
            }
            // le listbox est renseigné au départ

            int index = this.lb_Select.SelectedIndex;
            if (index == -1)
                return;

            // The entry text, ending in "[ port ]", becomes the driver text that _DriverValidation
            // later parses for the port name.
            this.Txt_DriverSelected.Text = (string)lb_Select.Items[index];

            Visual(Ihm505._VisuelAction_._ScanSelect);
        }

        // "$map"  recherche la map 

        private void FromDialogueView(string _theInput)
        {
            // Handles a line typed in the dialog view. $upload, $scanall, $fulldebug, $map and
            // $clear match in any letter case; the other $ words match only exactly as written.
            // Each matched command except $mn clears the input line. Any other text, including an
            // unknown $ word, is sent to the drive unchanged through my_Dial.
            string theCmd = _theInput;

            if (theCmd.ToLower().CompareTo("$upload") == 0)
            {
                // DialNotify(true) and DialNotify(false) bracket only the $upload and $scanall
                // transfers; the other commands run without it.
                DialNotify(true);
                this.myMIBL.UpLoad();
                DialNotify(false);
                this.my_DialView.InputClear();
            }

            else if (theCmd.ToLower().CompareTo("$scanall") == 0)
            {
                DialNotify(true);
                myMIBL.AllData();
                DialNotify(false);
                this.my_DialView.InputClear();
            }
            else if (theCmd.ToLower().CompareTo("$fulldebug") == 0)
            {
                this.myMIBL.FullDebug();
                this.my_DialView.InputClear();
            }
            else if (theCmd.ToLower().CompareTo("$map") == 0)
            {
                this.myMIBL.TestByMN();
                this.my_DialView.InputClear();
            }
            else if (theCmd.ToLower().CompareTo("$clear") == 0)
            {
                this.my_DialView.Clear();
                this.my_DialView.InputClear();
            }
            else if (theCmd.CompareTo("$on") == 0)
            {
                // $on and $!+ both set FL_SuiviAutorise, and $off and $!- both clear it, so each
                // pair works the same way.
                this.FL_SuiviAutorise = true;
                this.my_DialView.InputClear();
            }
            else if (theCmd.CompareTo("$off") == 0)
            {
                this.FL_SuiviAutorise = false;
                this.my_DialView.InputClear();
            }
            else if (theCmd.CompareTo("$view") == 0)
            {
                this.my_DataBitView.View();

                this.my_DialView.InputClear();
            }
            else if (theCmd.CompareTo("$debug") == 0)
            {
                this.my_Dial.SetDebug();
                this.my_DialView.InputClear();
            }
            else if (theCmd.CompareTo("$!+") == 0)
            {
                this.FL_SuiviAutorise = true;
                this.my_DialView.InputClear();
            }
            else if (theCmd.CompareTo("$!-") == 0)
            {
                this.FL_SuiviAutorise = false;
                this.my_DialView.InputClear();
            }
            else if (theCmd.CompareTo("$insert") == 0)
            {
                this.my_DialView.AutoriseInsert = true;
                this.my_DialView.InputClear();
            }
            else if (theCmd.CompareTo("$!insert") == 0)
            {
                this.my_DialView.AutoriseInsert = false;
                this.my_DialView.InputClear();
            }
            else if (theCmd.CompareTo("$mn") == 0)
            {
                // $mn opens the confirmation dialog. Its answer is only logged and changes
                // nothing, and the input line is kept.
                bool lresult = false;
                this.Call(_Action_._NeedValidation_UserChoice_, out lresult);

                this.Debug("abandon :=   " + lresult.ToString());
            }
            else
                my_Dial.Send(theCmd);
        }








        // cette fonction circide avec un muppet "dialogViewer"
        // il offre l'objet 
        // De la meme maniere, ci dessous la fonction CollectInfo appliqué a un MuppetDialogueView
        public void CollectInfo(int _whatToDo, int _elt, ref int[] _table, ref string _name, ref string[] _liste, ref int _value)
        {
            // Answers a viewer's query by a numeric code: 1 gives the data-bit item list, 2 the
            // name of item _elt, 3 its data-bit info, 4 its cached value and 5 its item-list
            // index. Only the ref parameter that belongs to the code is assigned. Any other code
            // leaves all of them unchanged, so callers must preset what they read.
            switch (_whatToDo)
            {
                case 1:
                    _table = myMIBL.Get_DataBitListe();
                    break;

                case 2:
                    _name = myMIBL.Get_Name(_elt);
                    break;

                case 3:
                    _liste = myMIBL.Get_DataBitInfo(_elt);
                    break;

                case 4:
                    _value = myMIBL[(MIBL._L)_elt];
                    break;

                case 5:
                    _value = myMIBL.Get_IemListIndex(_elt);
                    break;
            }
        }



        // ------------------------------------------------------------------
        // THE PROCESS
        // Le nucleus                                                       *
        // ------------------------------------------------------------------
        // Aiguillage        Les Procedures  sans parametre incluses
        // ------------------------------------------------------------------
        private void Call(Ihm505._Action_ _whatToDo, int _info)
        {
            // Runs one step of the drive session. Steps queued by Set arrive here from
            // Timer_Action_Tick; others are called directly. _InitCom has no case here; it is
            // handled by the string overload.
            switch (_whatToDo)
            {
                // Connects to the chosen drive. The PID window is closed and the port is read from
                // the selected text, then _InitCom sets ActionFailed. On success the link flags
                // are reset, FL_EchecLecture is cleared so only failures of this read count, and
                // the CTE then CFG read is queued. On failure only the info panel changes and
                // nothing is queued.
                case _Action_._DriverValidation:
                    //  coupure des utilisation PID
                    GestionPID_TELRANEX(true);
                    // le driver est designé en local par la zone de saisie
                    Get_DriverPortComName(this.Txt_DriverSelected.Text, out theSelectedPort);
                    // le portcom est passé en parametre
                    Call(_Action_._InitCom, theSelectedPort);

                    if (!ActionFailed)
                    {
                        FL_ComLost = false;
                        FL_IsCOM_Selected = true;

                        Visual(Ihm505._VisuelAction_._SelectDone);

                        // on affiche le message d'attente du relevé des parametres
                        Visual(Ihm505._VisuelAction_._ShowPanelInfo, _READTELRANEX_);

                        // security of identification: here is another modification
                        this.myMIBL.WhereIam();

                        FL_EchecLecture = false;
                        Set(_Action_._ScanCTE, _Action_._NextActionIsScanCFG);
                    }
                    else
                    {
                        this.Debug("échec Dial.Open sur " + theSelectedPort);
                        Visual(Ihm505._VisuelAction_._ShowPanelInfo, _ALEALIGNEUSB_);
                    }

                    break;
                // ------------------------------------------------------
                case _Action_._CancelAllAboutDriver:
                    // Clearing ActionTodo stops the chain: a tick that finds _Nothing neither
                    // moves ActionWhenEnd forward nor restarts the timer. Tracking is switched off
                    // as well.
                    this.ActionTodo = _Action_._Nothing;
                    this.FL_SuiviAutorise = false;
                    break;
                // ------------------------------------------------------
                // - first IHM update 1.5
                case _Action_._DialogView:
                    Visual(Ihm505._VisuelAction_._DialogPannel_View);
                    break;
                case _Action_._DialogHide:
                    Visual(Ihm505._VisuelAction_._DialogPannel_Hide);
                    break;
                // ------------------------------------------------------
                case _Action_._ScanCTE:
                    // L'etat pre-déterminé est l'abandon de tout ordre vers le driver
                    // parce que l'on a a faire a un client tres troublé au niveau materiel
                    // le cable de com qui trahit l'usager regulierement !!! RARE CAS de ce produit
                    if (FL_ComLost)
                    {
                        // When the reply handler has marked the link lost, the read is abandoned.
                        // Clearing ActionTodo drops the _NextActionIsScanCFG that
                        // Timer_Action_Tick already queued, so the chain ends here and tracking
                        // stays off.
                        Visual(_VisuelAction_._ConfirmWarningView, _LOSTCOM_);
                        this.ActionTodo = _Action_._Nothing;
                        this.FL_SuiviAutorise = false;
                        break;
                    }
                    f_SetMaxParamMvt_IsDone = false;
                    f_FirstDispaySTA_IsDone = false;

                    myMIBL.Scan(MIBL.GroupeList.CTE);


                    break;
                case _Action_._ScanCFG:
                    this.myMIBL.Scan(MIBL.GroupeList.CFG);
                    break;
                case _Action_._NextActionIsScanCFG:
                    // Queues the CFG read with the refresh behind it. This second Set restarts the
                    // timer because Timer_Action_Tick had nothing left to chain.
                    Set(_Action_._ScanCFG, _Action_._RefreshDataIHM);
                    break;
                case _Action_._RefreshDataIHM:
                    // A failure flagged by the reply handler during either scan restarts the whole
                    // CTE then CFG sequence. This repeats until a pass completes without
                    // FL_EchecLecture, or until a lost link stops it at _ScanCTE.
                    if (FL_EchecLecture)
                    {
                        FL_EchecLecture = false;
                        Set(_Action_._ScanCTE, _Action_._NextActionIsScanCFG);
                    }
                    else
                    {
                        // After a clean read, the identity comes from REFCUIVRE and VERSIONBRUTE,
                        // and the name turns red when WhoIam reports Def_EEPROM. The panels are
                        // built from the fresh values before tracking is enabled.
                        WhoIam.Set(myMIBL[MIBL._L.REFCUIVRE], myMIBL[MIBL._L.VERSIONBRUTE]);
                        this.lb_MiblName.Text = __MiblInfo__ + WhoIam.Label;
                        lb_MiblName.ForeColor = WhoIam.Def_EEPROM ? System.Drawing.Color.Red : System.Drawing.Color.Ivory;
                        // The text has the shape "<serial>  <version>  [COM3]". Here the port has
                        // no inner spaces, unlike the list-box entries.
                        string theMessage = myMIBL[MIBL._L.SERIAL].ToString() + "  " + myMIBL[MIBL._L.APP_VERSION, false] + "  [" + my_Dial.PortName + "]";
                        Visual(Ihm505._VisuelAction_._DisplaySerial, theMessage);

                        Visual(_VisuelAction_._HidePanelInfo);

                        Set_PanelCtrl();
                        Set_PanelParamMotor();

                        FL_SuiviAutorise = true;

                        // retour commande 27/09
                        FL_Anim_bnModeApply = false;
                    }

                    break;
                case _Action_._CdeNumInput_DisplaySetting:
                    // A true Scale gives a factor of 1 and a false one gives 100.
                    CdeNum_VisuAna.Set_DisplayInfo((Cns.Scale) ? 1 : 100, Cns.Unite, Cns.Value);
                    break;
                case _Action_._CloseCom:
                    my_Dial.Close();
                    break;
            }
        }




        private void Call(_Action_ _whatToDo, string _PortName)
        {
            switch (_whatToDo)
            {
                // ActionFailed is the only result _DriverValidation sees from this step; it is the
                // inverse of OpenSucceed for the port.
                case _Action_._InitCom:
                    ActionFailed = !my_Dial.OpenSucceed(_PortName);
                    break;
            }
        }
        //

        // plusieurs surcharge permettent de design ce qui concerne le 
        // "datatype" en parametre

        private void Call(_Action_ _whattodo)
        {
            // Forwards to the int overload with 0, so a plain action never reaches the string or
            // out-bool overloads.
            Call(_whattodo, 0);
        }
        // Callback Fonction ====================================================
        // the confirming Warning : CwF
        // example, we ask for the abandon of the settings made off going on an other
        // page.
        private void Call(_Action_ _whatToDo, out bool Result)
        {
            // Result starts false and becomes true only when the user answers Yes to abandoning
            // the changes. The ConfirmWarningForm is built once, on first use, and reused; its
            // text and Yes/No mode are set again on each call. Any other action leaves Result
            // false and shows nothing.
            Result = false;
            switch (_whatToDo)
            {
                case _Action_._NeedValidation_UserChoice_:
                    if (CwF == null)
                    {
                        CwF = new ConfirmWarningForm("titre");
                    }
                    CwF.Texte = (" La Validation des modifications est obligatoire  :" + "\r\n\r\n"
                                +" Abandonner les modifications ?");
                    CwF.YesNo = true;
                    DialogResult r = CwF.ShowDialog();
                    if (r == DialogResult.Yes)
                    {
                        Result = true;
                        CwF.Hide();
                    }
                    // 7/06/2019-
                    if (r == DialogResult.No)
                    {
                        CwF.Hide();
                    }

                    break;
            }
        }
        // Callback Fonction ====================================================



        private string[] GetPortComList(bool _fulllist)
        {
            // security blank 
            RegistryKey LocalMachine = null;

            // CommPort Key
            RegistryKey CommPort = null;

            // Lists serial port names from the SERIALCOMM registry map, where each value name is a
            // device path and each value is a port name. The filtered list keeps only devices
            // whose name contains "VCP" or "Serial", with case as written. For \Device\Serial0,
            // \Device\VCP0 and \Device\USBSER000 it returns two ports, and the full list returns
            // three. A missing key yields an empty array, not null.
            string[] NamePortCom = null;

            // Read permission is asserted for this key only and reverted in the finally block, so
            // the assert does not outlive the call even when reading throws.
            RegistryPermission r = new RegistryPermission(RegistryPermissionAccess.Read, @"HKEY_LOCAL_MACHINE\HARDWARE\DEVICEMAP\SERIALCOMM");
            r.Assert();
            try
            {
                LocalMachine = Registry.LocalMachine;
                CommPort = LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM", false);
                if (CommPort != null)
                {
                    // CommPort Key has been opened
                    string[] PortLabel = CommPort.GetValueNames();
                    // just for serialUSB
                    // definitively the result is long
                    int theSize = 0;
                    // The first pass only sizes the array; the second fills it with the same two
                    // tests, so the counts agree. A name that passes both tests takes two slots
                    // and appears twice.
                    for (int i = 0; i < PortLabel.Length; i++)
                    {
                        // it is like "\Device\VCP0" or "\Device\USBSER000"
                        if (PortLabel[i].Contains("VCP")) theSize++;
                        if (PortLabel[i].Contains("Serial")) theSize++;
                    }
                    // confirm the size
                    if (_fulllist)
                        NamePortCom = new string[PortLabel.Length];
                    else
                        NamePortCom = new string[theSize];
                    theSize = 0;
                    for (int i = 0; i < PortLabel.Length; i++)
                    {
                        if (!_fulllist)
                        {
                            if (PortLabel[i].Contains("VCP")) NamePortCom[theSize++] = (string)CommPort.GetValue(PortLabel[i]);
                            if (PortLabel[i].Contains("Serial")) NamePortCom[theSize++] = (string)CommPort.GetValue(PortLabel[i]);
                        }
                        else
                        {
                            NamePortCom[i] = (string)CommPort.GetValue(PortLabel[i]);
                        }
                    }
                }
            }
            finally
            {
                if (LocalMachine != null) LocalMachine.Close();
                if (CommPort != null) CommPort.Close();
                CodeAccessPermission.RevertAssert();
            }
            if (NamePortCom == null) NamePortCom = new string[0];
            return NamePortCom;
        }

        private bool CheckDial(string _comUsed)
        {
            bool result = false;

            // Probes one port: it opens the port, sends the REV command and lets IsMe judge the
            // value in my_Data, which TheCommReponseWith_cea fills from a reply. Send returning
            // false is taken as success here, as in BuildIdentificationString. A port that was
            // opened is closed after the probe either way. Result stays false on an open, send or
            // identity failure.
            if (my_Dial.OpenSucceed(_comUsed))
            {
                string byMNStr = myMIBL.GetCmde(MIBL._L.REV);
                if (!my_Dial.Send(byMNStr))
                {
                    if (myMIBL.IsMe(my_Data.Value))
                    {
                        result = true;
                    }
                    else
                        Debug("CheckDial: identification failed  " + my_Data.ASCII);
                }
                else
                    Debug("CheckDial: Send failed " + byMNStr);

                my_Dial.Close();
            }
            else
                Debug("CheckDial: open failed pour " + _comUsed);

            return result;
        }

        private string BuildIdentificationString(string _comUsed, bool _FullShort)
        {
            // Reads PRODUCT then SERIAL from the drive into the cache and returns the
            // SHORT_IDENTIFICATION text plus "  [ port ]", e.g. "<id>  [ COM3 ]".
            // Get_DriverPortComName and IsComInListBox look for those spaced brackets. Any failed
            // send leaves "error", which Scan tests with Contains. With _FullShort true nothing is
            // read and "error" is returned.
            string result = "error";

            if (_FullShort)
            {
            }
            else
            {
                my_Dial.OpenSucceed(_comUsed);
                if (!my_Dial.Send(myMIBL.GetCmde(MIBL._L.PRODUCT)))
                {
                    myMIBL[MIBL._L.PRODUCT] = (int)my_Data.Value;
                    if (!my_Dial.Send(myMIBL.GetCmde(MIBL._L.SERIAL)))
                    {
                        myMIBL[MIBL._L.SERIAL] = (int)my_Data.Value;

                        result = myMIBL.GetText(MIBL._L.SHORT_IDENTIFICATION);
                        result = result + "  [ " + _comUsed + " ]";
                    }
                }
                my_Dial.Close();
            }
            return result;
        }

        private void Get_DriverPortComName(string _UnTexte, out string _PortFound)
        {
            // Takes the text between the last '[' and the last ']', drops the character before ']'
            // and trims the result. For "<id>  [ COM3 ]" the brackets are 7 apart, so Substring
            // takes 5 characters, " COM3", trimmed to "COM3". Entries must keep the space before
            // ']' that BuildIdentificationString writes. A '[' at index 0 or a missing bracket
            // gives "none" and a message box.
            string result = "none";
            int portStart = _UnTexte.LastIndexOf('[');
            int portEnd = _UnTexte.LastIndexOf(']');
            if ((portStart > 0) & (portEnd > portStart))
            {
                result = _UnTexte.Substring(portStart + 1, portEnd - portStart - 2).Trim();
            }
            else
                Warning(_Warning.NoRefPortInItemSelected, _UnTexte);

            _PortFound = result;

        }



        private void TheCommReponseWith_cea(object sender, CommEventArgs _theCea)
        {


            // Handles a reply, a timeout or a link error. It starts from a failed state, with
            // my_Data invalid and Failed true; only a reply that passes every check clears Failed
            // and sets Comm_ErrorLevel to 0. The levels are 16 for a timeout, 32 for a send or
            // link error, 40 for a bad length and 36 for a bad checksum. Each failure also sets
            // FL_EchecLecture, which _RefreshDataIHM uses to repeat the read.
            Comm_Time_Out = _theCea.T_O;
            Comm_Error = _theCea.Error;
            my_Data.IsValide = false;
            _theCea.Failed = true;

            if (_theCea.T_O)
            {
                // A timeout logs "T.O". The link is marked lost only when CptTO is 0, which makes
                // the next _ScanCTE abandon the read chain.
                Comm_ErrorLevel = 16;
                my_DialView.Insert = _theCea.Cmde + " T.O";
                // we have received N Timeout 
                if (_theCea.CptTO == 0)
                {
                    // MIBL refuse to answer
                    FL_ComLost = true;
                }
                FL_EchecLecture = true;
            }
            else if (_theCea.Error || _theCea.ErrorSystem)
            {
                // A command that could not be sent fails as a refused one does.
                Comm_ErrorLevel = 32;
                my_DialView.Insert = _theCea.Cmde + " !";
                FL_EchecLecture = true;
            }
            else
            {
                //--------------
                // checking more
                //--------------
                if (_theCea.NbRecepChar != 0)
                {
                    // For 0xF6 replies, characters 1 to 3 hold the data length as three decimal
                    // digits: "015" gives 0*100 + 1*10 + 5 = 15. Any other length is rejected with
                    // level 40 and FL_ErrorLng.
                    if (_theCea.ProtocoleByMN == 0xF6)
                    {
                        int ndata = (_theCea.Recep[1] - '0') * 100 + (_theCea.Recep[2] - '0') * 10 + _theCea.Recep[3] - '0';
                        if (ndata != 15)
                        {
                            Comm_ErrorLevel = 40;
                            my_DialView.Insert = _theCea.Cmde + " !L";
                            Comm_Error = true;
                            FL_EchecLecture = true;
                            _theCea.FL_ErrorLng = true;
                            return;
                        }

                        // for instance
                        int Chk = 0;
                        // The checksum is the sum of the 15 data characters at indexes 4 to 18,
                        // kept to its low byte. For example, a sum of 0x52A becomes 0x2A and must
                        // match the two hex characters that follow the data.
                        for (int k = 0; k < 15; k++)
                            Chk += _theCea.Recep[k + 4];
                        Chk &= 0xff;

                        int chkreceived = 0;
                        int ch19 = _theCea.Recep[19];
                        int ch20 = _theCea.Recep[20];
                        // Recep[19] and Recep[20] carry the received checksum as two hex digits,
                        // high digit first. Digits convert by subtracting '0', and the capital
                        // letters above '9' by subtracting 'A' - 10, so "3F" gives 3*16 + 15 = 63.
                        ch19 = ((ch19 <= '9') ? (ch19 - '0') : ((ch19 - ('A' - 10))));
                        ch20 = ((ch20 <= '9') ? (ch20 - '0') : ((ch20 - ('A' - 10))));
                        chkreceived = ((ch19) * 16 + ch20);
                        if (Chk != chkreceived)
                        {
                            Comm_ErrorLevel = 36;
                            Comm_Error = true;
                            my_DialView.Insert = _theCea.Cmde + " !C";
                            FL_EchecLecture = true;

                            _theCea.FL_ErrorChk = true;

                            return;
                        }

                    }
                }
                //-----------------------
                // end of check reception  
                Comm_ErrorLevel = 0;
                _theCea.Failed = false;

                // converting reception in my_Data
                if (_theCea.NbRecepChar != 0)
                {
                    if (_theCea.ProtocoleByMN == 0xF6)
                    {
                        // On success the 15 data characters are kept raw, and their last 8, at
                        // indexes 7 to 14, are the useful value passed to my_Data.
                        _theCea.Rep_Brute = new string(_theCea.Recep, 4, 15);
                        _theCea.RepUtile = _theCea.Rep_Brute.Substring(7, 8);
                        my_Data.Set(_theCea.RepUtile);
                    }
                    if (_theCea.ProtocoleByMN == 0xF5)
                    {
                        // For 0xF5 there is no length or checksum check here. The useful value is
                        // always the last 8 received characters: the link marks a shorter reply as
                        // an error, which the branch above takes.
                        _theCea.Rep_Brute = new string(_theCea.Recep, 0, _theCea.NbRecepChar);
                        _theCea.RepUtile = _theCea.Rep_Brute.Substring(_theCea.Rep_Brute.Length - 8, 8);
                        my_Data.Set(_theCea.RepUtile);
                    }



                    // The dialog view logs the command with the raw reply; a reply with no
                    // characters logs the command alone.
                    my_DialView.Insert = _theCea.Cmde + " " + _theCea.Rep_Brute;
                }
                else
                {
                    my_DialView.Insert = _theCea.Cmde;
                }
            }
        }
        // debug
        private void DebugFromCom(int _code, string _texte)
        {
            this.Debug("from the com := " + _code.ToString() + "  " + _texte);
        }
        private void DebugFromUpDown(int _code, string _texte)
        {
            this.Debug("from the UpDown := " + _code.ToString() + "  " + _texte);
        }



        private void TheScanNotification(object sender, ScanNotificationEventArgs _theScanNotificationData)
        {
            // Maps scan progress onto the progress bar. Step 0 opens it with Count steps, a step
            // past Count closes it, and each step between advances it and pumps messages so the
            // form repaints during a scan.
            if (_theScanNotificationData.Step == 0)
            {
                Visual(_VisuelAction_._PrgBarInit, _theScanNotificationData.Count);
            }
            else if (_theScanNotificationData.Step > _theScanNotificationData.Count)
            {
                Visual(_VisuelAction_._PrgBarClose);
            }
            else
            {
                Visual(_VisuelAction_._PrgBarStep);
                Application.DoEvents();
            }
        }

        private void Timer_Scan_Tick(object sender, EventArgs e)
        {
            Scan();
        }

        private void Bn_Validation_Click(object o, EventArgs e)
        {
            // Validation runs _DriverValidation directly, on the port named in Txt_DriverSelected.
            Call(Ihm505._Action_._DriverValidation);
        }

        private void Bn_Scan_Click(object sender, EventArgs e)
        {
            DriverSearch_StartAgain(); // DriverSearch_Start() + call abort;

        }

        private void bn_SearchStop_Click(object sender, EventArgs e)
        {
            // Scan_AskForStop keeps a Scan that is already running from restarting Timer_Scan, and
            // stopping the timer drops any pending tick.
            this.Scan_AskForStop = true;
            Timer_Scan.Stop();
            Visual(_VisuelAction_._ScanAllIsDone);
            Scan_Running = false;
        }

        private void DriverSearch_StartAgain()
        {
            // Pending actions are cancelled and the link is closed before the search restarts,
            // because probing opens and closes ports through the same my_Dial.
            Call(Ihm505._Action_._CancelAllAboutDriver);
            Call(Ihm505._Action_._CloseCom);
            DriverSearch_Start();

        }

        private void DriverSearch_Start()
        {

            // Starts the scan state machine at __SCAN_INITIAL__ with a 100 ms tick.
            Visual(Ihm505._VisuelAction_._StartFindDriver);
            Timer_Scan.Interval = 100;
            ScanState = __SCAN_INITIAL__;
            Scan_AskForStop = false;
            this.Timer_Scan.Start();

        }



        private void Scan()
        {
            // Runs one state per tick. The timer is stopped on entry and restarted at the end
            // unless a stop was asked. Order: INITIAL resets the leds and flags, START clears the
            // list, FINDPORTLIST reads the filtered ports, CHECKTHELIST resets ScanPortMIBL,
            // CHECKDIAL probes one port per tick, and ALLISDONE loops or stops. __SCAN_INTERRUPT__
            // does nothing but wait. Scan_Running becomes false only when a drive has been found
            // or the stop button is used.
            Scan_Running = true;
            Timer_Scan.Stop();
            Visual(_VisuelAction_._ScanStep);
            Application.DoEvents();

            switch (ScanState)
            {
                case __SCAN_INITIAL__:
                    // first passage a preparer pour une future boucle
                    Timer_Scan.Interval = 100;
                    this.lb_SerialNumber.Text = "no driver founded";
                    SetMoteurLed(__LED_ROUGE__);
                    SetControlLed(__LED_ROUGE__);
                    ScanState = __SCAN_START__;
                    FL_IsCOM_Selected = false;
                    // ici, le lbelDecode est écrit comme zone information sur l'etat du scan
                    this.label_ScanInfo.Text = "Search for communication port ";
                    break;
                // ===============================================================
                case __SCAN_START__:
                    // lets say the MIBL is the only trusted labels
                    this.SetDriverLed(__LED_ROUGE__);
                    this.lb_Select.Items.Clear();
                    ItemSelected = false;
                    ScanPortMIBL = string.Empty;

                    ScanState = __SCAN_FINDPORTLIST__;

                    break;
                // ===============================================================
                case __SCAN_FINDPORTLIST__:

                    // this memory is used by the scan, each status information is added with
                    // the port chain

                    theComPortListe = GetPortComList(false);
                    // With no port found, the machine alternates between START and FINDPORTLIST on
                    // each tick until a port appears or a stop is asked.
                    if (theComPortListe.Length != 0)
                    {
                        ScanStep = 0;
                        ScanMax = theComPortListe.Length;
                        ScanState = __SCAN_CHECKTHELIST__;
                        Visual(_VisuelAction_._Scan_PortFound);
                        this.label_ScanInfo.Text = "There is at least one communication port";
                    }
                    else
                    {
                        // in dev, we decide to reloop
                        ScanState = __SCAN_START__;
                        this.label_ScanInfo.Text = "no communication port !\r\n  Check \r\n         ==> internet access if 1st installation\r\n         ==> admin privilege " ;
                    }

                    break;
                // ===============================================================
                case __SCAN_CHECKTHELIST__:
                    ScanPortMIBL = string.Empty;
                    ScanState = __SCAN_CHECKDIAL__;
                    break;
                // ===============================================================
                case __SCAN_CHECKDIAL__:

                    // One port is probed per tick so the form stays responsive between probes.
                    // __SCAN_ALLISDONE__ is reached when all ScanMax ports have been tried.
                    ScanPort = theComPortListe[ScanStep++];
                    bool theResult = CheckDial(ScanPort);
                    Application.DoEvents();
                    if (theResult)
                    {
                        // ScanPortMIBL gathers each answering port with a leading '_', e.g.
                        // "_COM3_COM5", for CheckLostComPort. The port is added even when the
                        // identification below fails. A port that passes CheckDial is opened a
                        // second time to read its product and serial.
                        ScanPortMIBL = ScanPortMIBL + "_" + ScanPort;
                        string theDetailedIdentity = BuildIdentificationString(ScanPort, false);
                        if (theDetailedIdentity.Contains("error"))
                        {
                            Debug("alea identification");
                        }
                        else
                        {
                            AddIdentification(theDetailedIdentity);
                            // un MNI nouvelellement identifié dans le port ScanPort

                            Visual(Ihm505._VisuelAction_._HidePanelInfo);

                            // This flag makes __SCAN_ALLISDONE__ stop the search instead of
                            // starting it over.
                            FL_ViewNewSCan = true;
                        }

                    }
                    else
                    {
                        Visual(_VisuelAction_._ScanStep);
                    }

                    // With three ports, CHECKDIAL runs on three ticks with ScanStep at 0, 1 and 2;
                    // after the third, ScanStep equals ScanMax, 3.
                    if (ScanStep == ScanMax) ScanState = __SCAN_ALLISDONE__;
                    break;

                // ===============================================================
                case __SCAN_ALLISDONE__:
                    // If no drive was found, the scan restarts from __SCAN_INITIAL__ indefinitely
                    // until a stop is requested.
                    if (!FL_ViewNewSCan)
                    {
                        ScanState = __SCAN_INITIAL__;
                    }
                    else
                    {
                        // Once a drive has been found, the search stops, the list stays filled and
                        // the link is closed, so _DriverValidation opens the chosen port fresh.
                        Scan_AskForStop = true;
                        Visual(_VisuelAction_._ScanAllIsDone);
                        Call(Ihm505._Action_._CloseCom);
                        Scan_Running = false;
                    }
                    break;
                // ===============================================================
                case __SCAN_INTERRUPT__:
                    break;
            }
            // ===============================================================
            if (!Scan_AskForStop)
            {
                Timer_Scan.Start();
            }
        }




        //---------------------------------------
        // start end-user modifying section *END
        //---------------------------------------

        private void AddIdentification(string _text)
        {
            // FindStringExact keeps duplicate entries out of the list, since the same drive can be
            // identified again on a later loop.
            if (lb_Select.FindStringExact(_text) == -1)
            {
                this.lb_Select.Items.Add(_text);
            }
        }

        private void CheckLostComPort()
        {
            // Removes list entries whose port answered during the scan but is no longer in
            // theComPortListe. Without a '_', no port ever answered and there is nothing to check.
            // Example: ScanPortMIBL "_COM3_COM5" with a current list of COM3 gives strcompar "COM3
            // ". COM5 is not found, so the entry containing "[ COM5 ]" is removed.
            if (ScanPortMIBL.IndexOf('_') == -1) return;
            char[] car = { '_' };
            string[] elements = this.ScanPortMIBL.Split(car, StringSplitOptions.RemoveEmptyEntries);
            string strcompar = string.Empty;

            foreach (string compar in this.theComPortListe)
            {
                strcompar = strcompar + compar + " ";
            }

            foreach (string Ielement in elements)
            {
                // Ports are matched as whole names against the space-joined current list, so
                // "COM1" does not match when only "COM10" is present.
                if (!(" " + strcompar).Contains(" " + Ielement + " "))
                {
                    int index = IsComInListBox(Ielement);
                    if (index != -1) this.lb_Select.Items.RemoveAt(index);
                }
            }

        }



        private int IsComInListBox(string _theCom)
        {
            // Returns the index of the first entry containing "[ port ]", with the spaces
            // BuildIdentificationString writes, or -1. Each item is cast to string, so the list
            // must hold only strings.
            string inter = "[ " + _theCom + " ]";
            int i = 0;
            foreach (string item in this.lb_Select.Items)
            {
                if (item.Contains(inter)) return i;
                i++;
            }
            return -1;
        }

        private void Warning(_Warning _whatTodo, string _Info)
        {
            // Shows _Info as the message and the text for the warning kind as the caption; a kind
            // with no case gets an empty caption.
            string tmp;
            tmp = string.Empty;
            switch (_whatTodo)
            {
                case _Warning.NoRefPortInItemSelected:
                    tmp = "Impossible de déterminer le port !!";
                    break;
                case _Warning.NoItemEnum:
                    tmp = "Item Decode function inconnu !!";
                    break;
                case _Warning.NoTraitementEnum:
                    tmp = "Item Traitement inconnu !!";
                    break;
                case _Warning.BadDecodeFunction:
                    tmp = "Erreur de décodage !!!";
                    break;

            }
            MessageBox.Show(_Info, tmp);
        }









        private int Create_MotorDB()
        {
            // The return codes are __DB_is_FILE__ for a file next to the exe, __DB_is_APP__ or
            // __DB_is_APPFAILED__ for the embedded resource, and __DB_is_FILEFAILED__ for a bad
            // file. A missing table or column maps to the failure code of the source used.
            int result = __DB_is_FILE__;
            bool fl_failed = false;

            // MotorDB is rebuilt on each call, so a second call drops the designations from the
            // first.
            MotorDB = new List<string>();
            string DbInfo;


            // new DB testinfo 
            DbInfo = System.Windows.Forms.Application.StartupPath + "\\" + this.DB_MOTOR;

            // A catalogue file next to the executable takes precedence; the embedded resource is
            // read only when that file is absent.
            if (!System.IO.File.Exists(DbInfo))
            {
                result = __DB_is_APP__;
                // il faut prendre le fichier ressource
                this.Debug(" le fichier catalogue moteur n'existe pas dans le repertoire attendu");
                // ce pathname peut etre obtenu via la fonction GetIEnumerator
                string pathName = "ihm_TELRANEX.TELRANEX_Motors.xml";

                Stream xmlFile = typeof(Ihm505).Assembly.GetManifestResourceStream(pathName);
                try
                {
                    this.myDataSet.ReadXml(xmlFile);
                }
                catch
                {
                    fl_failed = true;
                    result = __DB_is_APPFAILED__;
                }
                xmlFile?.Dispose();
            }
            else
            {
                result = __DB_is_FILE__;
                this.Debug(" exploitation du fichier XML , présent dans le répertoire d'éxecution du .exe");
                try
                {
                    myDataSet.ReadXml(DbInfo);
                }
                catch
                {
                    fl_failed = true;
                    result = __DB_is_FILEFAILED__;
                }
            }
            if (fl_failed)
            {
                this.Debug("MAlaise sur le DBMOTOR");
                return result;
            }
            else
            {
                DataTable table;
                DataColumn col;
                table = this.myDataSet.Tables[NameTable];
                if (table == null)
                {
                    this.Debug("Table non présente dans le fichier XML !!!");
                    return ((result == __DB_is_APP__) ? __DB_is_APPFAILED__ : __DB_is_FILEFAILED__);        // chiffre n'ayant aucun sens
                }

                col = table.Columns[DESIGNATION];
                if (col == null)
                {
                    this.Debug(" Ce fichier n'est pas conforme au modéle attendu ... ???");
                    return ((result == __DB_is_APP__) ? __DB_is_APPFAILED__ : __DB_is_FILEFAILED__);        // chiffre n'ayant aucun sens
        }

                // Each row adds its DESIGNATION text, so the row order sets the list order;
                // Nb_MotorDB reports the count.
                foreach (DataRow dbr in table.Rows)
                {
                    MotorDB.Add(dbr[DESIGNATION].ToString());
                }

                return result;
            }
        }
        //
        int Nb_MotorDB
        {
            get { return MotorDB.Count; }
        }

        // ici today interface specif avec le replacement du 
        // module de gestion du correcteur PI
        // du pour l 'usage web
        // 6 juin 19
        private void GestionPID_TELRANEX()
        {
            my_GestionPID.Open();
        }
        private void GestionPID_TELRANEX(bool _NeedClose = false)
        {
            if (_NeedClose)
            {
                my_GestionPID.Need_Close();
            }
            else
            {
                // Binds to the parameterless overload, not to this method, because C# overload
                // resolution prefers a candidate that needs no default argument. A false argument
                // therefore opens the window and does not recurse.
                GestionPID_TELRANEX();
            }
        }
        
        // ici today interface specif avec le replacement du 
        // module de gestion du correcteur PI
        // du pour l 'usage web
        // 6 juin 19
        private void Build_TELRANEXPID(DebugViewer _thedbg)
        {
            // Creates the PID window with NotificationFrom_miblPID as its callback, together with
            // the coefficient calculator. Both must exist before RetrieveValue, SendCoefToMIBL or
            // GestionPID_TELRANEX use them.
            my_GestionPID = new Telranex_PID(_thedbg,
                                        new Telranex_PID.ObjetDelegate(NotificationFrom_miblPID));
            my_PIDcalc = new miFormulaire_TELRANEX(_thedbg);
        }

        private void NotificationFrom_miblPID(int _notifyCode)
        {
            // The PID window signals with two codes: 0x2365 writes its coefficients to the drive
            // and 0x8965 reloads the motor values into it. Other codes are ignored.
            if (_notifyCode == 0x2365)
            {
                SendCoefToMIBL();
            }

            if (_notifyCode == 0x8965)
            {
                this.RetrieveValue();
            }
        }

        // charge les valeurs R et L dans le miblpid
        private void RetrieveValue()
        {
            // Copies motor values from the cache into the calculator and the PID window, runs the
            // calculation, then hands the window both the computed and the current coefficients. A
            // zero is replaced by 1 so the calculator never receives 0 for R, L, J + Jc or K; the
            // window gets the same guarded R, L and K.
            int theValue = 0;

            theValue = myMIBL[MIBL._L.RESISTANCE_DATA];
            if (theValue == 0)
            {
                theValue = 1;
            }

            this.my_PIDcalc.set_R = theValue;
            my_GestionPID.R = theValue;

            theValue = myMIBL[MIBL._L.L_DATA];
            if (theValue == 0)
            {
                theValue = 1;
            }
            this.my_PIDcalc.set_L = theValue;

            my_GestionPID.L = theValue;

            // The calculator gets the sum J + Jc, while the window gets J and Jc separately and
            // unguarded. For example, J 0 and Jc 0 give set_J 1, while the window shows 0 and 0.
            theValue = myMIBL[MIBL._L.J_DATA] + myMIBL[MIBL._L.Jc_DATA];
            my_GestionPID.J = myMIBL[MIBL._L.J_DATA];
            my_GestionPID.Jc = myMIBL[MIBL._L.Jc_DATA];
            if (theValue == 0)
            {
                theValue = 1;
            }
            this.my_PIDcalc.set_J = theValue;

            theValue = myMIBL[MIBL._L.K_em_DATA];
            if (theValue == 0)
            {
                theValue = 1;
            }
            this.my_PIDcalc.set_K = theValue;

            my_GestionPID.Kc = theValue;
            // Npp, TSi and TSs are passed as read, with no zero guard.
            my_GestionPID.Npp = myMIBL[MIBL._L.NP_DATA];
            my_PIDcalc.set_TSi = myMIBL[MIBL._L.TS_I];
            my_PIDcalc.set_TSs = myMIBL[MIBL._L.TS_S];


            ///////////////////////////////////////////////////////
            // here we have some calculation to achieve ////////////
            my_PIDcalc.run();

            // The *_ihm fields take the calculated coefficients and the *_mibl fields the ones
            // held in the drive cache. SetAllData runs last, after both sets are in place.
            my_GestionPID.I0_ihm = my_PIDcalc._I0;
            my_GestionPID.I1_ihm = my_PIDcalc._I1;
            my_GestionPID.S0_ihm = my_PIDcalc._S0;
            my_GestionPID.S1_ihm = my_PIDcalc._S1;

            //End  here we have some calculation to achieve ////////////
            /////////////////////////////////////////////////////////////

            my_GestionPID.I0_mibl = myMIBL[MIBL._L.I0];
            my_GestionPID.I1_mibl = myMIBL[MIBL._L.I1];
            my_GestionPID.S0_mibl = myMIBL[MIBL._L.S0];
            my_GestionPID.S1_mibl = myMIBL[MIBL._L.S1];
           
            my_GestionPID.SetAllData();
        }

        private void SendCoefToMIBL()
        {
            // Takes the four coefficients from the PID window, passes each through miResData and
            // stores its R0 view in the cache. The four Write calls take only the item, after all
            // four cached values are set. The CFG group is then rescanned so the cache matches
            // what the drive kept, and only after that is ApplyEnable called on the window.
            miResData mrd = new miResData();
            mrd.Value = (uint)my_GestionPID.I0_r38;
            myMIBL[MIBL._L.I0] = mrd["R0"];
            mrd.Value = (uint)my_GestionPID.I1_r39;
            myMIBL[MIBL._L.I1] = mrd["R0"];
            mrd.Value = (uint)my_GestionPID.S0_r3A;
            myMIBL[MIBL._L.S0] = mrd["R0"];
            mrd.Value = (uint)my_GestionPID.S1_r3B;
            myMIBL[MIBL._L.S1] = mrd["R0"];
            myMIBL.Write(MIBL._L.I0);
            myMIBL.Write(MIBL._L.I1);
            myMIBL.Write(MIBL._L.S0);
            myMIBL.Write(MIBL._L.S1);
            this.myMIBL.Scan(MIBL.GroupeList.CFG);
            this.my_GestionPID.ApplyEnable();
        }
    }
}
